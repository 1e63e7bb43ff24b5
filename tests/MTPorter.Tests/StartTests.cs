/*
 * Checks startup, help and the About box. With nothing else set up, both viewers start with empty
 * Menus, Toolbars and Accelerators groups and no target path. When the current-user registry leads
 * from the current product through its version keys to a roamable folder, that folder's
 * support\custom.mns opens as the target.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.Migrate;
using Microsoft.Win32;
using Xunit;

namespace MTPorter.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsBothTreesWithTheirGroups()
        {
            using (Program program = new Program())
            {
                foreach (MNUViewer viewer in new MNUViewer[] { program.Source, program.Target })
                {
                    Assert.Single(viewer.Tree.Nodes);
                    Assert.Equal(new[] { "Menus", "Toolbars", "Accelerators" }, Program.Texts(viewer.Tree.Nodes[0]));
                }
                // With no installed menu found, the target path label stays empty.
                Assert.Equal("", program.Get<Label>("TargetMenuPath").Text);
            }
        }

        [Fact]
        public void StartOpensTheInstalledMenuAsTarget()
        {
            // A random temp folder stands in as the roamable root, with a support subfolder.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "support"));
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "data", "target.mnu"), Path.Combine(dir, "support", "custom.mns"));
            RegistryKey maker = Registry.CurrentUser.CreateSubKey("Software\\Autodesk");
            try
            {
                maker.SetValue("CurProd", "Demo");
                // The product's CurVer is taken from MainForm, so the lookup finds the version key
                // it expects.
                maker.CreateSubKey("Demo").SetValue("CurVer", new MainForm().gsCurrentLTVersion);
                maker.CreateSubKey("Demo\\R10").SetValue("CurVer", "DEMO-1:409");
                // RoamableRootFolder ends the chain from CurProd through the version and release
                // keys.
                maker.CreateSubKey("Demo\\R10\\DEMO-1:409").SetValue("RoamableRootFolder", dir);
                using (Program program = new Program())
                {
                    // The path is shown as the root folder joined with support\custom.mns by
                    // backslashes.
                    Assert.Equal(dir + "\\support\\custom.mns", program.Get<Label>("TargetMenuPath").Text);
                    Assert.Equal("custom.mns", program.Target.Tree.Nodes[0].Text);
                    Assert.Equal(new[] { "&Undo", "&Redo" }, Program.Texts(Program.Node(program.Target, "Menus", "&Edit")));
                }
            }
            finally
            {
                // Runs even on failure. It removes the CurProd value, the Demo subtree and the
                // temp folder, but leaves Software\Autodesk itself.
                maker.DeleteValue("CurProd");
                maker.DeleteSubKeyTree("Demo");
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HelpFileLiesBesideTheProgram()
        {
            using (Program program = new Program())
            {
                program.Click("HelpMenuItem");
                // Only checks that the help file sits beside the program's assembly after the Help
                // click.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "MTPorter.chm")));
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (HelpAbout about = new HelpAbout())
            {
                TextBox text = (TextBox)about.Controls.Find("tbAbout", false)[0];
                // The designer text for the second line ends at "Version ", so the entry
                // assembly's version is expected to be appended when the form is built.
                Assert.Equal("Version " + Assembly.GetEntryAssembly().GetName().Version, text.Lines[1]);
            }
        }
    }
}

using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.Migrate;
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
                Assert.Equal("", program.Get<Label>("TargetMenuPath").Text);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (HelpAbout about = new HelpAbout())
            {
                TextBox text = (TextBox)about.Controls.Find("tbAbout", false)[0];
                Assert.Equal("Version " + Assembly.GetEntryAssembly().GetName().Version, text.Lines[1]);
            }
        }
    }
}

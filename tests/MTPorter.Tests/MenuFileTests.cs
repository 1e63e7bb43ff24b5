/*
 * Checks how menu files are read, shown and written back. Opening through the dialog builds one
 * node per item, tagged with its status, under a node named after the file. An .mns file beside
 * the chosen file is loaded in its place. MenuSink can insert an item after a sibling by its id.
 * Saving an unchanged file must reproduce it, apart from names altered while reading.
 */
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.Migrate;
using Xunit;

namespace MTPorter.Tests
{
    public class MenuFileTests
    {
        [Fact]
        public void OpenSourceShowsEveryItemUnderItsParent()
        {
            using (Program program = new Program())
            {
                // The dialog's file name and its OK answer are both set before the click that
                // shows it.
                program.Get<OpenFileDialog>("OpenMenuFileDialog").FileName = program.Data("demo.mnu");
                Program.Answer(DialogResult.OK);
                program.Click("OpenSourceMenuItem");
                Assert.Equal("demo.mnu", program.Source.Tree.Nodes[0].Text);
                // Dump writes each node as its text and status, indented two spaces per level
                // below the file node.
                Assert.Equal(
                    "Menus eEpMenuFile\n" +
                    "  &File eEpRootPopup\n" +
                    "    &New eEpMenuLeaf\n" +
                    "    -- eEpMenuLeaf\n" +
                    "    &Draw eEpPopup\n" +
                    "      &Line eEpMenuLeaf\n" +
                    "      &Line1 eEpMenuLeaf\n" +
                    "      &More eEpPopup\n" +
                    "        &Ray eEpMenuLeaf\n" +
                    "    E&xit eEpMenuLeaf\n" +
                    "Toolbars eEpRootToolbar\n" +
                    "  Draw eEpToolbar\n" +
                    "    Line eEpToolbarItem\n" +
                    "    Insert eEpToolbarFlyout\n" +
                    "    _Control(_Layer) eEpToolbarControl\n" +
                    "    -- eEpToolbarItem\n" +
                    "  Insert eEpToolbar\n" +
                    "    Block eEpToolbarItem\n" +
                    "Accelerators eEpRootAccelerator\n" +
                    "  CONTROL+\"N\" eEpAccelerator\n" +
                    "  \"F1\" eEpAccelerator\n",
                    Program.Dump(program.Source.Tree.Nodes[0]));

                // An item the engine places after a sibling goes beside it.
                MNUNode exit = Program.Node(program.Source, "Menus", "&File", "E&xit");
                // The 100 and the status are passed as given. Only the placement beside the
                // sibling is checked.
                new MenuSink(program.Source).InsertItemAfter(exit.id, 100, "&Close", AjaxEpStatus.eEpChangedMenuLeaf);
                // E&xit was the last child, so the new item becomes LastNode of &File.
                Assert.Equal("&Close", Program.Node(program.Source, "Menus", "&File").LastNode.Text);
            }
        }

        [Fact]
        public void OpenPrefersTheMnsBesideTheChosenFile()
        {
            using (Program program = new Program())
            {
                string chosen = program.Data("demo.mnu");
                // The .mns takes the chosen file's base name, demo.mns, but holds target.mnu's
                // content.
                File.Copy(program.Data("target.mnu"), Path.ChangeExtension(chosen, ".mns"));
                program.Get<OpenFileDialog>("OpenMenuFileDialog").FileName = chosen;
                Program.Answer(DialogResult.OK);
                program.Click("OpenTargetMenuItem");
                Assert.Equal("demo.mns", program.Target.Tree.Nodes[0].Text);
                // Only &Edit appears, proving the .mns content was read, not demo.mnu.
                Assert.Equal(new[] { "&Edit" }, Program.Texts(Program.Node(program.Target, "Menus")));
            }
        }

        [Fact]
        public void SavingAnUnchangedFileWritesItBack()
        {
            using (Program program = new Program())
            {
                string path = program.Data("demo.mnu");
                string[] read = File.ReadAllLines(path);
                program.Target.OpenFile(path);
                program.Target.Save();
                // The repeated sibling was renamed as it was read.
                read[9] = read[9].Replace("[&Line]", "[&Line1]");
                // Apart from that renamed label, every line must come back identical.
                Assert.Equal(read, File.ReadAllLines(path));
            }
        }
    }
}

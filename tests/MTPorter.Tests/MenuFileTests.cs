using System.IO;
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
                program.Source.OpenFile(program.Data("demo.mnu"));
                Assert.Equal("demo.mnu", program.Source.Tree.Nodes[0].Text);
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
                Assert.Equal(read, File.ReadAllLines(path));
            }
        }
    }
}

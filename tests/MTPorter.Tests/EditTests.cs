/*
 * Drives the porting window's edit commands through the Program harness, one disposable harness
 * per test. Each test opens menu files into the Source and Target viewers, selects nodes by their
 * text path from the group level, and clicks menu items by name. It then checks the Target tree
 * and, after a Save click, the lines written to disk. A copy acts on whatever Source and Target
 * selections were made just before the click. Save writes to the file last opened or saved as in
 * Target.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.Migrate;
using Xunit;

namespace MTPorter.Tests
{
    public class EditTests
    {
        [Fact]
        public void CopyToTargetAddsTheItemToTreeAndFile()
        {
            using (Program program = new Program())
            {
                string target = program.Data("target.mnu");
                program.Source.OpenFile(program.Data("demo.mnu"));
                program.Target.OpenFile(target);
                // Each entry pairs a Source path (copy[0]) with a Target drop point (copy[1]). A
                // leaf dropped on a popup, a toolbar dropped on the Toolbars group, and an
                // accelerator dropped on another accelerator are all tried in one run.
                foreach (string[][] copy in new[] {
                    new[] { new[] { "Menus", "&File", "&New" }, new[] { "Menus", "&Edit" } },
                    new[] { new[] { "Toolbars", "Draw" }, new[] { "Toolbars" } },
                    new[] { new[] { "Accelerators", "\"F1\"" }, new[] { "Accelerators", "CONTROL+\"Z\"" } } })
                {
                    Program.Select(program.Source, copy[0]);
                    Program.Select(program.Target, copy[1]);
                    program.Click("CopyToTargetMenuItem");
                }
                // The copied leaf lands after the popup's existing children rather than before
                // them.
                Assert.Equal(new[] { "&Undo", "&Redo", "&New" }, Program.Texts(Program.Node(program.Target, "Menus", "&Edit")));
                // The whole toolbar comes across with its four items, including the flyout and the
                // separator.
                Assert.Equal(new[] { "Line", "Insert", "_Control(_Layer)", "--" }, Program.Texts(Program.Node(program.Target, "Toolbars", "Draw")));
                // An accelerator dropped on a sibling goes after that sibling, not in its place.
                Assert.Equal(new[] { "CONTROL+\"Z\"", "\"F1\"" }, Program.Texts(Program.Node(program.Target, "Accelerators")));
                // Save becomes available as soon as the copies mark the target as changed.
                Assert.True(program.Get<MenuItem>("SaveMenuItem").Enabled);

                program.Click("SaveMenuItem");
                // Copied items keep their source IDs, and the copied flyout still names the source
                // group as DEMO.TB_INSERT. The ID column is padded to 12 characters, so an item
                // with no ID, such as the separator, gets 12 spaces before its bracket. The copied
                // "F1" accelerator has no ID and no padding.
                Assert.Equal(new[] {
                    "***MENUGROUP=TGT",
                    "***POP1",
                    "**EDIT",
                    "ID_MnEdit   [&Edit]",
                    "ID_Undo     [&Undo]^C^C_u",
                    "ID_Redo     [&Redo]^C^C_redo",
                    "ID_New      [&New]^C^C_new",
                    "***TOOLBARS",
                    "**TB_STD",
                    "ID_TbStd    [_Toolbar(\"Standard\", _Top, _Show, 0, 0, 1)]",
                    "ID_TbNew    [_Button(\"New\", \"ICON_16_NEW\", \"ICON_32_NEW\")]^C^C_new",
                    "**TB_DRAW",
                    "ID_TbDraw   [_Toolbar(\"Draw\", _Left, _Show, 0, 0, 1)]",
                    "ID_TbLine   [_Button(\"Line\", \"ICON_16_LINE\", \"ICON_32_LINE\")]^C^C_line",
                    "ID_TbIns    [_Flyout(\"Insert\", \"ICON_16_INS\", \"ICON_32_INS\", _OtherIcon, DEMO.TB_INSERT)]",
                    "ID_TbLayer  [_Control(_Layer)]",
                    "            [--]",
                    "***ACCELERATORS",
                    "ID_Undo     [CONTROL+\"Z\"]",
                    "[\"F1\"]'_help" }, File.ReadAllLines(target));
            }
        }

        [Fact]
        public void CopyOntoAFlyoutAddsToItsToolbar()
        {
            using (Program program = new Program())
            {
                program.Source.OpenFile(program.Data("demo.mnu"));
                program.Target.OpenFile(program.Data("target.mnu"));
                Program.Select(program.Source, "Toolbars", "Draw");
                Program.Select(program.Target, "Toolbars");
                // Copies the Draw toolbar first, so the Target has a flyout to drop onto.
                program.Click("CopyToTargetMenuItem");

                MNUNode button = Program.Select(program.Source, "Toolbars", "Insert", "Block");
                MNUNode flyout = Program.Select(program.Target, "Toolbars", "Draw", "Insert");
                // A plain button is accepted on a flyout node.
                Assert.True(program.Target.IsCompatible(button, flyout));
                program.Click("CopyToTargetMenuItem");
                // The button is appended to the flyout's parent toolbar (Line, Insert, control,
                // separator, Block), not placed under the flyout.
                Assert.Equal(new[] { "Line", "Insert", "_Control(_Layer)", "--", "Block" }, Program.Texts(Program.Node(program.Target, "Toolbars", "Draw")));
            }
        }

        [Fact]
        public void IsCompatibleRefusesWhatCannotGoThere()
        {
            using (Program program = new Program())
            {
                string demo = program.Data("demo.mnu");
                program.Source.OpenFile(demo);
                MNUNode menu = Program.Node(program.Source, "Menus", "&File");
                // With no file open in Target, even the matching Menus group refuses the popup.
                Assert.False(program.Target.IsCompatible(menu, Program.Node(program.Target, "Menus")));

                program.Target.OpenFile(demo);
                MNUViewer target = program.Target;
                // Once a file is open, a root popup such as &File fits the Menus group.
                Assert.True(program.Target.IsCompatible(menu, Program.Node(target, "Menus")));
                // Nodes[0] is the file node above the groups, which accepts nothing directly.
                Assert.False(program.Target.IsCompatible(menu, (MNUNode)target.Tree.Nodes[0]));
                Assert.False(program.Target.IsCompatible(menu, Program.Node(target, "Toolbars")));
                // A leaf cannot go straight onto the Menus group.
                Assert.False(program.Target.IsCompatible(Program.Node(program.Source, "Menus", "&File", "&New"), Program.Node(target, "Menus")));
                // &Draw is a nested popup rather than a root popup, so the Menus group refuses it
                // too.
                Assert.False(program.Target.IsCompatible(Program.Node(program.Source, "Menus", "&File", "&Draw"), Program.Node(target, "Menus")));
                // A toolbar cannot be dropped onto another toolbar.
                Assert.False(program.Target.IsCompatible(Program.Node(program.Source, "Toolbars", "Draw"), Program.Node(target, "Toolbars", "Insert")));
                // A button cannot be dropped onto a toolbar control item.
                Assert.False(program.Target.IsCompatible(Program.Node(program.Source, "Toolbars", "Draw", "Line"), Program.Node(target, "Toolbars", "Draw", "_Control(_Layer)")));
                MNUNode flyout = Program.Node(program.Source, "Toolbars", "Draw", "Insert");
                // A flyout may go onto a toolbar that does not already hold it.
                Assert.True(program.Target.IsCompatible(flyout, Program.Node(target, "Toolbars", "Insert")));
                // A flyout cannot be dropped onto another flyout.
                Assert.False(program.Target.IsCompatible(flyout, Program.Node(target, "Toolbars", "Draw", "Insert")));
                // The same handle is already among the toolbar's items.
                Assert.False(program.Target.IsCompatible(flyout, Program.Node(target, "Toolbars", "Draw")));
                // An accelerator cannot go into the Menus group.
                Assert.False(program.Target.IsCompatible(Program.Node(program.Source, "Accelerators", "\"F1\""), Program.Node(target, "Menus")));
            }
        }

        [Fact]
        public void RemoveDropsTheItemAndAllBelowIt()
        {
            using (Program program = new Program())
            {
                string path = program.Data("demo.mnu");
                program.Target.OpenFile(path);
                Program.Select(program.Target, "Menus", "&File", "&Draw", "&More");
                // Removing &More also takes its child &Ray.
                program.Click("RemoveMenuItem");
                Assert.Equal(new[] { "&Line", "&Line1" }, Program.Texts(Program.Node(program.Target, "Menus", "&File", "&Draw")));

                program.Click("SaveMenuItem");
                string[] lines = File.ReadAllLines(path);
                // With &More gone, &Line1 is the last item of &Draw, so its line now carries the
                // closing "<-" marker. lines[9] and lines[10] are zero-based indexes.
                Assert.Equal("ID_Line2    [<-&Line1]^C^C_xline", lines[9]);
                // E&xit follows directly, showing that no lines of the removed popup are left
                // behind.
                Assert.Equal("ID_Quit     [E&xit]^C^C_quit", lines[10]);
            }
        }

        [Fact]
        public void MoveUpAndDownSwapNeighbours()
        {
            using (Program program = new Program())
            {
                string path = program.Data("demo.mnu");
                program.Target.OpenFile(path);
                Program.Select(program.Target, "Menus", "&File", "&Draw", "&More");
                program.Click("MoveUpMenuItem");
                // After a move, the selection follows the moved node, so a second click would move
                // it again.
                Assert.Same(Program.Node(program.Target, "Menus", "&File", "&Draw", "&More"), program.Target.Tree.SelectedNode);
                Program.Select(program.Target, "Menus", "&File", "&Draw", "&Line");
                // Trace: Line, Line1, More becomes Line, More, Line1 after the first move, and
                // More, Line, Line1 after this one.
                program.Click("MoveDownMenuItem");
                Assert.Equal(new[] { "&More", "&Line", "&Line1" }, Program.Texts(Program.Node(program.Target, "Menus", "&File", "&Draw")));

                program.Click("SaveMenuItem");
                // The closing markers are recomputed on save. &Ray now closes only &More with a
                // single "<-", and &Line1 closes &Draw.
                Assert.Equal(new[] {
                    "ID_MnDraw   [->&Draw]",
                    "ID_MnMore   [->&More]",
                    "ID_Ray      [<-&Ray]^C^C_ray",
                    "ID_Line     [&Line]^C^C_line",
                    "ID_Line2    [<-&Line1]^C^C_xline" }, File.ReadAllLines(path).Skip(7).Take(5));
            }
        }

        [Fact]
        public void RenameChangesTheNameAndRefusesBadOnes()
        {
            using (Program program = new Program())
            {
                string path = program.Data("target.mnu");
                program.Target.OpenFile(path);
                MNUNode node = Program.Select(program.Target, "Menus", "&Edit", "&Undo");
                // The empty name and the one with a comma are expected to be refused. "Und&o" is
                // expected to be accepted and must come last, since it changes the node.
                foreach (string name in new[] { "", "Un,do", "Und&o" })
                {
                    // Starts label editing through the viewer's own rename item. The editor
                    // TextBox only exists as a child of the tree while editing.
                    program.Target.RenameMenuItem.PerformClick();
                    TextBox editor = program.Target.Tree.Controls.OfType<TextBox>().Single();
                    editor.Text = name;
                    if (name != "Und&o")
                    {
                        // The refusal shows a message box, so its answer is set before EndEdit
                        // triggers it.
                        Program.Answer(DialogResult.OK);
                    }
                    node.EndEdit(false);
                    if (name != "Und&o")
                    {
                        // A refused name leaves the node in edit mode. EndEdit(true) then cancels,
                        // keeping the old text and leaving Changed false.
                        Assert.True(node.IsEditing);
                        node.EndEdit(true);
                        Assert.Equal("&Undo", node.Text);
                        Assert.False(program.Target.Changed);
                    }
                }
                Assert.Equal("Und&o", node.Text);
                program.Click("SaveMenuItem");
                // Index 4 of target.mnu is the &Undo line, now saved with its new label.
                Assert.Equal("ID_Undo     [Und&o]^C^C_u", File.ReadAllLines(path)[4]);
            }
        }

        [Fact]
        public void SaveAndSaveAsWriteTheTarget()
        {
            using (Program program = new Program())
            {
                string path = program.Data("target.mnu"), copy = Path.Combine(program.Dir, "copy.mnu");
                program.Target.OpenFile(path);
                Program.Select(program.Target, "Menus", "&Edit", "&Redo");
                program.Click("MoveUpMenuItem");
                program.Click("SaveMenuItem");
                // A successful Save clears the changed state, which disables Save.
                Assert.False(program.Get<MenuItem>("SaveMenuItem").Enabled);

                Program.Select(program.Target, "Accelerators", "CONTROL+\"Z\"");
                program.Click("RemoveMenuItem");
                // Save As writes the copy and also clears the changed state.
                program.Target.SaveFileAs(copy);
                Assert.False(program.Get<MenuItem>("SaveMenuItem").Enabled);
                Program.Select(program.Target, "Toolbars", "Standard");
                program.Click("RemoveMenuItem");
                // This Save goes to the copy, not to the original path, because Save As made the
                // copy the current file.
                program.Click("SaveMenuItem");

                program.Target.OpenFile(path);
                Assert.Equal(new[] { "&Redo", "&Undo" }, Program.Texts(Program.Node(program.Target, "Menus", "&Edit")));
                // The original still holds its one accelerator, because the removal was only saved
                // to the copy.
                Assert.Single(Program.Node(program.Target, "Accelerators").Nodes);
                program.Target.OpenFile(copy);
                Assert.Equal(new[] { "&Redo", "&Undo" }, Program.Texts(Program.Node(program.Target, "Menus", "&Edit")));
                // The copy lost both its accelerator and its Standard toolbar.
                Assert.Empty(Program.Node(program.Target, "Accelerators").Nodes);
                Assert.Empty(Program.Node(program.Target, "Toolbars").Nodes);
            }
        }

        [Fact]
        public void ExitAsksToSaveUnsavedChanges()
        {
            using (Program program = new Program())
            {
                string path = program.Data("target.mnu");
                program.Target.OpenFile(path);
                Program.Select(program.Target, "Menus", "&Edit", "&Redo");
                program.Click("RemoveMenuItem");
                // The exit prompt's answer is set before the click that shows it. Cancel must
                // leave the form open with the change unsaved.
                Program.Answer(DialogResult.Cancel);
                program.Click("ExitMenuItem");
                Assert.True(program.Form.Visible);

                // Yes saves before closing, so the removed &Redo line is absent from the file.
                Program.Answer(DialogResult.Yes);
                program.Click("ExitMenuItem");
                Assert.False(program.Form.Visible);
                Assert.DoesNotContain("ID_Redo     [&Redo]^C^C_redo", File.ReadAllLines(path));
            }
        }
    }
}

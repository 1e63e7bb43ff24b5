using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.Migrate;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MTPorter.Tests
{
    /// <summary>
    /// The main window as the program starts it, shown so that its Load runs, with the stand-in
    /// engine behind it. Its private parts are reached by name.
    /// </summary>
    public sealed class Program : IDisposable
    {
        public readonly MainForm Form = new MainForm();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Program()
        {
            Directory.CreateDirectory(Dir);
            Form.Show();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public SrcMNUViewer Source { get { return Get<SrcMNUViewer>("SrcMNU"); } }
        public TargetMNUViewer Target { get { return Get<TargetMNUViewer>("TargetMNU"); } }

        public void Click(string menuItem)
        {
            Get<MenuItem>(menuItem).PerformClick();
        }

        /// <summary>
        /// Copies a data file into the test's folder and returns its path there.
        /// </summary>
        public string Data(string name)
        {
            string path = Path.Combine(Dir, name);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "data", name), path);
            return path;
        }

        public static MNUNode Node(MNUViewer viewer, params string[] path)
        {
            TreeNodeCollection nodes = viewer.Tree.Nodes[0].Nodes;
            MNUNode node = null;
            foreach (string text in path)
            {
                node = nodes.Cast<MNUNode>().First(n => n.Text == text);
                nodes = node.Nodes;
            }
            return node;
        }

        /// <summary>
        /// Selects the node at path in viewer, as a click on it does.
        /// </summary>
        public static MNUNode Select(MNUViewer viewer, params string[] path)
        {
            MNUNode node = Node(viewer, path);
            viewer.Tree.SelectedNode = node;
            return node;
        }

        /// <summary>
        /// The tree below node, a line an item: its text and kind, indented by depth.
        /// </summary>
        public static string Dump(TreeNode node, string indent = "")
        {
            return String.Concat(node.Nodes.Cast<MNUNode>().Select(n => indent + n.Text + " " + n.type + "\n" + Dump(n, indent + "  ")));
        }

        /// <summary>
        /// Answers the next modal box, once it shows, as if the user had pressed the button.
        /// </summary>
        public static void Answer(DialogResult result)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    timer.Dispose();
                    if (result == DialogResult.OK && box.AcceptButton != null)
                    {
                        box.AcceptButton.PerformClick();
                    }
                    else
                    {
                        box.DialogResult = result;
                    }
                }
            };
            timer.Start();
        }

        public static string[] Texts(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        public void Dispose()
        {
            Target.Changed = false;
            Form.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}

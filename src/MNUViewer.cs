/*
 * Shows the contents of a menu file as a tree, with one root node and three fixed group nodes for
 * menus, toolbars and accelerators. SetMNUFile clears the tree and MapIdToNode, then creates those
 * four nodes with the negative ids from MNURootNodeID. Each AddItem call then places an MNUNode
 * under a parent that it finds by id in MapIdToNode, so a parent must be added before its
 * children. RenameDuplicate gives clashing sibling names a numeric suffix and passes each new name
 * to the data source that getDataFile returns. SrcMNUViewer tells its MainForm when the selection
 * changes, and MNUNode derives its icon and data section from its status.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;

namespace Autodesk.AutoCAD.Migrate
{
    /// <summary>
    /// Every node placed in Tree is an MNUNode, and the event handlers cast to that type without
    /// checking.
    /// </summary>
    public class MNUViewer : System.Windows.Forms.UserControl
    {
        #region Designer Created Controls
        public System.Windows.Forms.Label Title;
        public System.Windows.Forms.TreeView Tree;
        /// <summary>
        /// Tree uses this list as its ImageList, and SetIcon picks indices 0 to 4 from it.
        /// </summary>
        protected System.Windows.Forms.ImageList MNUViewerImageList;
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the full path given to SetMNUFile, while the root node shows only the file name
        /// part.
        /// </summary>
        protected string FileName = null;
        /// <summary>
        /// These four nodes are rebuilt on each SetMNUFile. AddItem reads their ids, so it needs
        /// SetMNUFile to have run first.
        /// </summary>
        protected MNUNode RootNode = null;
        protected MNUNode MenuRootNode = null;
        protected MNUNode ToolbarRootNode = null;
        protected MNUNode AcceleratorRootNode = null;

        /// <summary>
        /// Maps node id to MNUNode. Hashtable.Add throws on a duplicate key, so ids must be unique
        /// within one file, the four root ids included. A lookup of a missing id returns null.
        /// </summary>
        public System.Collections.Hashtable MapIdToNode = new System.Collections.Hashtable();

        protected MenuSink menuSink = null;

        #region Construction/Destruction
        public MNUViewer()
        {
            InitializeComponent();

            // The sink gets a reference to this viewer and is initialised before OpenFile can
            // reach it.
            menuSink = new MenuSink(this);
            menuSink.Initialize();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MNUViewer));
            this.Title = new System.Windows.Forms.Label();
            this.Tree = new System.Windows.Forms.TreeView();
            this.MNUViewerImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.AccessibleDescription = ((string)(resources.GetObject("Title.AccessibleDescription")));
            this.Title.AccessibleName = ((string)(resources.GetObject("Title.AccessibleName")));
            this.Title.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Title.Anchor")));
            this.Title.AutoSize = ((bool)(resources.GetObject("Title.AutoSize")));
            this.Title.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Title.Dock")));
            this.Title.Enabled = ((bool)(resources.GetObject("Title.Enabled")));
            this.Title.Font = ((System.Drawing.Font)(resources.GetObject("Title.Font")));
            this.Title.Image = ((System.Drawing.Image)(resources.GetObject("Title.Image")));
            this.Title.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Title.ImageAlign")));
            this.Title.ImageIndex = ((int)(resources.GetObject("Title.ImageIndex")));
            this.Title.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Title.ImeMode")));
            this.Title.Location = ((System.Drawing.Point)(resources.GetObject("Title.Location")));
            this.Title.Name = "Title";
            this.Title.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Title.RightToLeft")));
            this.Title.Size = ((System.Drawing.Size)(resources.GetObject("Title.Size")));
            this.Title.TabIndex = ((int)(resources.GetObject("Title.TabIndex")));
            this.Title.Text = resources.GetString("Title.Text");
            this.Title.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Title.TextAlign")));
            this.Title.Visible = ((bool)(resources.GetObject("Title.Visible")));
            // 
            // Tree
            // 
            this.Tree.AccessibleDescription = ((string)(resources.GetObject("Tree.AccessibleDescription")));
            this.Tree.AccessibleName = ((string)(resources.GetObject("Tree.AccessibleName")));
            this.Tree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Tree.Anchor")));
            this.Tree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tree.BackgroundImage")));
            this.Tree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Tree.Dock")));
            this.Tree.Enabled = ((bool)(resources.GetObject("Tree.Enabled")));
            this.Tree.Font = ((System.Drawing.Font)(resources.GetObject("Tree.Font")));
            this.Tree.HideSelection = false;
            this.Tree.ImageIndex = ((int)(resources.GetObject("Tree.ImageIndex")));
            this.Tree.ImageList = this.MNUViewerImageList;
            this.Tree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Tree.ImeMode")));
            this.Tree.Indent = ((int)(resources.GetObject("Tree.Indent")));
            this.Tree.ItemHeight = ((int)(resources.GetObject("Tree.ItemHeight")));
            this.Tree.Location = ((System.Drawing.Point)(resources.GetObject("Tree.Location")));
            this.Tree.Name = "Tree";
            this.Tree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Tree.RightToLeft")));
            this.Tree.SelectedImageIndex = ((int)(resources.GetObject("Tree.SelectedImageIndex")));
            this.Tree.Size = ((System.Drawing.Size)(resources.GetObject("Tree.Size")));
            this.Tree.TabIndex = ((int)(resources.GetObject("Tree.TabIndex")));
            this.Tree.Text = resources.GetString("Tree.Text");
            this.Tree.Visible = ((bool)(resources.GetObject("Tree.Visible")));
            this.Tree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Tree_MouseDown);
            this.Tree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Tree_MouseMove);
            this.Tree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.Tree_BeforeLabelEdit);
            // 
            // MNUViewerImageList
            // 
            this.MNUViewerImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.MNUViewerImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("MNUViewerImageList.ImageSize")));
            this.MNUViewerImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MNUViewerImageList.ImageStream")));
            this.MNUViewerImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MNUViewer
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.Tree,
                                                                          this.Title});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MNUViewer";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Accessors and Methods
        public void OpenFile(string MNUFileName)
        {
            // Passes the path on unchanged; this class does no parsing of its own.
            menuSink.OpenFile(MNUFileName);
        }

        public void SetMNUFile(string MNUFileName)
        {
            FileName = MNUFileName;

            // Only the file name, without its directory, becomes the root node's text.
            MNUFileName = Path.GetFileName(MNUFileName);

            ResourceManager resources = new ResourceManager(typeof(MNUViewer));

            Tree.SuspendLayout();

            // Add the root node
            Tree.Nodes.Clear();
            // Clearing the map together with the tree stops ids from a previous file from
            // colliding on Add.
            MapIdToNode.Clear();

            // The root gets id MNURootNodeID.ROOT and parent 0. The three groups below use the
            // root as their parent and ids ROOT_MENU to ROOT_ACCELERATOR.
            RootNode = new MNUNode(0, (int)MNUNode.MNURootNodeID.ROOT, MNUFileName, AjaxEpStatus.eEpRootFile);
            Tree.Nodes.Add(RootNode);

            MapIdToNode.Add(RootNode.id, RootNode);

            // Add the default groups
            MenuRootNode = new MNUNode(RootNode.id, (int)MNUNode.MNURootNodeID.ROOT_MENU, resources.GetString("Menus"), AjaxEpStatus.eEpMenuFile);
            RootNode.Nodes.Add(MenuRootNode);

            MapIdToNode.Add(MenuRootNode.id, MenuRootNode);

            ToolbarRootNode = new MNUNode(RootNode.id, (int)MNUNode.MNURootNodeID.ROOT_TOOLBAR, resources.GetString("Toolbars"), AjaxEpStatus.eEpRootToolbar);
            RootNode.Nodes.Add(ToolbarRootNode);

            MapIdToNode.Add(ToolbarRootNode.id, ToolbarRootNode);

            AcceleratorRootNode = new MNUNode(RootNode.id, (int)MNUNode.MNURootNodeID.ROOT_ACCELERATOR, resources.GetString("Accelerators"), AjaxEpStatus.eEpRootAccelerator);
            RootNode.Nodes.Add(AcceleratorRootNode);

            MapIdToNode.Add(AcceleratorRootNode.id, AcceleratorRootNode);

            // All four fixed nodes are expanded, so the groups show as soon as items are added.
            RootNode.Expand();
            MenuRootNode.Expand();
            ToolbarRootNode.Expand();
            AcceleratorRootNode.Expand();

            Tree.ResumeLayout();
        }

        public void AddItem(MNUNode n)
        {
            MNUNode parent = null;

            switch(n.type)
            {
                case AjaxEpStatus.eEpRootPopup:
                case AjaxEpStatus.eEpPopup:
                case AjaxEpStatus.eEpMenuLeaf:
                case AjaxEpStatus.eEpToolbarItem:
                case AjaxEpStatus.eEpToolbarControl:
                    // A parent_id of 0 files the item under the Menus group, and toolbar items and
                    // controls go there too. Any other id must already be in MapIdToNode;
                    // otherwise parent is null and RenameDuplicate fails.
                    if (n.parent_id == 0)
                    {
                        parent = MenuRootNode; 
                        n.SetParent(MenuRootNode.id);
                    }
                    else
                    {
                        parent = (MNUNode)MapIdToNode[n.parent_id];
                    }

                    RenameDuplicate(parent, n);
                    parent.Nodes.Add(n);
                    MapIdToNode.Add(n.id, n);
                    break;

                case AjaxEpStatus.eEpToolbarFlyout:
                    // A flyout with a positive parent is added under that parent. It is not
                    // renamed and is not entered into MapIdToNode, so later items cannot use it as
                    // a parent. A parent_id of 0 or a negative one sends it to the Toolbars group.
                    if (n.parent_id > 0)
                    {
                        parent = (MNUNode)MapIdToNode[n.parent_id];
                        parent.Nodes.Add(n);
                    }
                    else
                    {
                        n.SetParent(ToolbarRootNode.id);
                        ToolbarRootNode.Nodes.Add(n);
                        MapIdToNode.Add(n.id, n);
                    }
                    break;

                case AjaxEpStatus.eEpToolbar:
                    // Toolbars always go under the Toolbars group, whatever parent_id they arrived
                    // with.
                    n.SetParent(ToolbarRootNode.id);
                    RenameDuplicate(ToolbarRootNode, n);
                    ToolbarRootNode.Nodes.Add(n);
                    MapIdToNode.Add(n.id, n);
                    break;

                case AjaxEpStatus.eEpAccelerator:
                    // Accelerators skip RenameDuplicate, so equal names may sit side by side.
                    n.SetParent(AcceleratorRootNode.id);
                    AcceleratorRootNode.Nodes.Add(n);
                    MapIdToNode.Add(n.id, n);
                    break;

                // Changed statuses and any unlisted status are dropped: the node enters neither
                // the tree nor the map.
                case AjaxEpStatus.eEpChangedRootPopup:
                case AjaxEpStatus.eEpChangedPopup:
                case AjaxEpStatus.eEpChangedMenuLeaf:
                case AjaxEpStatus.eEpChangedToolbarItem:
                case AjaxEpStatus.eEpChangedToolbarFlyout:
                default:
                    break;
            }
        }

        public void AddItem(int parent_id, int id, string name, AjaxEpStatus type)
        {
            // MNUNode trims the name, so leading and trailing spaces never reach the tree.
            AddItem(new MNUNode(parent_id, id, name, type));
        }

        public void AddItem(int parent_id, int id, string name, AjaxEpStatus type, int flyout_id)
        {
            AddItem(new MNUNode(parent_id, id, name, type, flyout_id));
        }

        /// <summary>
        /// Checks only the direct children of p, ignoring case. For example, "FILE" matches an
        /// existing "File".
        /// </summary>
        public bool CheckForDup(MNUNode p, string sName)
        {
            foreach (MNUNode n in p.Nodes)
            {
                if (String.Compare(n.Text, sName, true) == 0)
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Example: the siblings are "Edit" and "Edit1", and a new "edit" arrives. "edit1" clashes
        /// regardless of case, so the node becomes "edit2". The suffix goes on the new node's own
        /// text. If all 999 tries clash, the text stays at the last one tried.
        /// </summary>
        public void RenameDuplicate(MNUNode p, MNUNode n)
        {
            // Only check for duplicates on actual menu items, not separators
            if (n.Text.CompareTo("--") == 0)
            {
                return;
            }

            if (CheckForDup(p, n.Text))
            {
                String OldName = n.Text;

                for(int i = 1; i < 1000; i++)
                {
                    n.Text = OldName + i;

                    if (!CheckForDup(p, n.Text))
                    {
                        break;
                    }
                }

                // The data source for this node's section is told the new text together with the
                // node id, so it can match the tree.
                getDataFile(n.dataType).Rename(getDataFile(n.dataType), n.Text, n.id);
            }
        }

        public string[] GetItems(string ItemId)
        {
            return null;
        }

        public IAjaxEnvSource getDataFile(AjaxEpDataType type)
        {
            // Returns the MenuSink's source for the given section, which is how nodes reach their
            // backing data through dataType.
            return this.menuSink.getDataFile(type);
        }
        #endregion

        #region Event Handlers
        private void Tree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right click first selects the node under the pointer, or null on empty space, so
            // that later commands act on it.
            if (e.Button == MouseButtons.Right)
            {
                Tree.SelectedNode = Tree.GetNodeAt(e.X, e.Y);
            }
        }

        private void Tree_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left-button drag starts a copy drag of the node under the pointer.
                MNUNode n = (MNUNode)Tree.GetNodeAt(e.X, e.Y);

                // No drag happens over empty space or on nodes whose status has a negative
                // underlying value.
                if (n == null || n.type < 0)
                {
                    return;
                }

                // A tree that accepts drops never starts a drag from here.
                if (Tree.AllowDrop)
                {
                    return;
                }

                Tree.SelectedNode = n;
                Tree.DoDragDrop(n, DragDropEffects.Copy);
            }
        }

        private void Tree_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // This reads SelectedNode, not e.Node, so it relies on the edited node also being the
            // selected one.
            MNUNode n = (MNUNode)Tree.SelectedNode;

            if (n.type < 0)
            {
                e.CancelEdit = true;
            }            
        }
        #endregion
    }

    /// <summary>
    /// Its InitializeComponent runs after the base constructor. It replaces the title text and the
    /// image stream with its own resources and adds an AfterSelect hook.
    /// </summary>
    public class SrcMNUViewer : MNUViewer
    {
        private System.ComponentModel.IContainer components = null;

        public SrcMNUViewer()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SrcMNUViewer));
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.Text = resources.GetString("Title.Text");
            // 
            // Tree
            // 
            this.Tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tree_AfterSelect);
            // 
            // MNUViewerImageList
            // 
            this.MNUViewerImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MNUViewerImageList.ImageStream")));
            // 
            // SrcMNUViewer
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.Tree,
                                                                          this.Title});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SrcMNUViewer";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers
        private void Tree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            ((MainForm)this.Parent).UpdateEnabled();
        }
        #endregion
    }

    public class MNUNode : System.Windows.Forms.TreeNode
    {
        /// <summary>
        /// Set only in the constructors. It is the key into MapIdToNode and is passed to the data
        /// source on rename.
        /// </summary>
        public readonly int id;
        public AjaxEpStatus type = AjaxEpStatus.eEpUnknownStatus;
        public int parent_id;
        public int flyout_id;
        /// <summary>
        /// Set true by SetDataType for the root file, menu file, root toolbar and root accelerator
        /// statuses.
        /// </summary>
        public bool isRoot;
        public AjaxEpDataType dataType = AjaxEpDataType.eEpUnknownSection;

        /// <summary>
        /// Negative values keep the fixed nodes apart from the parent_id 0 and positive-parent
        /// tests in AddItem.
        /// </summary>
        public enum MNURootNodeID : int
        {
            UNDEFINED = -100,
            ROOT = -1,
            ROOT_MENU = -2,
            ROOT_TOOLBAR = -3,
            ROOT_ACCELERATOR = -4
        }

        /// <summary>
        /// Copies fields, icons and text, but not child nodes. The copy also does not re-run
        /// SetIcon or SetDataType, so it keeps the source's values exactly.
        /// </summary>
        public MNUNode(MNUNode n)
        {
            this.id = n.id;
            this.type = n.type;
            this.parent_id = n.parent_id;
            this.flyout_id = n.flyout_id;
            this.dataType = n.dataType;
            this.isRoot = n.isRoot;

            this.ImageIndex = n.ImageIndex;
            this.SelectedImageIndex = n.SelectedImageIndex;

            this.Text = n.Text;            
        }

        public MNUNode(int parent_id, int id, string name, AjaxEpStatus type)
        {
            this.id = id;
            this.type = type;
            this.parent_id = parent_id;
            // Trim throws if name is null. SetIcon and SetDataType then both read the type set
            // just above.
            this.Text = name.Trim();

            SetIcon();
            SetDataType();
        }

        public MNUNode(int parent_id, int id, string name, AjaxEpStatus type, int flyout_id)
        {
            this.id = id;
            this.type = type;
            this.parent_id = parent_id;
            this.flyout_id = flyout_id;
            this.Text = name.Trim();

            SetIcon();
            SetDataType();
        }

        /// <summary>
        /// Statuses not listed, including the root file, root accelerator and every changed status,
        /// keep TreeNode's default image index.
        /// </summary>
        private void SetIcon()
        {
            switch (type)
            {
                case AjaxEpStatus.eEpMenuFile:
                    ImageIndex = 0;
                    SelectedImageIndex = 0;
                    break;

                case AjaxEpStatus.eEpRootPopup:
                case AjaxEpStatus.eEpPopup:
                    ImageIndex = 1;
                    SelectedImageIndex = 1;
                    break;

                case AjaxEpStatus.eEpMenuLeaf:
                    ImageIndex = 2;
                    SelectedImageIndex = 2;
                    break;

                case AjaxEpStatus.eEpToolbar:
                case AjaxEpStatus.eEpRootToolbar:
                case AjaxEpStatus.eEpToolbarItem:
                case AjaxEpStatus.eEpToolbarFlyout:
                case AjaxEpStatus.eEpToolbarControl:
                    ImageIndex = 3;
                    SelectedImageIndex = 3;
                    break;

                case AjaxEpStatus.eEpAccelerator:
                    ImageIndex = 4;
                    SelectedImageIndex = 4;
                    break;

                case AjaxEpStatus.eEpChangedMenuFile:
                case AjaxEpStatus.eEpChangedRootPopup:
                case AjaxEpStatus.eEpChangedPopup:
                case AjaxEpStatus.eEpChangedMenuLeaf:
                case AjaxEpStatus.eEpChangedRootToolbar:
                case AjaxEpStatus.eEpChangedToolbarItem:
                case AjaxEpStatus.eEpChangedToolbarFlyout:
                default:
                    break;
            }
        }

        /// <summary>
        /// The section chosen here is what RenameDuplicate passes to getDataFile. Statuses not
        /// listed keep eEpUnknownSection.
        /// </summary>
        private void SetDataType()
        {
            switch (type)
            {
                case AjaxEpStatus.eEpRootFile:
                    dataType = AjaxEpDataType.eEpUnknownSection;
                    isRoot = true;
                    break;

                case AjaxEpStatus.eEpMenuFile:
                    dataType = AjaxEpDataType.eEpMenuSection;
                    isRoot = true;
                    break;

                case AjaxEpStatus.eEpRootPopup:
                case AjaxEpStatus.eEpPopup:
                case AjaxEpStatus.eEpMenuLeaf:
                    dataType = AjaxEpDataType.eEpMenuSection;
                    break;

                case AjaxEpStatus.eEpRootToolbar:
                    dataType = AjaxEpDataType.eEpToolbarSection;
                    isRoot = true;
                    break;

                case AjaxEpStatus.eEpToolbar:
                case AjaxEpStatus.eEpToolbarItem:
                case AjaxEpStatus.eEpToolbarFlyout:
                case AjaxEpStatus.eEpToolbarControl:
                    dataType = AjaxEpDataType.eEpToolbarSection;
                    break;

                case AjaxEpStatus.eEpRootAccelerator:
                    dataType = AjaxEpDataType.eEpAcceleratorSection;
                    isRoot = true;
                    break;

                case AjaxEpStatus.eEpAccelerator:
                    dataType = AjaxEpDataType.eEpAcceleratorSection;
                    break;

                case AjaxEpStatus.eEpChangedMenuFile:
                case AjaxEpStatus.eEpChangedRootPopup:
                case AjaxEpStatus.eEpChangedPopup:
                case AjaxEpStatus.eEpChangedMenuLeaf:
                case AjaxEpStatus.eEpChangedRootToolbar:
                case AjaxEpStatus.eEpChangedToolbarItem:
                case AjaxEpStatus.eEpChangedToolbarFlyout:
                case AjaxEpStatus.eEpChangedToolbarControl:
                case AjaxEpStatus.eEpChangedRootAccelerator:
                case AjaxEpStatus.eEpChangedAccelerator:
                default:
                    break;
            }
        }

        public void SetParent(int NewParentId)
        {
            parent_id = NewParentId;
        }

        public void SetFlyout(int NewFlyoutId)
        {
            flyout_id = NewFlyoutId;
        }

        /// <summary>
        /// Only the icon follows the new status; dataType and isRoot keep the values set at
        /// construction.
        /// </summary>
        public void SetType(AjaxEpStatus NewType)
        {
            type = NewType;
            SetIcon();
        }
    }
}

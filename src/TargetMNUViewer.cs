/*
 * An editable MNUViewer for a target menu file, where users rename, remove and reorder nodes
 * through a context menu and drag nodes in from another MNUViewer to copy them. Each edit is sent
 * to the native section source obtained through getDataFile or menuSink.getDataFile. Removes and
 * moves are then mirrored directly in the TreeView, and a remove also updates the MapIdToNode id
 * map. While a drag hovers, IsCompatible decides which source and target type pairs may be
 * dropped, and CopyInto performs the native copy on drop. Each edit sets Changed through
 * SetChanged, which also asks the hosting MainForm to refresh its enabled state; Save and
 * SaveFileAs clear the flag.
 */
namespace Autodesk.AutoCAD.Migrate
{
	#region Namespaces

	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;

	#endregion

    public class TargetMNUViewer : MNUViewer
    {
        public ContextMenu TargetContextMenu;
        public MenuItem RenameMenuItem;
        public MenuItem RemoveMenuItem;
        public MenuItem MoveUpMenuItem;
        public MenuItem MoveDownMenuItem;

        /// <summary>
        /// Set true by rename, remove, move and copy edits, and reset to false by Save and
        /// SaveFileAs.
        /// </summary>
        public bool Changed = false;
        private System.ComponentModel.IContainer components = null;

        public TargetMNUViewer()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TargetMNUViewer));
            this.TargetContextMenu = new System.Windows.Forms.ContextMenu();
            this.RenameMenuItem = new System.Windows.Forms.MenuItem();
            this.RemoveMenuItem = new System.Windows.Forms.MenuItem();
            this.MoveUpMenuItem = new System.Windows.Forms.MenuItem();
            this.MoveDownMenuItem = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.Text = resources.GetString("Title.Text");
            // 
            // Tree
            // 
            this.Tree.AllowDrop = true;
            this.Tree.ContextMenu = this.TargetContextMenu;
            this.Tree.LabelEdit = false;
            this.Tree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Tree_MouseDown);
            this.Tree.DragOver += new System.Windows.Forms.DragEventHandler(this.Tree_DragOver);
            this.Tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tree_AfterSelect);
            this.Tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tree_DragDrop);
            this.Tree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.Tree_AfterLabelEdit);
            // 
            // MNUViewerImageList
            // 
            this.MNUViewerImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MNUViewerImageList.ImageStream")));
            // 
            // TargetContextMenu
            // 
            this.TargetContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.RenameMenuItem,
            this.RemoveMenuItem,
            this.MoveUpMenuItem,
            this.MoveDownMenuItem});
            this.TargetContextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TargetContextMenu.RightToLeft")));
            // 
            // RenameMenuItem
            // 
            this.RenameMenuItem.Enabled = ((bool)(resources.GetObject("RenameMenuItem.Enabled")));
            this.RenameMenuItem.Index = 0;
            this.RenameMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("RenameMenuItem.Shortcut")));
            this.RenameMenuItem.ShowShortcut = ((bool)(resources.GetObject("RenameMenuItem.ShowShortcut")));
            this.RenameMenuItem.Text = resources.GetString("RenameMenuItem.Text");
            this.RenameMenuItem.Visible = ((bool)(resources.GetObject("RenameMenuItem.Visible")));
            this.RenameMenuItem.Click += new System.EventHandler(this.RenameMenuItem_Click);
            // 
            // RemoveMenuItem
            // 
            this.RemoveMenuItem.Enabled = ((bool)(resources.GetObject("RemoveMenuItem.Enabled")));
            this.RemoveMenuItem.Index = 1;
            this.RemoveMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("RemoveMenuItem.Shortcut")));
            this.RemoveMenuItem.ShowShortcut = ((bool)(resources.GetObject("RemoveMenuItem.ShowShortcut")));
            this.RemoveMenuItem.Text = resources.GetString("RemoveMenuItem.Text");
            this.RemoveMenuItem.Visible = ((bool)(resources.GetObject("RemoveMenuItem.Visible")));
            this.RemoveMenuItem.Click += new System.EventHandler(this.RemoveMenuItem_Click);
            // 
            // MoveUpMenuItem
            // 
            this.MoveUpMenuItem.Enabled = ((bool)(resources.GetObject("MoveUpMenuItem.Enabled")));
            this.MoveUpMenuItem.Index = 2;
            this.MoveUpMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("MoveUpMenuItem.Shortcut")));
            this.MoveUpMenuItem.ShowShortcut = ((bool)(resources.GetObject("MoveUpMenuItem.ShowShortcut")));
            this.MoveUpMenuItem.Text = resources.GetString("MoveUpMenuItem.Text");
            this.MoveUpMenuItem.Visible = ((bool)(resources.GetObject("MoveUpMenuItem.Visible")));
            this.MoveUpMenuItem.Click += new System.EventHandler(this.MoveUpMenuItem_Click);
            // 
            // MoveDownMenuItem
            // 
            this.MoveDownMenuItem.Enabled = ((bool)(resources.GetObject("MoveDownMenuItem.Enabled")));
            this.MoveDownMenuItem.Index = 3;
            this.MoveDownMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("MoveDownMenuItem.Shortcut")));
            this.MoveDownMenuItem.ShowShortcut = ((bool)(resources.GetObject("MoveDownMenuItem.ShowShortcut")));
            this.MoveDownMenuItem.Text = resources.GetString("MoveDownMenuItem.Text");
            this.MoveDownMenuItem.Visible = ((bool)(resources.GetObject("MoveDownMenuItem.Visible")));
            this.MoveDownMenuItem.Click += new System.EventHandler(this.MoveDownMenuItem_Click);
            // 
            // TargetMNUViewer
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
            this.Name = "TargetMNUViewer";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Casts Parent to MainForm, so this viewer must be hosted directly by a MainForm; any
        /// other parent throws InvalidCastException.
        /// </summary>
        private void SetChanged(bool Change)
        {
            Changed = Change;
            ((MainForm)this.Parent).UpdateEnabled();
        }

        /// <summary>
        /// Always returns true once the native save call returns, and clears the unsaved-edit flag.
        /// </summary>
        public bool Save()
        {
            menuSink.Save();
            this.Changed = false;
            ((MainForm)this.Parent).UpdateEnabled();
            return true;
        }

        public bool SaveFileAs(string fileName)
        {
            menuSink.SaveFileAs(fileName);
            this.Changed = false;
            ((MainForm)this.Parent).UpdateEnabled();
            return true;
        }

        /// <summary>
        /// Label editing is switched on only for non-root nodes in the menu or toolbar sections.
        /// Tree_AfterLabelEdit turns it off again after an edit ends with a new label.
        /// </summary>
        private void Tree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            MNUNode SelectedNode = (MNUNode)Tree.SelectedNode;
            if (!SelectedNode.isRoot)
            {
                if ((SelectedNode.dataType == AjaxEpDataType.eEpMenuSection)
                    || (SelectedNode.dataType == AjaxEpDataType.eEpToolbarSection))
                {
                    Tree.LabelEdit = true;
                }
            }

            ((MainForm)this.Parent).UpdateEnabled();
        }

        private void RenameMenuItem_Click(object sender, System.EventArgs e)
        {
            MNUNode SelectedNode = (MNUNode)Tree.SelectedNode;
            if (!SelectedNode.isRoot)
            {
                if ((SelectedNode.dataType == AjaxEpDataType.eEpMenuSection)
                    || (SelectedNode.dataType == AjaxEpDataType.eEpToolbarSection))
                {
                    Tree.LabelEdit = true;
                }
            }
            // The edit is started on the selected node whatever the checks above decided.
            Tree.SelectedNode.BeginEdit();
        }

        public void RemoveMenuItem_Click(object sender, System.EventArgs e)
        {
            MNUNode node = (MNUNode)Tree.SelectedNode;
            // The parent is captured before node.Remove, because a removed node's Parent is null.
            // It becomes the new selection.
            TreeNode TargetParentNode = node.Parent;

            // The node is dropped from the native section first, then from the id map, then from
            // the tree, so all three stay in step.
            getDataFile(node.dataType).Remove(node.id);
            MapIdToNode.Remove(node.id);
            node.Remove();

            Tree.SelectedNode = TargetParentNode;
            SetChanged(true);
        }

        /// <summary>
        /// Expects the selected node to have a previous sibling, since PrevNode.id is read
        /// unconditionally. The native source gets the earlier id first, then the later one,
        /// matching MoveDownMenuItem_Click.
        /// </summary>
        public void MoveUpMenuItem_Click(object sender, System.EventArgs e)
        {
            MNUNode node = (MNUNode)Tree.SelectedNode;
            MNUNode PrevNode = (MNUNode)node.PrevNode;
            TreeNode TargetParentNode = node.Parent;

            getDataFile(node.dataType).Replace(getDataFile(node.dataType), PrevNode.id, node.id);
            // Index is read before Remove, because a removed node no longer has a position. For
            // siblings A, B, C with B selected: Index is 1, removal leaves A, C, and inserting at
            // 0 gives B, A, C.
            int Index = node.Index;
            node.Remove();

            TargetParentNode.Nodes.Insert(Index - 1, node);
            Tree.SelectedNode = node;
            SetChanged(true);
        }

 
        /// <summary>
        /// Expects a next sibling. The same Replace argument order is used as in MoveUp: the
        /// earlier node's id, then the later one.
        /// </summary>
        public void MoveDownMenuItem_Click(object sender, System.EventArgs e)
        {
            MNUNode node = (MNUNode)Tree.SelectedNode;
            MNUNode NextNode = (MNUNode)node.NextNode;
            TreeNode TargetParentNode = node.Parent;

            getDataFile(node.dataType).Replace(getDataFile(node.dataType), node.id, NextNode.id);
            // For siblings A, B, C with B selected: Index is 1, removal leaves A, C with C now at
            // 1, and inserting at 2 gives A, C, B.
            int Index = node.Index;
            node.Remove();
            
            TargetParentNode.Nodes.Insert(Index + 1, node);
            Tree.SelectedNode = node;
            SetChanged(true);
        }
        
        /// <summary>
        /// A right-click selects the node under the pointer so the context menu commands act on it.
        /// A right-click on empty space leaves the selection unchanged.
        /// </summary>
        private void Tree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode theNode = Tree.GetNodeAt(e.X, e.Y);
                if (theNode == null)
                    return;
                Tree.SelectedNode = theNode;
            }
        }

        /// <summary>
        /// Clones SrcNode under TargetParentNode at index 0 and returns the clone. Children are
        /// copied last to first so that repeated inserts at 0 restore the source order: for
        /// children X, Y, Z, Z goes in first, then Y and X in front of it. Popups and top-level
        /// toolbars are registered in MapIdToNode and recursed into. Leaf kinds are only inserted,
        /// not registered.
        /// </summary>
        public MNUNode AddNode(MNUNode SrcNode, MNUNode TargetParentNode)
        {
            MNUNode NewNode = new MNUNode(SrcNode);
            NewNode.SetParent(TargetParentNode.id);
            TargetParentNode.Nodes.Insert(0, NewNode);
            switch (NewNode.type)
            {
                case AjaxEpStatus.eEpPopup:

                    MapIdToNode.Add(NewNode.id, NewNode);
                    for (int ix = SrcNode.Nodes.Count-1; ix >=0 ; ix--)
                    {
                        AddNode((MNUNode)SrcNode.Nodes[ix], NewNode);
                    }
                    break;

                case AjaxEpStatus.eEpToolbar:

                    if (NewNode.parent_id == ToolbarRootNode.id)
                    {
                        MapIdToNode.Add(NewNode.id, NewNode);
                        for (int ix = SrcNode.Nodes.Count - 1; ix >= 0; ix--)
                        {
                            AddNode((MNUNode)SrcNode.Nodes[ix], NewNode);
                        }
                    }
                    else // It has to be a flyout
                    {
                        // A toolbar nested inside another becomes a flyout that points at its own
                        // id. Its real hierarchy is copied separately under the toolbar root.
                        NewNode.SetType(AjaxEpStatus.eEpToolbarFlyout);
                        NewNode.SetFlyout(NewNode.id);
                        CopyFlyout(SrcNode.TreeView, NewNode.id);
                    }
                    break;

                case AjaxEpStatus.eEpToolbarFlyout:

                    if (NewNode.parent_id == ToolbarRootNode.id)
                    {
                        MapIdToNode.Add(NewNode.id, NewNode);
                        for (int ix = SrcNode.Nodes.Count - 1; ix >= 0; ix--)
                        {
                            AddNode((MNUNode)SrcNode.Nodes[ix], NewNode);
                        }
                    }
                    else if (NewNode.flyout_id > 0)
                    {
                        if (MapIdToNode[NewNode.flyout_id] == null)
                        {
                            CopyFlyout(SrcNode.TreeView, NewNode.flyout_id);
                        }
                    }
                    else if (MapIdToNode[NewNode.id] == null)
                    {
                        CopyFlyout(SrcNode.TreeView, NewNode.id);
                    }
                    break;
            }
            return NewNode;          
        }

        // When the src node is a flyout, it isn't really in the MNU tree so it does not get copied by AddNode.
        // This method finds the node, adds it to the tree, and adds its entire hierarchy
        public void CopyFlyout(TreeView SrcTree, int SrcFlyoutId)
        {
            // The source viewer is the control that hosts the source TreeView, and the flyout is
            // looked up in that viewer's id map.
            MNUViewer SrcNodeViewer = (MNUViewer)SrcTree.Parent;
            MNUNode SrcFlyoutNode = (MNUNode)SrcNodeViewer.MapIdToNode[SrcFlyoutId];
            MNUNode NewFlyoutNode = new MNUNode(SrcFlyoutNode);
            NewFlyoutNode.SetParent(ToolbarRootNode.id);
            // Copied flyouts always go to the end of the toolbar root, unlike AddNode, which
            // inserts at index 0.
            ToolbarRootNode.Nodes.Add(NewFlyoutNode);

            // The flyout is registered before its children are copied. A nested reference back to
            // it then finds the entry and is not copied again.
            MapIdToNode.Add(NewFlyoutNode.id, NewFlyoutNode);

            // Now add the entire hierarchy below the new node:
            for (int ix = SrcFlyoutNode.Nodes.Count - 1; ix >= 0; ix--)
            {
                AddNode((MNUNode)SrcFlyoutNode.Nodes[ix], NewFlyoutNode);
            }
        }

        /// <summary>
        /// Copies SrcNode from its own viewer into this file through the native CopyInto, using the
        /// selected node as the drop target. The tree itself is not changed here.
        /// </summary>
        public void CopyInto(MNUNode SrcNode)
        {
            MNUNode TargetNode = (MNUNode)Tree.SelectedNode;

            AjaxEpStatus eNewType = AjaxEpStatus.eEpChanged;
            int TargetParentId = 0;
            AjaxEpDataType DataType = AjaxEpDataType.eEpUnknownSection;
            // This redirect applies to flyouts whose parent is not the toolbar root.
            if (TargetNode.type == AjaxEpStatus.eEpMenuLeaf
                || TargetNode.type == AjaxEpStatus.eEpToolbarItem
                || TargetNode.type == AjaxEpStatus.eEpAccelerator
                || (TargetNode.type == AjaxEpStatus.eEpToolbarFlyout && TargetNode.parent_id != ToolbarRootNode.id))
            {
                // Leaf targets (menu items, toolbar buttons, flyouts on a toolbar, shortcut keys)
                // drop into their containing node instead.
                TargetNode = (MNUNode)TargetNode.Parent;
            }
            // Section roots give parent id 0 (top level of that section), while popups, toolbars
            // and flyouts pass their own id as the new parent. Any other target type keeps
            // eEpUnknownSection as its data type.
            switch(TargetNode.type)
            {
                case AjaxEpStatus.eEpRootAccelerator:
                    eNewType = AjaxEpStatus.eEpChangedAccelerator;
                    TargetParentId = 0;
                    DataType = AjaxEpDataType.eEpAcceleratorSection;
                    break;
                case AjaxEpStatus.eEpMenuFile:
                    eNewType = AjaxEpStatus.eEpChangedMenuFile;
                    TargetParentId = 0;
                    DataType = AjaxEpDataType.eEpMenuSection;
                    break;
                case AjaxEpStatus.eEpRootToolbar:
                    eNewType = AjaxEpStatus.eEpChangedToolbar;
                    TargetParentId = 0;
                    DataType = AjaxEpDataType.eEpToolbarSection;
                    break;
                case AjaxEpStatus.eEpRootPopup:
                case AjaxEpStatus.eEpPopup:
                    eNewType = AjaxEpStatus.eEpChangedPopup;
                    TargetParentId = TargetNode.id;
                    DataType = AjaxEpDataType.eEpMenuSection;
                    break;
                case AjaxEpStatus.eEpToolbar:
                case AjaxEpStatus.eEpToolbarFlyout:
                    eNewType = AjaxEpStatus.eEpChangedToolbar;
                    TargetParentId = TargetNode.id;
                    DataType = AjaxEpDataType.eEpToolbarSection;
                    break;
                default:
                    eNewType = AjaxEpStatus.eEpChanged;
                    TargetParentId = TargetNode.id;
                    break;
            }
            // The source data comes from the viewer that owns the dragged node, so copies can
            // cross between two viewers.
            MNUViewer SrcNodeViewer = (MNUViewer)SrcNode.TreeView.Parent;
            IAjaxEnvSource srcdata = SrcNodeViewer.getDataFile(DataType);
            menuSink.getDataFile(DataType).CopyInto(srcdata, SrcNode.id, TargetParentId, eNewType);

            SetChanged(true);
        }

        private void Tree_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Drag coordinates are in screen space and must be converted to client coordinates
            // before hit-testing. The hit node is selected because CopyInto reads
            // Tree.SelectedNode.
            Tree.SelectedNode = Tree.GetNodeAt(Tree.PointToClient(new Point(e.X, e.Y)));
            CopyInto((MNUNode)e.Data.GetData(typeof(MNUNode)));
        }

        // Returns true iff copy is allowed to get expected results.
        // Confirm compatible node types are being dragged.
        public bool IsCompatible(MNUNode SrcNode, MNUNode TargetNode)
        {
            // Nothing may be dropped until a target file name is set.
            if (this.FileName == null || this.FileName.Length < 1)
            {
                return false;
            }
            if (TargetNode == null || SrcNode == null)
            {
                return false;
            }
            if (TargetNode.type == AjaxEpStatus.eEpRootFile)
            { // Cannot drop on file node.
                return false;
            }
            // Leaf targets and flyouts with a positive flyout_id are judged by their parent, found
            // through the id map.
            if (TargetNode.type == AjaxEpStatus.eEpMenuLeaf
                || TargetNode.type == AjaxEpStatus.eEpToolbarItem
                || TargetNode.type == AjaxEpStatus.eEpAccelerator
                || (TargetNode.type == AjaxEpStatus.eEpToolbarFlyout && TargetNode.flyout_id > 0))
            {
                 TargetNode = (MNUNode)MapIdToNode[TargetNode.parent_id];
            }
            switch(SrcNode.type)
            {
                // A root popup may go under a root popup, a popup or the menu-file node; a plain
                // popup or menu leaf only under a popup or root popup.
                case AjaxEpStatus.eEpRootPopup:
                    return (TargetNode.type == AjaxEpStatus.eEpRootPopup
                        || TargetNode.type == AjaxEpStatus.eEpPopup
                        || TargetNode.type == AjaxEpStatus.eEpMenuFile);
                case AjaxEpStatus.eEpPopup:
                    return (TargetNode.type == AjaxEpStatus.eEpRootPopup
                        || TargetNode.type == AjaxEpStatus.eEpPopup);
                case AjaxEpStatus.eEpMenuLeaf:
                    return (TargetNode.type == AjaxEpStatus.eEpPopup
                        || TargetNode.type == AjaxEpStatus.eEpRootPopup);
                case AjaxEpStatus.eEpToolbar:
                    return (TargetNode.type == AjaxEpStatus.eEpRootToolbar);
                case AjaxEpStatus.eEpToolbarItem:
                    return (TargetNode.type == AjaxEpStatus.eEpToolbar
                        || TargetNode.type == AjaxEpStatus.eEpToolbarFlyout);
                case AjaxEpStatus.eEpToolbarFlyout:
                    // A flyout is rejected if the target already holds it, holds a reference to
                    // the same flyout, or holds a reference to the dragged flyout's id.
                    foreach (MNUNode child in TargetNode.Nodes)
                    {
                        if (SrcNode.id == child.id
                            || SrcNode.flyout_id == child.id
                            || SrcNode.id == child.flyout_id)
                            return false;
                    }
                    // A flyout sitting directly under the toolbar root may go on a toolbar, the
                    // toolbar root or another flyout. A flyout nested in a toolbar may go only on
                    // a toolbar.
                    if (SrcNode.parent_id == ToolbarRootNode.id) // Toolbar or floating flyout
                    {
                        return (TargetNode.type == AjaxEpStatus.eEpToolbar
                            || TargetNode.type == AjaxEpStatus.eEpRootToolbar
                            || TargetNode.type == AjaxEpStatus.eEpToolbarFlyout);
                    }
                    else
                    {
                        return (TargetNode.type == AjaxEpStatus.eEpToolbar);
                    }
                case AjaxEpStatus.eEpAccelerator:
                    return (TargetNode.type == AjaxEpStatus.eEpRootAccelerator);
            }
            // Source types without a case, such as eEpRootFile or eEpAlias, are never droppable.
            return false;
        }

        private void Tree_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The effect is reset on every event, so it shows Copy only while the pointer is over
            // a compatible node. Such a node is also expanded so deeper drop targets become
            // visible.
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(typeof(MNUNode)))
            {
                MNUNode SrcNode = (MNUNode)e.Data.GetData(typeof(MNUNode));
                MNUNode TargetNode = (MNUNode)Tree.GetNodeAt(Tree.PointToClient(new Point(e.X, e.Y)));
                if (IsCompatible(SrcNode, TargetNode))
                {
                    e.Effect = DragDropEffects.Copy;
                    TargetNode.Expand();
                }
            }
        }

        private void Tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null Label means the edit ended without a new label, and nothing is done.
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    // Labels containing '@', '.', ',' or '!' are refused with a message, and the
                    // editor reopens.
                    if (e.Label.IndexOfAny(new char[] {'@', '.', ',', '!'}) == -1)
                    {
                        MNUNode SelectedNode = (MNUNode)Tree.SelectedNode;
                        int Id = 0;
                        AjaxEpDataType SectionType = AjaxEpDataType.eEpUnknownSection;
                        // Only menu and toolbar node kinds map to a section. Any other kind leaves
                        // eEpUnknownSection, and the edit is cancelled.
                        switch(SelectedNode.type)
                        {
                            case AjaxEpStatus.eEpRootPopup:
                            case AjaxEpStatus.eEpPopup:
                            case AjaxEpStatus.eEpMenuLeaf:

                                Id = SelectedNode.id;
                                SectionType = AjaxEpDataType.eEpMenuSection;
                                break;
                            case AjaxEpStatus.eEpToolbar:
                            case AjaxEpStatus.eEpToolbarItem:
                            case AjaxEpStatus.eEpToolbarFlyout:
                            case AjaxEpStatus.eEpToolbarControl:
                                Id = SelectedNode.id;
                                SectionType = AjaxEpDataType.eEpToolbarSection;
                                break;
                        }
                        if (SectionType == AjaxEpDataType.eEpUnknownSection)
                        {
                            e.CancelEdit = true;
                        }
                        else
                        {
                            // The label is committed in the tree before the native Rename receives
                            // the new text and the node's id.
                            e.Node.EndEdit(false);
                            menuSink.getDataFile(SectionType).Rename(menuSink.getDataFile(SectionType), e.Label, Id);
                            SetChanged(true);
                        }
                    }
                    else
                    {
                        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TargetMNUViewer));
                        System.String strMessage= resources.GetString("InvalidNodeLabelMsg");
                        System.String strTitle = resources.GetString("NodeLabelEdit");
                        e.CancelEdit = true;
                        MessageBox.Show(strMessage, strTitle);
                        e.Node.BeginEdit();
                    }

                }
                else
                {
                    // The edit is cancelled before the message box shows so the old text stays,
                    // then the editor reopens for another try.
                    e.CancelEdit = true;
                    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TargetMNUViewer));
                    System.String strMessage = resources.GetString("InvalidBlankNodeLabelMsg");
                    System.String strTitle = resources.GetString("NodeLabelEdit");
                    MessageBox.Show(strMessage, strTitle);
                    e.Node.BeginEdit();
                }
                Tree.LabelEdit = false;
            }            
        }

   }
}

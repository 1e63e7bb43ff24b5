/*
 * Runs a two-pane menu editor: the left viewer (SrcMNU) holds a source menu file and the right
 * viewer (TargetMNU) holds the target file that the user edits. On load, the form looks for the
 * current user's installed product in the registry and opens its custom menu file as the target.
 * Toolbar buttons and menu items copy the selected source node into the target and move, remove or
 * save target nodes, all by delegating to TargetMNU. After each toolbar action, UpdateEnabled
 * recomputes which commands apply to the current selections. Unsaved target changes trigger a
 * Yes/No/Cancel prompt before another target is opened or the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Globalization;

namespace Autodesk.AutoCAD.Migrate
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Entry point. Before the form exists, it scans the arguments for a "/c" switch, matched
		/// case-insensitively, and uses the argument after it as the UI culture name.
		/// </summary>
		[STAThread]
		static void Main(string[] args) 
		{     		
			// If there are any commandline parameters, see if one of them
			// is the culture switch.
			if(args.Length > 0)
			{
				for(int i = 0; i < args.Length; i++)
				{
					// The i + 1 bound skips a "/c" that is the last argument. Only the first
					// usable switch counts because of the break.
					if(args[i].ToLower().Equals("/c") && i + 1 < args.Length)
					{	// we found the commandline switch, strip off the
						// next parameter, it will be the culture switch.
						String newLang = args[i+1];

						// Assign the new language to the CurrentUICulture.
						Thread.CurrentThread.CurrentUICulture = 
							new CultureInfo(newLang, true);
						// The culture has to be set before MainForm is built, because
						// ResourceManager reads every text and layout value in InitializeComponent
						// for CurrentUICulture. An unknown culture name makes the CultureInfo
						// constructor throw at this point.
						break;
					}
				}
			}
			// Blocks on the message loop until the form closes, so OnClosing's save prompt is the
			// last chance to keep edits.
			Application.Run(new MainForm());
		}
		private System.Windows.Forms.MainMenu MainMenu;
		private System.Windows.Forms.MenuItem FileMenu;
		private System.Windows.Forms.MenuItem HelpMenu;
		private System.Windows.Forms.ToolBar MainToolBar;
		private System.Windows.Forms.ImageList MainImageList;
		private System.Windows.Forms.ContextMenu OpenFilePullDownMenu;
		private System.Windows.Forms.MenuItem OpenSourceMenuBtn;
		private System.Windows.Forms.MenuItem OpenTargetMenuBtn;
		private System.Windows.Forms.ToolBarButton OpenToolbarButton;
		private System.Windows.Forms.ToolBarButton SaveToolBarButton;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton CopyToTargetToolBarButton;
		private System.Windows.Forms.ToolBarButton DeleteToolBarButton;
		private System.Windows.Forms.ToolBarButton MoveUpToolBarButton;
		private System.Windows.Forms.ToolBarButton MoveDownToolBarButton;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton HelpToolBarButton;
		private System.Windows.Forms.GroupBox MainGroupBox;
		private System.Windows.Forms.Label SrcMenuPathLabel;
		private System.Windows.Forms.Label TargetMenuPathLabel;
		private PathLabel SrcMenuPath;
		private PathLabel TargetMenuPath;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.OpenFileDialog OpenMenuFileDialog;
		private System.Windows.Forms.SaveFileDialog SaveMenuFileDialog;
		/// <summary>
		/// Only TargetMNU is edited, saved and tracked through Changed. SrcMNU only supplies the
		/// selected node that CopyInto copies.
		/// </summary>
		private SrcMNUViewer SrcMNU;
		private TargetMNUViewer TargetMNU;
		private System.Windows.Forms.MenuItem OpenSourceMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem EditMenu;
		private System.Windows.Forms.MenuItem OpenTargetMenuItem;
		private System.Windows.Forms.MenuItem SaveMenuItem;
		private System.Windows.Forms.MenuItem SaveAsMenuItem;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem ExitMenuItem;
		private System.Windows.Forms.MenuItem CopyToTargetMenuItem;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem MoveUpMenuItem;
		private System.Windows.Forms.MenuItem MoveDownMenuItem;
		private System.Windows.Forms.MenuItem RemoveMenuItem;
		private System.Windows.Forms.MenuItem HelpMenuItem;
		private System.Windows.Forms.MenuItem HelpAboutMenuItem;
		private System.Windows.Forms.Splitter MainSplitter;
		private System.ComponentModel.IContainer components;
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.MainMenu = new System.Windows.Forms.MainMenu();
			this.FileMenu = new System.Windows.Forms.MenuItem();
			this.OpenSourceMenuItem = new System.Windows.Forms.MenuItem();
			this.OpenTargetMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.SaveMenuItem = new System.Windows.Forms.MenuItem();
			this.SaveAsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.ExitMenuItem = new System.Windows.Forms.MenuItem();
			this.EditMenu = new System.Windows.Forms.MenuItem();
			this.CopyToTargetMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.MoveUpMenuItem = new System.Windows.Forms.MenuItem();
			this.MoveDownMenuItem = new System.Windows.Forms.MenuItem();
			this.RemoveMenuItem = new System.Windows.Forms.MenuItem();
			this.HelpMenu = new System.Windows.Forms.MenuItem();
			this.HelpMenuItem = new System.Windows.Forms.MenuItem();
			this.HelpAboutMenuItem = new System.Windows.Forms.MenuItem();
			this.MainToolBar = new System.Windows.Forms.ToolBar();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.OpenToolbarButton = new System.Windows.Forms.ToolBarButton();
			this.OpenFilePullDownMenu = new System.Windows.Forms.ContextMenu();
			this.OpenSourceMenuBtn = new System.Windows.Forms.MenuItem();
			this.OpenTargetMenuBtn = new System.Windows.Forms.MenuItem();
			this.SaveToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.CopyToTargetToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.DeleteToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.MoveUpToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.MoveDownToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.HelpToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.MainImageList = new System.Windows.Forms.ImageList(this.components);
			this.OpenMenuFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SaveMenuFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.MainGroupBox = new System.Windows.Forms.GroupBox();
			this.SrcMenuPath = new PathLabel();
			this.SrcMenuPathLabel = new System.Windows.Forms.Label();
			this.TargetMenuPathLabel = new System.Windows.Forms.Label();
			this.TargetMenuPath = new PathLabel();
			this.SrcMNU = new SrcMNUViewer();
			this.MainSplitter = new System.Windows.Forms.Splitter();
			this.TargetMNU = new TargetMNUViewer();
			this.MainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainMenu
			// 
			this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.FileMenu,
																					 this.EditMenu,
																					 this.HelpMenu});
			this.MainMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MainMenu.RightToLeft")));
			// 
			// FileMenu
			// 
			this.FileMenu.Enabled = ((bool)(resources.GetObject("FileMenu.Enabled")));
			this.FileMenu.Index = 0;
			this.FileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.OpenSourceMenuItem,
																					 this.OpenTargetMenuItem,
																					 this.menuItem2,
																					 this.SaveMenuItem,
																					 this.SaveAsMenuItem,
																					 this.menuItem5,
																					 this.ExitMenuItem});
			this.FileMenu.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("FileMenu.Shortcut")));
			this.FileMenu.ShowShortcut = ((bool)(resources.GetObject("FileMenu.ShowShortcut")));
			this.FileMenu.Text = resources.GetString("FileMenu.Text");
			this.FileMenu.Visible = ((bool)(resources.GetObject("FileMenu.Visible")));
			// 
			// OpenSourceMenuItem
			// 
			this.OpenSourceMenuItem.Enabled = ((bool)(resources.GetObject("OpenSourceMenuItem.Enabled")));
			this.OpenSourceMenuItem.Index = 0;
			this.OpenSourceMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("OpenSourceMenuItem.Shortcut")));
			this.OpenSourceMenuItem.ShowShortcut = ((bool)(resources.GetObject("OpenSourceMenuItem.ShowShortcut")));
			this.OpenSourceMenuItem.Text = resources.GetString("OpenSourceMenuItem.Text");
			this.OpenSourceMenuItem.Visible = ((bool)(resources.GetObject("OpenSourceMenuItem.Visible")));
			this.OpenSourceMenuItem.Click += new System.EventHandler(this.OpenSourceMenuItem_Click);
			// 
			// OpenTargetMenuItem
			// 
			this.OpenTargetMenuItem.Enabled = ((bool)(resources.GetObject("OpenTargetMenuItem.Enabled")));
			this.OpenTargetMenuItem.Index = 1;
			this.OpenTargetMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("OpenTargetMenuItem.Shortcut")));
			this.OpenTargetMenuItem.ShowShortcut = ((bool)(resources.GetObject("OpenTargetMenuItem.ShowShortcut")));
			this.OpenTargetMenuItem.Text = resources.GetString("OpenTargetMenuItem.Text");
			this.OpenTargetMenuItem.Visible = ((bool)(resources.GetObject("OpenTargetMenuItem.Visible")));
			this.OpenTargetMenuItem.Click += new System.EventHandler(this.OpenTargetMenuItem_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
			this.menuItem2.Index = 2;
			this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
			this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
			this.menuItem2.Text = resources.GetString("menuItem2.Text");
			this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
			// 
			// SaveMenuItem
			// 
			this.SaveMenuItem.Enabled = ((bool)(resources.GetObject("SaveMenuItem.Enabled")));
			this.SaveMenuItem.Index = 3;
			this.SaveMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("SaveMenuItem.Shortcut")));
			this.SaveMenuItem.ShowShortcut = ((bool)(resources.GetObject("SaveMenuItem.ShowShortcut")));
			this.SaveMenuItem.Text = resources.GetString("SaveMenuItem.Text");
			this.SaveMenuItem.Visible = ((bool)(resources.GetObject("SaveMenuItem.Visible")));
			this.SaveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
			// 
			// SaveAsMenuItem
			// 
			this.SaveAsMenuItem.Enabled = ((bool)(resources.GetObject("SaveAsMenuItem.Enabled")));
			this.SaveAsMenuItem.Index = 4;
			this.SaveAsMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("SaveAsMenuItem.Shortcut")));
			this.SaveAsMenuItem.ShowShortcut = ((bool)(resources.GetObject("SaveAsMenuItem.ShowShortcut")));
			this.SaveAsMenuItem.Text = resources.GetString("SaveAsMenuItem.Text");
			this.SaveAsMenuItem.Visible = ((bool)(resources.GetObject("SaveAsMenuItem.Visible")));
			this.SaveAsMenuItem.Click += new System.EventHandler(this.SaveAsMenuItem_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Enabled = ((bool)(resources.GetObject("menuItem5.Enabled")));
			this.menuItem5.Index = 5;
			this.menuItem5.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem5.Shortcut")));
			this.menuItem5.ShowShortcut = ((bool)(resources.GetObject("menuItem5.ShowShortcut")));
			this.menuItem5.Text = resources.GetString("menuItem5.Text");
			this.menuItem5.Visible = ((bool)(resources.GetObject("menuItem5.Visible")));
			// 
			// ExitMenuItem
			// 
			this.ExitMenuItem.Enabled = ((bool)(resources.GetObject("ExitMenuItem.Enabled")));
			this.ExitMenuItem.Index = 6;
			this.ExitMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("ExitMenuItem.Shortcut")));
			this.ExitMenuItem.ShowShortcut = ((bool)(resources.GetObject("ExitMenuItem.ShowShortcut")));
			this.ExitMenuItem.Text = resources.GetString("ExitMenuItem.Text");
			this.ExitMenuItem.Visible = ((bool)(resources.GetObject("ExitMenuItem.Visible")));
			this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
			// 
			// EditMenu
			// 
			this.EditMenu.Enabled = ((bool)(resources.GetObject("EditMenu.Enabled")));
			this.EditMenu.Index = 1;
			this.EditMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.CopyToTargetMenuItem,
																					 this.menuItem3,
																					 this.MoveUpMenuItem,
																					 this.MoveDownMenuItem,
																					 this.RemoveMenuItem});
			this.EditMenu.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("EditMenu.Shortcut")));
			this.EditMenu.ShowShortcut = ((bool)(resources.GetObject("EditMenu.ShowShortcut")));
			this.EditMenu.Text = resources.GetString("EditMenu.Text");
			this.EditMenu.Visible = ((bool)(resources.GetObject("EditMenu.Visible")));
			// 
			// CopyToTargetMenuItem
			// 
			this.CopyToTargetMenuItem.Enabled = ((bool)(resources.GetObject("CopyToTargetMenuItem.Enabled")));
			this.CopyToTargetMenuItem.Index = 0;
			this.CopyToTargetMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("CopyToTargetMenuItem.Shortcut")));
			this.CopyToTargetMenuItem.ShowShortcut = ((bool)(resources.GetObject("CopyToTargetMenuItem.ShowShortcut")));
			this.CopyToTargetMenuItem.Text = resources.GetString("CopyToTargetMenuItem.Text");
			this.CopyToTargetMenuItem.Visible = ((bool)(resources.GetObject("CopyToTargetMenuItem.Visible")));
			this.CopyToTargetMenuItem.Click += new System.EventHandler(this.CopyToTargetMenuItem_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
			this.menuItem3.Index = 1;
			this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
			this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
			this.menuItem3.Text = resources.GetString("menuItem3.Text");
			this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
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
			// RemoveMenuItem
			// 
			this.RemoveMenuItem.Enabled = ((bool)(resources.GetObject("RemoveMenuItem.Enabled")));
			this.RemoveMenuItem.Index = 4;
			this.RemoveMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("RemoveMenuItem.Shortcut")));
			this.RemoveMenuItem.ShowShortcut = ((bool)(resources.GetObject("RemoveMenuItem.ShowShortcut")));
			this.RemoveMenuItem.Text = resources.GetString("RemoveMenuItem.Text");
			this.RemoveMenuItem.Visible = ((bool)(resources.GetObject("RemoveMenuItem.Visible")));
			this.RemoveMenuItem.Click += new System.EventHandler(this.RemoveMenuItem_Click);
			// 
			// HelpMenu
			// 
			this.HelpMenu.Enabled = ((bool)(resources.GetObject("HelpMenu.Enabled")));
			this.HelpMenu.Index = 2;
			this.HelpMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.HelpMenuItem,
																					 this.HelpAboutMenuItem});
			this.HelpMenu.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("HelpMenu.Shortcut")));
			this.HelpMenu.ShowShortcut = ((bool)(resources.GetObject("HelpMenu.ShowShortcut")));
			this.HelpMenu.Text = resources.GetString("HelpMenu.Text");
			this.HelpMenu.Visible = ((bool)(resources.GetObject("HelpMenu.Visible")));
			// 
			// HelpMenuItem
			// 
			this.HelpMenuItem.Enabled = ((bool)(resources.GetObject("HelpMenuItem.Enabled")));
			this.HelpMenuItem.Index = 0;
			this.HelpMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("HelpMenuItem.Shortcut")));
			this.HelpMenuItem.ShowShortcut = ((bool)(resources.GetObject("HelpMenuItem.ShowShortcut")));
			this.HelpMenuItem.Text = resources.GetString("HelpMenuItem.Text");
			this.HelpMenuItem.Visible = ((bool)(resources.GetObject("HelpMenuItem.Visible")));
			this.HelpMenuItem.Click += new System.EventHandler(this.HelpMenuItem_Click);
			// 
			// HelpAboutMenuItem
			// 
			this.HelpAboutMenuItem.Enabled = ((bool)(resources.GetObject("HelpAboutMenuItem.Enabled")));
			this.HelpAboutMenuItem.Index = 1;
			this.HelpAboutMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("HelpAboutMenuItem.Shortcut")));
			this.HelpAboutMenuItem.ShowShortcut = ((bool)(resources.GetObject("HelpAboutMenuItem.ShowShortcut")));
			this.HelpAboutMenuItem.Text = resources.GetString("HelpAboutMenuItem.Text");
			this.HelpAboutMenuItem.Visible = ((bool)(resources.GetObject("HelpAboutMenuItem.Visible")));
			this.HelpAboutMenuItem.Click += new System.EventHandler(this.HelpAboutMenuItem_Click);
			// 
			// MainToolBar
			// 
			this.MainToolBar.AccessibleDescription = ((string)(resources.GetObject("MainToolBar.AccessibleDescription")));
			this.MainToolBar.AccessibleName = ((string)(resources.GetObject("MainToolBar.AccessibleName")));
			this.MainToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MainToolBar.Anchor")));
			this.MainToolBar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("MainToolBar.Appearance")));
			this.MainToolBar.AutoSize = ((bool)(resources.GetObject("MainToolBar.AutoSize")));
			this.MainToolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MainToolBar.BackgroundImage")));
			this.MainToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							this.toolBarButton3,
																							this.OpenToolbarButton,
																							this.SaveToolBarButton,
																							this.toolBarButton1,
																							this.CopyToTargetToolBarButton,
																							this.DeleteToolBarButton,
																							this.MoveUpToolBarButton,
																							this.MoveDownToolBarButton,
																							this.toolBarButton2,
																							this.HelpToolBarButton});
			this.MainToolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("MainToolBar.ButtonSize")));
			this.MainToolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MainToolBar.Dock")));
			this.MainToolBar.DropDownArrows = ((bool)(resources.GetObject("MainToolBar.DropDownArrows")));
			this.MainToolBar.Enabled = ((bool)(resources.GetObject("MainToolBar.Enabled")));
			this.MainToolBar.Font = ((System.Drawing.Font)(resources.GetObject("MainToolBar.Font")));
			this.MainToolBar.ImageList = this.MainImageList;
			this.MainToolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MainToolBar.ImeMode")));
			this.MainToolBar.Location = ((System.Drawing.Point)(resources.GetObject("MainToolBar.Location")));
			this.MainToolBar.Name = "MainToolBar";
			this.MainToolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MainToolBar.RightToLeft")));
			this.MainToolBar.ShowToolTips = ((bool)(resources.GetObject("MainToolBar.ShowToolTips")));
			this.MainToolBar.Size = ((System.Drawing.Size)(resources.GetObject("MainToolBar.Size")));
			this.MainToolBar.TabIndex = ((int)(resources.GetObject("MainToolBar.TabIndex")));
			this.MainToolBar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("MainToolBar.TextAlign")));
			this.MainToolBar.Visible = ((bool)(resources.GetObject("MainToolBar.Visible")));
			this.MainToolBar.Wrappable = ((bool)(resources.GetObject("MainToolBar.Wrappable")));
			this.MainToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.MainToolBar_ButtonClick);
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Enabled = ((bool)(resources.GetObject("toolBarButton3.Enabled")));
			this.toolBarButton3.ImageIndex = ((int)(resources.GetObject("toolBarButton3.ImageIndex")));
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton3.Text = resources.GetString("toolBarButton3.Text");
			this.toolBarButton3.ToolTipText = resources.GetString("toolBarButton3.ToolTipText");
			this.toolBarButton3.Visible = ((bool)(resources.GetObject("toolBarButton3.Visible")));
			// 
			// OpenToolbarButton
			// 
			this.OpenToolbarButton.DropDownMenu = this.OpenFilePullDownMenu;
			this.OpenToolbarButton.Enabled = ((bool)(resources.GetObject("OpenToolbarButton.Enabled")));
			this.OpenToolbarButton.ImageIndex = ((int)(resources.GetObject("OpenToolbarButton.ImageIndex")));
			this.OpenToolbarButton.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.OpenToolbarButton.Text = resources.GetString("OpenToolbarButton.Text");
			this.OpenToolbarButton.ToolTipText = resources.GetString("OpenToolbarButton.ToolTipText");
			this.OpenToolbarButton.Visible = ((bool)(resources.GetObject("OpenToolbarButton.Visible")));
			// 
			// OpenFilePullDownMenu
			// 
			this.OpenFilePullDownMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.OpenSourceMenuBtn,
																								 this.OpenTargetMenuBtn});
			this.OpenFilePullDownMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OpenFilePullDownMenu.RightToLeft")));
			// 
			// OpenSourceMenuBtn
			// 
			this.OpenSourceMenuBtn.Enabled = ((bool)(resources.GetObject("OpenSourceMenuBtn.Enabled")));
			this.OpenSourceMenuBtn.Index = 0;
			this.OpenSourceMenuBtn.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("OpenSourceMenuBtn.Shortcut")));
			this.OpenSourceMenuBtn.ShowShortcut = ((bool)(resources.GetObject("OpenSourceMenuBtn.ShowShortcut")));
			this.OpenSourceMenuBtn.Text = resources.GetString("OpenSourceMenuBtn.Text");
			this.OpenSourceMenuBtn.Visible = ((bool)(resources.GetObject("OpenSourceMenuBtn.Visible")));
			this.OpenSourceMenuBtn.Click += new System.EventHandler(this.OpenSourceMenuItem_Click);
			// 
			// OpenTargetMenuBtn
			// 
			this.OpenTargetMenuBtn.Enabled = ((bool)(resources.GetObject("OpenTargetMenuBtn.Enabled")));
			this.OpenTargetMenuBtn.Index = 1;
			this.OpenTargetMenuBtn.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("OpenTargetMenuBtn.Shortcut")));
			this.OpenTargetMenuBtn.ShowShortcut = ((bool)(resources.GetObject("OpenTargetMenuBtn.ShowShortcut")));
			this.OpenTargetMenuBtn.Text = resources.GetString("OpenTargetMenuBtn.Text");
			this.OpenTargetMenuBtn.Visible = ((bool)(resources.GetObject("OpenTargetMenuBtn.Visible")));
			this.OpenTargetMenuBtn.Click += new System.EventHandler(this.OpenTargetMenuItem_Click);
			// 
			// SaveToolBarButton
			// 
			this.SaveToolBarButton.Enabled = ((bool)(resources.GetObject("SaveToolBarButton.Enabled")));
			this.SaveToolBarButton.ImageIndex = ((int)(resources.GetObject("SaveToolBarButton.ImageIndex")));
			this.SaveToolBarButton.Text = resources.GetString("SaveToolBarButton.Text");
			this.SaveToolBarButton.ToolTipText = resources.GetString("SaveToolBarButton.ToolTipText");
			this.SaveToolBarButton.Visible = ((bool)(resources.GetObject("SaveToolBarButton.Visible")));
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Enabled = ((bool)(resources.GetObject("toolBarButton1.Enabled")));
			this.toolBarButton1.ImageIndex = ((int)(resources.GetObject("toolBarButton1.ImageIndex")));
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton1.Text = resources.GetString("toolBarButton1.Text");
			this.toolBarButton1.ToolTipText = resources.GetString("toolBarButton1.ToolTipText");
			this.toolBarButton1.Visible = ((bool)(resources.GetObject("toolBarButton1.Visible")));
			// 
			// CopyToTargetToolBarButton
			// 
			this.CopyToTargetToolBarButton.Enabled = ((bool)(resources.GetObject("CopyToTargetToolBarButton.Enabled")));
			this.CopyToTargetToolBarButton.ImageIndex = ((int)(resources.GetObject("CopyToTargetToolBarButton.ImageIndex")));
			this.CopyToTargetToolBarButton.Text = resources.GetString("CopyToTargetToolBarButton.Text");
			this.CopyToTargetToolBarButton.ToolTipText = resources.GetString("CopyToTargetToolBarButton.ToolTipText");
			this.CopyToTargetToolBarButton.Visible = ((bool)(resources.GetObject("CopyToTargetToolBarButton.Visible")));
			// 
			// DeleteToolBarButton
			// 
			this.DeleteToolBarButton.Enabled = ((bool)(resources.GetObject("DeleteToolBarButton.Enabled")));
			this.DeleteToolBarButton.ImageIndex = ((int)(resources.GetObject("DeleteToolBarButton.ImageIndex")));
			this.DeleteToolBarButton.Text = resources.GetString("DeleteToolBarButton.Text");
			this.DeleteToolBarButton.ToolTipText = resources.GetString("DeleteToolBarButton.ToolTipText");
			this.DeleteToolBarButton.Visible = ((bool)(resources.GetObject("DeleteToolBarButton.Visible")));
			// 
			// MoveUpToolBarButton
			// 
			this.MoveUpToolBarButton.Enabled = ((bool)(resources.GetObject("MoveUpToolBarButton.Enabled")));
			this.MoveUpToolBarButton.ImageIndex = ((int)(resources.GetObject("MoveUpToolBarButton.ImageIndex")));
			this.MoveUpToolBarButton.Text = resources.GetString("MoveUpToolBarButton.Text");
			this.MoveUpToolBarButton.ToolTipText = resources.GetString("MoveUpToolBarButton.ToolTipText");
			this.MoveUpToolBarButton.Visible = ((bool)(resources.GetObject("MoveUpToolBarButton.Visible")));
			// 
			// MoveDownToolBarButton
			// 
			this.MoveDownToolBarButton.Enabled = ((bool)(resources.GetObject("MoveDownToolBarButton.Enabled")));
			this.MoveDownToolBarButton.ImageIndex = ((int)(resources.GetObject("MoveDownToolBarButton.ImageIndex")));
			this.MoveDownToolBarButton.Text = resources.GetString("MoveDownToolBarButton.Text");
			this.MoveDownToolBarButton.ToolTipText = resources.GetString("MoveDownToolBarButton.ToolTipText");
			this.MoveDownToolBarButton.Visible = ((bool)(resources.GetObject("MoveDownToolBarButton.Visible")));
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Enabled = ((bool)(resources.GetObject("toolBarButton2.Enabled")));
			this.toolBarButton2.ImageIndex = ((int)(resources.GetObject("toolBarButton2.ImageIndex")));
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton2.Text = resources.GetString("toolBarButton2.Text");
			this.toolBarButton2.ToolTipText = resources.GetString("toolBarButton2.ToolTipText");
			this.toolBarButton2.Visible = ((bool)(resources.GetObject("toolBarButton2.Visible")));
			// 
			// HelpToolBarButton
			// 
			this.HelpToolBarButton.Enabled = ((bool)(resources.GetObject("HelpToolBarButton.Enabled")));
			this.HelpToolBarButton.ImageIndex = ((int)(resources.GetObject("HelpToolBarButton.ImageIndex")));
			this.HelpToolBarButton.Text = resources.GetString("HelpToolBarButton.Text");
			this.HelpToolBarButton.ToolTipText = resources.GetString("HelpToolBarButton.ToolTipText");
			this.HelpToolBarButton.Visible = ((bool)(resources.GetObject("HelpToolBarButton.Visible")));
			// 
			// MainImageList
			// 
			this.MainImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.MainImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("MainImageList.ImageSize")));
			this.MainImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MainImageList.ImageStream")));
			this.MainImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// OpenMenuFileDialog
			// 
			this.OpenMenuFileDialog.Filter = resources.GetString("OpenMenuFileDialog.Filter");
			this.OpenMenuFileDialog.Title = resources.GetString("OpenMenuFileDialog.Title");
			// 
			// SaveMenuFileDialog
			// 
			this.SaveMenuFileDialog.Filter = resources.GetString("SaveMenuFileDialog.Filter");
			this.SaveMenuFileDialog.Title = resources.GetString("SaveMenuFileDialog.Title");
			// 
			// MainGroupBox
			// 
			this.MainGroupBox.AccessibleDescription = ((string)(resources.GetObject("MainGroupBox.AccessibleDescription")));
			this.MainGroupBox.AccessibleName = ((string)(resources.GetObject("MainGroupBox.AccessibleName")));
			this.MainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MainGroupBox.Anchor")));
			this.MainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MainGroupBox.BackgroundImage")));
			this.MainGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.SrcMenuPath,
																					   this.SrcMenuPathLabel,
																					   this.TargetMenuPathLabel,
																					   this.TargetMenuPath});
			this.MainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MainGroupBox.Dock")));
			this.MainGroupBox.Enabled = ((bool)(resources.GetObject("MainGroupBox.Enabled")));
			this.MainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("MainGroupBox.Font")));
			this.MainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MainGroupBox.ImeMode")));
			this.MainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("MainGroupBox.Location")));
			this.MainGroupBox.Name = "MainGroupBox";
			this.MainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MainGroupBox.RightToLeft")));
			this.MainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("MainGroupBox.Size")));
			this.MainGroupBox.TabIndex = ((int)(resources.GetObject("MainGroupBox.TabIndex")));
			this.MainGroupBox.TabStop = false;
			this.MainGroupBox.Text = resources.GetString("MainGroupBox.Text");
			this.MainGroupBox.Visible = ((bool)(resources.GetObject("MainGroupBox.Visible")));
			// 
			// SrcMenuPath
			// 
			this.SrcMenuPath.AccessibleDescription = ((string)(resources.GetObject("SrcMenuPath.AccessibleDescription")));
			this.SrcMenuPath.AccessibleName = ((string)(resources.GetObject("SrcMenuPath.AccessibleName")));
			this.SrcMenuPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SrcMenuPath.Anchor")));
			this.SrcMenuPath.AutoSize = ((bool)(resources.GetObject("SrcMenuPath.AutoSize")));
			this.SrcMenuPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SrcMenuPath.Dock")));
			this.SrcMenuPath.Enabled = ((bool)(resources.GetObject("SrcMenuPath.Enabled")));
			this.SrcMenuPath.Font = ((System.Drawing.Font)(resources.GetObject("SrcMenuPath.Font")));
			this.SrcMenuPath.Image = ((System.Drawing.Image)(resources.GetObject("SrcMenuPath.Image")));
			this.SrcMenuPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SrcMenuPath.ImageAlign")));
			this.SrcMenuPath.ImageIndex = ((int)(resources.GetObject("SrcMenuPath.ImageIndex")));
			this.SrcMenuPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SrcMenuPath.ImeMode")));
			this.SrcMenuPath.Location = ((System.Drawing.Point)(resources.GetObject("SrcMenuPath.Location")));
			this.SrcMenuPath.Name = "SrcMenuPath";
			this.SrcMenuPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SrcMenuPath.RightToLeft")));
			this.SrcMenuPath.Size = ((System.Drawing.Size)(resources.GetObject("SrcMenuPath.Size")));
			this.SrcMenuPath.TabIndex = ((int)(resources.GetObject("SrcMenuPath.TabIndex")));
			this.SrcMenuPath.Text = resources.GetString("SrcMenuPath.Text");
			this.SrcMenuPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SrcMenuPath.TextAlign")));
			this.SrcMenuPath.Visible = ((bool)(resources.GetObject("SrcMenuPath.Visible")));
			// 
			// SrcMenuPathLabel
			// 
			this.SrcMenuPathLabel.AccessibleDescription = ((string)(resources.GetObject("SrcMenuPathLabel.AccessibleDescription")));
			this.SrcMenuPathLabel.AccessibleName = ((string)(resources.GetObject("SrcMenuPathLabel.AccessibleName")));
			this.SrcMenuPathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SrcMenuPathLabel.Anchor")));
			this.SrcMenuPathLabel.AutoSize = ((bool)(resources.GetObject("SrcMenuPathLabel.AutoSize")));
			this.SrcMenuPathLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SrcMenuPathLabel.Dock")));
			this.SrcMenuPathLabel.Enabled = ((bool)(resources.GetObject("SrcMenuPathLabel.Enabled")));
			this.SrcMenuPathLabel.Font = ((System.Drawing.Font)(resources.GetObject("SrcMenuPathLabel.Font")));
			this.SrcMenuPathLabel.Image = ((System.Drawing.Image)(resources.GetObject("SrcMenuPathLabel.Image")));
			this.SrcMenuPathLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SrcMenuPathLabel.ImageAlign")));
			this.SrcMenuPathLabel.ImageIndex = ((int)(resources.GetObject("SrcMenuPathLabel.ImageIndex")));
			this.SrcMenuPathLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SrcMenuPathLabel.ImeMode")));
			this.SrcMenuPathLabel.Location = ((System.Drawing.Point)(resources.GetObject("SrcMenuPathLabel.Location")));
			this.SrcMenuPathLabel.Name = "SrcMenuPathLabel";
			this.SrcMenuPathLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SrcMenuPathLabel.RightToLeft")));
			this.SrcMenuPathLabel.Size = ((System.Drawing.Size)(resources.GetObject("SrcMenuPathLabel.Size")));
			this.SrcMenuPathLabel.TabIndex = ((int)(resources.GetObject("SrcMenuPathLabel.TabIndex")));
			this.SrcMenuPathLabel.Text = resources.GetString("SrcMenuPathLabel.Text");
			this.SrcMenuPathLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SrcMenuPathLabel.TextAlign")));
			this.SrcMenuPathLabel.Visible = ((bool)(resources.GetObject("SrcMenuPathLabel.Visible")));
			// 
			// TargetMenuPathLabel
			// 
			this.TargetMenuPathLabel.AccessibleDescription = ((string)(resources.GetObject("TargetMenuPathLabel.AccessibleDescription")));
			this.TargetMenuPathLabel.AccessibleName = ((string)(resources.GetObject("TargetMenuPathLabel.AccessibleName")));
			this.TargetMenuPathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TargetMenuPathLabel.Anchor")));
			this.TargetMenuPathLabel.AutoSize = ((bool)(resources.GetObject("TargetMenuPathLabel.AutoSize")));
			this.TargetMenuPathLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TargetMenuPathLabel.Dock")));
			this.TargetMenuPathLabel.Enabled = ((bool)(resources.GetObject("TargetMenuPathLabel.Enabled")));
			this.TargetMenuPathLabel.Font = ((System.Drawing.Font)(resources.GetObject("TargetMenuPathLabel.Font")));
			this.TargetMenuPathLabel.Image = ((System.Drawing.Image)(resources.GetObject("TargetMenuPathLabel.Image")));
			this.TargetMenuPathLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TargetMenuPathLabel.ImageAlign")));
			this.TargetMenuPathLabel.ImageIndex = ((int)(resources.GetObject("TargetMenuPathLabel.ImageIndex")));
			this.TargetMenuPathLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TargetMenuPathLabel.ImeMode")));
			this.TargetMenuPathLabel.Location = ((System.Drawing.Point)(resources.GetObject("TargetMenuPathLabel.Location")));
			this.TargetMenuPathLabel.Name = "TargetMenuPathLabel";
			this.TargetMenuPathLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TargetMenuPathLabel.RightToLeft")));
			this.TargetMenuPathLabel.Size = ((System.Drawing.Size)(resources.GetObject("TargetMenuPathLabel.Size")));
			this.TargetMenuPathLabel.TabIndex = ((int)(resources.GetObject("TargetMenuPathLabel.TabIndex")));
			this.TargetMenuPathLabel.Text = resources.GetString("TargetMenuPathLabel.Text");
			this.TargetMenuPathLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TargetMenuPathLabel.TextAlign")));
			this.TargetMenuPathLabel.Visible = ((bool)(resources.GetObject("TargetMenuPathLabel.Visible")));
			// 
			// TargetMenuPath
			// 
			this.TargetMenuPath.AccessibleDescription = ((string)(resources.GetObject("TargetMenuPath.AccessibleDescription")));
			this.TargetMenuPath.AccessibleName = ((string)(resources.GetObject("TargetMenuPath.AccessibleName")));
			this.TargetMenuPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TargetMenuPath.Anchor")));
			this.TargetMenuPath.AutoSize = ((bool)(resources.GetObject("TargetMenuPath.AutoSize")));
			this.TargetMenuPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TargetMenuPath.Dock")));
			this.TargetMenuPath.Enabled = ((bool)(resources.GetObject("TargetMenuPath.Enabled")));
			this.TargetMenuPath.Font = ((System.Drawing.Font)(resources.GetObject("TargetMenuPath.Font")));
			this.TargetMenuPath.Image = ((System.Drawing.Image)(resources.GetObject("TargetMenuPath.Image")));
			this.TargetMenuPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TargetMenuPath.ImageAlign")));
			this.TargetMenuPath.ImageIndex = ((int)(resources.GetObject("TargetMenuPath.ImageIndex")));
			this.TargetMenuPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TargetMenuPath.ImeMode")));
			this.TargetMenuPath.Location = ((System.Drawing.Point)(resources.GetObject("TargetMenuPath.Location")));
			this.TargetMenuPath.Name = "TargetMenuPath";
			this.TargetMenuPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TargetMenuPath.RightToLeft")));
			this.TargetMenuPath.Size = ((System.Drawing.Size)(resources.GetObject("TargetMenuPath.Size")));
			this.TargetMenuPath.TabIndex = ((int)(resources.GetObject("TargetMenuPath.TabIndex")));
			this.TargetMenuPath.Text = resources.GetString("TargetMenuPath.Text");
			this.TargetMenuPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TargetMenuPath.TextAlign")));
			this.TargetMenuPath.Visible = ((bool)(resources.GetObject("TargetMenuPath.Visible")));
			// 
			// SrcMNU
			// 
			this.SrcMNU.AccessibleDescription = ((string)(resources.GetObject("SrcMNU.AccessibleDescription")));
			this.SrcMNU.AccessibleName = ((string)(resources.GetObject("SrcMNU.AccessibleName")));
			this.SrcMNU.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SrcMNU.Anchor")));
			this.SrcMNU.AutoScroll = ((bool)(resources.GetObject("SrcMNU.AutoScroll")));
			this.SrcMNU.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SrcMNU.AutoScrollMargin")));
			this.SrcMNU.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SrcMNU.AutoScrollMinSize")));
			this.SrcMNU.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SrcMNU.BackgroundImage")));
			this.SrcMNU.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SrcMNU.Dock")));
			this.SrcMNU.Enabled = ((bool)(resources.GetObject("SrcMNU.Enabled")));
			this.SrcMNU.Font = ((System.Drawing.Font)(resources.GetObject("SrcMNU.Font")));
			this.SrcMNU.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SrcMNU.ImeMode")));
			this.SrcMNU.Location = ((System.Drawing.Point)(resources.GetObject("SrcMNU.Location")));
			this.SrcMNU.Name = "SrcMNU";
			this.SrcMNU.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SrcMNU.RightToLeft")));
			this.SrcMNU.Size = ((System.Drawing.Size)(resources.GetObject("SrcMNU.Size")));
			this.SrcMNU.TabIndex = ((int)(resources.GetObject("SrcMNU.TabIndex")));
			this.SrcMNU.Visible = ((bool)(resources.GetObject("SrcMNU.Visible")));
			// 
			// MainSplitter
			// 
			this.MainSplitter.AccessibleDescription = ((string)(resources.GetObject("MainSplitter.AccessibleDescription")));
			this.MainSplitter.AccessibleName = ((string)(resources.GetObject("MainSplitter.AccessibleName")));
			this.MainSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MainSplitter.Anchor")));
			this.MainSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MainSplitter.BackgroundImage")));
			this.MainSplitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MainSplitter.Dock")));
			this.MainSplitter.Enabled = ((bool)(resources.GetObject("MainSplitter.Enabled")));
			this.MainSplitter.Font = ((System.Drawing.Font)(resources.GetObject("MainSplitter.Font")));
			this.MainSplitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MainSplitter.ImeMode")));
			this.MainSplitter.Location = ((System.Drawing.Point)(resources.GetObject("MainSplitter.Location")));
			this.MainSplitter.MinExtra = ((int)(resources.GetObject("MainSplitter.MinExtra")));
			this.MainSplitter.MinSize = ((int)(resources.GetObject("MainSplitter.MinSize")));
			this.MainSplitter.Name = "MainSplitter";
			this.MainSplitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MainSplitter.RightToLeft")));
			this.MainSplitter.Size = ((System.Drawing.Size)(resources.GetObject("MainSplitter.Size")));
			this.MainSplitter.TabIndex = ((int)(resources.GetObject("MainSplitter.TabIndex")));
			this.MainSplitter.TabStop = false;
			this.MainSplitter.Visible = ((bool)(resources.GetObject("MainSplitter.Visible")));
			// 
			// TargetMNU
			// 
			this.TargetMNU.AccessibleDescription = ((string)(resources.GetObject("TargetMNU.AccessibleDescription")));
			this.TargetMNU.AccessibleName = ((string)(resources.GetObject("TargetMNU.AccessibleName")));
			this.TargetMNU.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TargetMNU.Anchor")));
			this.TargetMNU.AutoScroll = ((bool)(resources.GetObject("TargetMNU.AutoScroll")));
			this.TargetMNU.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("TargetMNU.AutoScrollMargin")));
			this.TargetMNU.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("TargetMNU.AutoScrollMinSize")));
			this.TargetMNU.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TargetMNU.BackgroundImage")));
			this.TargetMNU.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TargetMNU.Dock")));
			this.TargetMNU.Enabled = ((bool)(resources.GetObject("TargetMNU.Enabled")));
			this.TargetMNU.Font = ((System.Drawing.Font)(resources.GetObject("TargetMNU.Font")));
			this.TargetMNU.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TargetMNU.ImeMode")));
			this.TargetMNU.Location = ((System.Drawing.Point)(resources.GetObject("TargetMNU.Location")));
			this.TargetMNU.Name = "TargetMNU";
			this.TargetMNU.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TargetMNU.RightToLeft")));
			this.TargetMNU.Size = ((System.Drawing.Size)(resources.GetObject("TargetMNU.Size")));
			this.TargetMNU.TabIndex = ((int)(resources.GetObject("TargetMNU.TabIndex")));
			this.TargetMNU.Visible = ((bool)(resources.GetObject("TargetMNU.Visible")));
			// 
			// MainForm
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.TargetMNU,
																		  this.MainSplitter,
																		  this.SrcMNU,
																		  this.MainGroupBox,
																		  this.MainToolBar});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.MainMenu;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "MainForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.MainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Our menu event handlers
        /// <summary>
        /// The registry's CurVer value must equal one of these strings exactly before
        /// FindInstalledProduct trusts the product path. The same strings also name the version
        /// keys that TryHardCodedPaths searches.
        /// </summary>
        public string gsCurrentACADVersion = "R16.1";
        public string gsCurrentLTVersion = "R10";

		/// <summary>
		/// Loads up a filedialog for the user to select a *.mnu file to be loaded into the 
		/// Source MNU treeview
		/// </summary>
		private void GetSourceFile()
		{
			// If the dialog is cancelled, the source viewer and its path label stay unchanged.
			if( OpenMenuFileDialog.ShowDialog() == DialogResult.OK) 
			{
				String srcFile = OpenMenuFileDialog.FileName;
				String fileExt = System.IO.Path.GetExtension(srcFile);
				// If the chosen file has an extension, a file in the same folder with the same
				// base name and a .mns extension is preferred when one exists. For example,
				// choosing C:\m\acad.mnu opens C:\m\acad.mns if that file is there.
				if(fileExt != null && fileExt.Length > 0
					&& fileExt.ToLower() != "mns")
				{
					String dir = System.IO.Path.GetDirectoryName(srcFile);
					String nameNoExt = System.IO.Path.GetFileNameWithoutExtension(srcFile);
					nameNoExt += ".mns";
					String tmpPath = dir + "\\" + nameNoExt;
					if(System.IO.File.Exists(tmpPath))
					{
						srcFile = tmpPath;
					}
				}
				SrcMNU.OpenFile(srcFile);
				SrcMenuPath.Text = srcFile;
				// Nodes[0] must exist after OpenFile, otherwise the indexer throws. Selecting the
				// root gives UpdateEnabled a non-null node to evaluate.
				SrcMNU.Tree.SelectedNode = SrcMNU.Tree.Nodes[0];
			}
		} // GetSourceFile()

		/// <summary>
		/// Loads up a filedialog for the user to select a *.mnu file to be loaded into the 
		/// Target MNU treeview
		/// </summary>
		private void GetTargetFile()
		{
			// Same selection and .mns preference as GetSourceFile, but the result goes to the
			// target viewer and its label.
			if(OpenMenuFileDialog.ShowDialog() == DialogResult.OK) 
			{
				String targetFile = OpenMenuFileDialog.FileName;
				String fileExt = System.IO.Path.GetExtension(targetFile);
				if(fileExt != null && fileExt.Length > 0
					&& fileExt.ToLower() != "mns")
				{
					String dir = System.IO.Path.GetDirectoryName(targetFile);
					String nameNoExt = System.IO.Path.GetFileNameWithoutExtension(targetFile);
					nameNoExt += ".mns";
					String tmpPath = dir + "\\" + nameNoExt;
					if(System.IO.File.Exists(tmpPath))
					{
						targetFile = tmpPath;
					}
				}
				TargetMNU.OpenFile(targetFile);
				TargetMenuPath.Text = targetFile;
				TargetMNU.Tree.SelectedNode = TargetMNU.Tree.Nodes[0];
			}
		} // GetTargetFile()

		/// <summary>
		/// Gets a filename from the user with which to save the contents 
		/// of the Target MNU treeview.
		/// </summary>
		private void SaveTargetFileAs()
		{
			if(SaveMenuFileDialog.ShowDialog() == DialogResult.OK) 
			{
				// The label is updated only after SaveFileAs returns, so it names the file just
				// written. A cancelled dialog leaves the old path in place.
				TargetMNU.SaveFileAs(SaveMenuFileDialog.FileName);
				TargetMenuPath.Text = SaveMenuFileDialog.FileName;
				TargetMNU.Tree.SelectedNode = TargetMNU.Tree.Nodes[0];
			}
		} // SaveTargetFileAs()

        /// <summary>
        /// The source viewer starts with an empty path. The target is whatever FindInstalledProduct
        /// returns, which is "" when nothing is found.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
		{
			String sourcePath = "";
			String targetPath = "";

			//   First thing we want to do is look for the installed product
			// and see if it's a version we are interested in.
			targetPath = FindInstalledProduct();

			SrcMNU.OpenFile(sourcePath);
			SrcMenuPath.Text = sourcePath;
			SrcMNU.Tree.SelectedNode = SrcMNU.Tree.Nodes[0];

			TargetMNU.OpenFile(targetPath);
			TargetMenuPath.Text = targetPath;
			TargetMNU.Tree.SelectedNode = TargetMNU.Tree.Nodes[0];

			// Set the initial position of the splitter.
            MainSplitter.Left = Width/2;

			// Runs once here so the toolbar and menus start out matching the initial root
			// selections.
			UpdateEnabled();
		}

		/// <summary>
		/// Derives every command's enabled state from the two selected nodes, then pushes the same
		/// flags to the toolbar, the target viewer's context menu and the main Edit and File menus.
		/// </summary>
		public void UpdateEnabled()
		{
			bool copy, up, down, rename, delete;

			copy = rename = delete = up = down = false;
			// Save depends only on unsaved changes. Save As needs a non-empty target path, so it
			// stays disabled while no target file is known.
			bool saveM = TargetMNU.Changed;
			bool saveC = (TargetMenuPath.Text.Length > 0);

			//Check Selected Node Source
			MNUNode srcNode = (MNUNode)SrcMNU.Tree.SelectedNode;
			//Check Selected Node Target
			MNUNode targetNode = (MNUNode)TargetMNU.Tree.SelectedNode;
			
			// Copy availability is decided entirely by TargetMNU for the source/target pair, even
			// when either selection is null.
			copy = TargetMNU.IsCompatible(srcNode, targetNode);

			if(targetNode != null)
			{
				if(targetNode.isRoot != true)
				{
					delete = true;
				}
				if(!targetNode.isRoot)
				{
					// Rename applies only to non-root menu or toolbar sections. Delete applies to
					// any non-root node.
					if(targetNode.dataType == AjaxEpDataType.eEpMenuSection 
						|| targetNode.dataType == AjaxEpDataType.eEpToolbarSection)
					{
						rename = true;
					}
				}
				//Check to see if we can move it to the Up
				if(!targetNode.isRoot && targetNode.Index > 0)
				{
					// Example: the first child (Index 0) cannot move up, and the third child
					// (Index 2) can.
					up = true;
				}
				//Check to see if we can move it to the Down
				if(targetNode.Parent != null && targetNode.isRoot != true &&
					(targetNode.Index < (targetNode.Parent.Nodes.Count - 1)))
				{
					// Down needs a following sibling. With 3 children under the parent, Index 2
					// fails the test 2 < 2, so the last node cannot move down.
					down = true;
				}
			}
			// Now - update the state of the buttons.
			CopyToTargetToolBarButton.Enabled = copy;
			SaveToolBarButton.Enabled = saveM;
			MoveUpToolBarButton.Enabled = up;
			MoveDownToolBarButton.Enabled = down;
			DeleteToolBarButton.Enabled = delete;

			//Update the Context Menus also...
			this.TargetMNU.RenameMenuItem.Enabled = rename;
			this.TargetMNU.RemoveMenuItem.Enabled = delete;
			this.TargetMNU.MoveUpMenuItem.Enabled = up;
			this.TargetMNU.MoveDownMenuItem.Enabled = down;
			
			this.CopyToTargetMenuItem.Enabled = copy;
			this.RemoveMenuItem.Enabled = delete;
			this.MoveUpMenuItem.Enabled = up;
			this.MoveDownMenuItem.Enabled = down;
			this.SaveMenuItem.Enabled = saveM;
			this.SaveAsMenuItem.Enabled = saveC;
		}

		#endregion

		#region Our control event handlers
		/// <summary>
		/// Dispatches by comparing button references. Separators, and a click on the Open button
		/// itself rather than its drop-down items, match no branch and only refresh the enabled
		/// states.
		/// </summary>
		private void MainToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(this.CopyToTargetToolBarButton))
			{
				TargetMNU.CopyInto((MNUNode)SrcMNU.Tree.SelectedNode);
			}
			else if(e.Button.Equals(this.MoveUpToolBarButton))
			{
				// Reuses the target viewer's context-menu handlers with null sender and args, so
				// those handlers must not read their parameters.
				TargetMNU.MoveUpMenuItem_Click(null, null);
			}
			else if(e.Button.Equals(this.MoveDownToolBarButton))
			{
				TargetMNU.MoveDownMenuItem_Click(null, null);
			}
			else if(e.Button.Equals(this.DeleteToolBarButton))
			{
				TargetMNU.RemoveMenuItem_Click(null, null);
			}
			else if(e.Button.Equals(this.SaveToolBarButton))
			{
				TargetMNU.Save();
			}
			else if(e.Button.Equals(this.HelpToolBarButton))
			{
				LoadHelpMenu();
			}
			// Every toolbar action ends with a refresh, so button states follow the new selection
			// and the Changed flag.
			UpdateEnabled();
		}

		private void OpenSourceMenuItem_Click(object sender, System.EventArgs e)
		{
			GetSourceFile();
		}

		private void OpenTargetMenuItem_Click(object sender, System.EventArgs e)
		{
			// Cancel aborts the open. Yes saves first. No continues and discards the unsaved edits
			// once a new file is chosen.
			if(TargetMNU.Changed)
			{
				DialogResult res = WarnAndSave();
				// Don't let it close
				if(DialogResult.Cancel == res)
				{ 
					return; 
				}
				// else, save before continuing
				else if(DialogResult.Yes == res)
				{ 
					TargetMNU.Save();
				}
			}
			// The save above has already happened, even if the user then cancels this file dialog.
			GetTargetFile();
		}

		private void SaveMenuItem_Click(object sender, System.EventArgs e)
		{
			TargetMNU.Save();
		}

		private void SaveAsMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveTargetFileAs();
		}

		private void ExitMenuItem_Click(object sender, System.EventArgs e)
		{
			// Goes through OnClosing, so the unsaved-changes prompt still applies.
			Close();
		}

		private void HelpMenuItem_Click(object sender, System.EventArgs e)
		{
			LoadHelpMenu();
		}

		private void HelpAboutMenuItem_Click(object sender, System.EventArgs e)
		{
			// The using block disposes the dialog once ShowDialog returns.
			using ( HelpAbout aboutBox = new HelpAbout() )
			{
				aboutBox.ShowDialog(this);
			}
		}

		private void CopyToTargetMenuItem_Click(object sender, System.EventArgs e)
		{
			TargetMNU.CopyInto((MNUNode)SrcMNU.Tree.SelectedNode);
		}

		private void MoveUpMenuItem_Click(object sender, System.EventArgs e)
		{
			TargetMNU.MoveUpMenuItem_Click(null, null);
		}

		private void MoveDownMenuItem_Click(object sender, System.EventArgs e)
		{
			TargetMNU.MoveDownMenuItem_Click(null, null);
		}
		
		private void RemoveMenuItem_Click(object sender, System.EventArgs e)
		{
			TargetMNU.RemoveMenuItem_Click(null, null);
		}
		#endregion
		#region Helper methods
		/// <summary>
		/// Calls Windows' HTMLHelp to open the help system to the 
		/// MTPorter.chm file in the program's installation directory.
		/// </summary>
		private void LoadHelpMenu()
		{
			// Calculate our installation directory.
			String mtporterPath = System.Reflection.Assembly.GetEntryAssembly().Location;
			// Keeps everything up to and including the last backslash of the executable path. For
			// example, C:\App\x.exe gives C:\App\MTPorter.chm. With no backslash, LastIndexOf
			// returns -1, the cut is at 0, and only the bare file name is used.
			String sHelpPath = mtporterPath.Substring(0, mtporterPath.LastIndexOf("\\") + 1) + "MTPorter.chm";
			// Open up the toplevel help window.
			Help.ShowHelp(this, sHelpPath, HelpNavigator.Topic, "MTPorter.htm");
		}

		/// <summary>
		/// Walks HKEY_CURRENT_USER\Software\Autodesk one level at a time: current product, current
		/// version, current product/language key, then RoamableRootFolder. It returns the first
		/// existing custom menu file under that folder's support directory.
		/// </summary>
		private String FindInstalledProduct()
		{
			String sFullAcApp = "";

			// First, look to see if we can figure out from the 
			// registry which product is installed/running.
			String sAutodesk = "Software\\Autodesk";

			Microsoft.Win32.RegistryKey regKeyAutodeskRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sAutodesk);
			// A missing Autodesk root returns "" at once. Every later failure falls back to
			// TryHardCodedPaths instead.
			if(regKeyAutodeskRoot == null)
			{
				return sFullAcApp;
			}


			String sEntry = GetSafeRegString(regKeyAutodeskRoot, "CurProd");	// "AutoCAD"
			// Each key is closed right after its value is read. The next level is opened again
			// from CurrentUser using the accumulated path.
			regKeyAutodeskRoot.Close();
			if(sEntry == null)
			{ // if we can't identify the current product, we have no real choice here.
				return TryHardCodedPaths();
			}

			sAutodesk += "\\" + sEntry;

			Microsoft.Win32.RegistryKey regKeyAutodeskApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sAutodesk);
			if(regKeyAutodeskApp == null)
			{
				return TryHardCodedPaths();
			}

			sEntry = GetSafeRegString(regKeyAutodeskApp, "CurVer");	// "16.0"
			regKeyAutodeskApp.Close();
			if(sEntry == null)
			{ // if we can't identify the current version, we have no real choice here.
				return TryHardCodedPaths();
			}

			// make sure it's a version we are working with in this program.
			if(sEntry != gsCurrentACADVersion && sEntry != gsCurrentLTVersion)
			{
				return TryHardCodedPaths();
			}

			sAutodesk += "\\" + sEntry;

			Microsoft.Win32.RegistryKey regKeyProductLang = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sAutodesk);
			if(regKeyProductLang == null)
			{
				return TryHardCodedPaths();
			}

			sEntry = GetSafeRegString(regKeyProductLang, "CurVer");	// "ACAD-4101:409"
			regKeyProductLang.Close();
			if(sEntry == null)
			{ // if we can't identify the current version, we have no real choice here.
				return TryHardCodedPaths();
			}

			sAutodesk += "\\" + sEntry;

			Microsoft.Win32.RegistryKey regKeyProduct = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sAutodesk);
			if(regKeyProduct == null)
			{
				return TryHardCodedPaths();
			}

			sEntry = GetSafeRegString(regKeyProduct, "RoamableRootFolder");
			regKeyProduct.Close();

			if(sEntry == null)
			{
				return TryHardCodedPaths();
			}

			// Makes the folder usable as a prefix: C:\Data becomes C:\Data\ and yields
			// C:\Data\support\custom.mns.
			if(!sEntry.EndsWith("\\"))
			{
				sEntry = sEntry + "\\";
			}

			// Both of these file types (*.mnu and *.mns) exist currently. This conditional 
			// will hopefully find the one that's actively used.
			String sPath = sEntry + "support\\custom.mns";
			// The .mns file is tried before the .mnu file.
			if(System.IO.File.Exists(sPath))
			{
				return sPath;
			}

			sPath = sEntry + "support\\custom.mnu";
			if(System.IO.File.Exists(sPath))
			{
				return sPath;
			}

			return TryHardCodedPaths();
		} // FindInstalledProduct()

		/// <summary>
		/// Searches fixed version keys, AutoCAD first and then AutoCAD LT, and returns the first
		/// support\custom.mnu found under any qualifying subkey's RoamableRootFolder. It returns ""
		/// when none is found. Unlike FindInstalledProduct, it never checks for .mns files.
		/// </summary>
		private String TryHardCodedPaths()
		{
			String sFullAcApp = "";

			// Start with ACAD...
			String sTmp = "Software\\Autodesk\\AutoCAD\\" + gsCurrentACADVersion;

			Microsoft.Win32.RegistryKey regKeyAutodeskApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sTmp);
			if(regKeyAutodeskApp != null)
			{

				// The names are copied out before Close, so the loop below does not need the
				// parent key to stay open.
				String[] asSubKeys = regKeyAutodeskApp.GetSubKeyNames();
				regKeyAutodeskApp.Close();
				foreach(String candidate in asSubKeys)
				{
					int iDash = candidate.IndexOf('-');
					int iColon = candidate.IndexOf(':');
					// A qualifying name has a dash and a colon that comes after it. "A-1:2" passes
					// (dash 1, colon 3). "A:1-2" fails. A name with no colon gets -1 and fails.
					if(iDash >= 0 && iColon >= iDash)
					{
						// This candidate is a valid key/subfolder entry.
						Microsoft.Win32.RegistryKey regKeyProductLang = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sTmp + "\\" + candidate);
						String sEntry = GetSafeRegString(regKeyProductLang, "RoamableRootFolder");
						// OpenSubKey returns null when the key cannot be opened. GetSafeRegString
						// already returns null for that, and the null-conditional skips Close.
						regKeyProductLang?.Close();
						if(sEntry != null)
						{
							if(!sEntry.EndsWith("\\"))
							{
								sEntry = sEntry + "\\";
							}
							String sPath = sEntry + "support\\custom.mnu";
							if(System.IO.File.Exists(sPath))
							{
								return sPath;
							}
						}
					}
				}
			}

			// ...then AutoCAD LT. Notice, we COULD do the operations from the Root 
			// 'AutoCAD' key in the registry above without restarting from the top.
			sTmp = "Software\\Autodesk\\AutoCAD LT\\" + gsCurrentLTVersion;

			// Same scan as above, against the LT version key.
			regKeyAutodeskApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sTmp);
			if(regKeyAutodeskApp != null)
			{

				String[] asSubKeys = regKeyAutodeskApp.GetSubKeyNames();
				regKeyAutodeskApp.Close();
				foreach(String candidate in asSubKeys)
				{
					int iDash = candidate.IndexOf('-');
					int iColon = candidate.IndexOf(':');
					if(iDash >= 0 && iColon >= iDash)
					{
						// This candidate is a valid key/subfolder entry.
						Microsoft.Win32.RegistryKey regKeyProductLang = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sTmp + "\\" + candidate);
						String sEntry = GetSafeRegString(regKeyProductLang, "RoamableRootFolder");
						regKeyProductLang?.Close();
						if(sEntry != null)
						{
							if(!sEntry.EndsWith("\\"))
							{
								sEntry = sEntry + "\\";
							}
							String sPath = sEntry + "support\\custom.mnu";
							if(System.IO.File.Exists(sPath))
							{
								return sPath;
							}
						}
					}
				}
			}

			return sFullAcApp;
		} // TryHardCodedPaths()

		/// <summary>
		/// Returns null for a null key or an absent value, so callers need only one null check.
		/// Values that are not strings come back through ToString.
		/// </summary>
		public static String GetSafeRegString(Microsoft.Win32.RegistryKey regKey, String sRegVal)
		{
			Object oTmpResult = null;
			String sReturn = null;

			if (regKey == null)
			{
				return sReturn;
			}

			oTmpResult = regKey.GetValue(sRegVal);

			if(oTmpResult != null)
			{
				sReturn = oTmpResult.ToString();
			}

			return sReturn;
		}
		#endregion
		#region Virtual Methods
		/// <summary>
		/// Cancel keeps the form open by setting e.Cancel. Yes saves and then lets it close. No
		/// closes without saving.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if(TargetMNU.Changed)
			{
				DialogResult res = WarnAndSave();
				// Don't let it close
				if(DialogResult.Cancel == res)
				{ 
					e.Cancel = true; 
					return; 
				}
				// else, save before continuing
				else if(DialogResult.Yes == res)
				{ 
					TargetMNU.Save();
				}
			}
		}
		#endregion
		/// <summary>
		/// Loads the SAVE_WARNING message and PRODUCT_NAME title from the form's resources for the
		/// current UI culture, and returns the user's Yes, No or Cancel choice unchanged for the
		/// caller to act on.
		/// </summary>
		protected DialogResult WarnAndSave()
		{
			
			ResourceManager rm = 
				new ResourceManager(typeof(MainForm));
			String sMessage = rm.GetString("SAVE_WARNING");
			String sTitle = rm.GetString("PRODUCT_NAME");
			DialogResult res = MessageBox.Show(this, 
					       sMessage,
						   sTitle, 
						   MessageBoxButtons.YesNoCancel);

			return res;
		}
	} // class MainForm
} // namespace Autodesk.AutoCAD.Migrate

/*
 * Declares the COM interop surface for a native menu-file engine in epCore.dll, plus a sink class
 * that mirrors that engine's menu, toolbar and accelerator data into an MNUViewer tree.
 * MenuSink.Initialize creates the native file object, fetches three section sources and registers
 * itself with each. The native side then calls InsertItem, AddToItem and InsertItemAfter, which
 * forward to MNUViewer.AddItem with the status reduced to its unchanged form by FilterStatus.
 * Open, save and save-as calls pass straight to the native file object. Initialize must run before
 * any member that touches the native fields, because they stay null until then.
 */
namespace Autodesk.AutoCAD.Migrate
{
    using System;
    using System.Runtime.InteropServices;

	public enum AjaxEpFileMode
	{	
		eEpSourceFile =0,
		eEpTargetFile =1,
		eEpUnspecifiedMode =2
	}

	public enum AjaxEpFileType
	{
		/// <summary>
		/// eEpFileFirst and eEpFileLast reuse the values of the first and last real members, so
		/// they mark the inclusive range 0..2 and add no new values.
		/// </summary>
		eEpFileFirst = 0,
		eEpMnuFile = 0,
		eEpPgpFile = 1,
		eEpUndefinedFiletype = 2,
		eEpFileLast = 2
	}

	public enum AjaxEpDataType
	{	
		eEpMenuSection =0,
		eEpToolbarSection =1,
		eEpAcadAliasSection=2,
		eEpShellAliasSection =3,
		eEpAcceleratorSection=4,
		eEpUnknownSection=5
	}

	public enum AjaxEpStatus
	{	
		/// <summary>
		/// Most kinds come in pairs: a base value followed by its "Changed" variant one higher, for
		/// example eEpPopup 6 and eEpChangedPopup 7. MenuSink.FilterStatus folds most of these
		/// pairs back to the base value.
		/// </summary>
		eEpChanged=0,
		eEpUnchanged=1,
		eEpMenuFile=2,
		eEpChangedMenuFile=3,
		eEpRootPopup=4,
		eEpChangedRootPopup=5,
		eEpPopup=6,
		eEpChangedPopup=7,
		eEpMenuLeaf=8,
		eEpChangedMenuLeaf=9,
		eEpToolbar=10,
		eEpChangedToolbar=11,
		eEpUnknownStatus=12,
		eEpAlias=13,
		eEpChangedAlias=14,
		eEpRootToolbar=15,
		eEpChangedRootToolbar=16,
		eEpToolbarItem=17,
		eEpChangedToolbarItem=18,
		eEpToolbarFlyout=19,
		eEpChangedToolbarFlyout=20,
		eEpToolbarControl=21,
		eEpChangedToolbarControl=22,
		eEpRootAccelerator=23,
		eEpChangedRootAccelerator=24,
		eEpAccelerator=25,
		eEpChangedAccelerator=26, 
		eEpRootFile=27 
	}

	/// <summary>
	/// This is an IUnknown-based COM import, so the member order below defines the vtable layout.
	/// Reordering or inserting methods would call the wrong native slots.
	/// </summary>
	[ComImport, Guid("24f743c3-6343-11d2-b949-000000000000"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IAjaxEnvFile
	{
		void GetName([In, Out] ref string ppName);
		void OpenFile([MarshalAs(UnmanagedType.LPWStr), In] string pName);
		void OpenDefaultFile([In] AjaxEpFileMode ver);
		void SaveFile();
		void SaveFileAs([MarshalAs(UnmanagedType.LPWStr), In] string pName);
		void FileModified();
		IAjaxEnvSource GetSource([In] AjaxEpDataType dataType);
		void Notify([In] IAjaxListSink pSink);
	}

	public class MenuSink: IAjaxListSink
	{
		/// <summary>
		/// These four fields are null until Initialize assigns them. The three sources are the
		/// menu, toolbar and accelerator sections of mnuFile.
		/// </summary>
		IAjaxEnvFile mnuFile;
		IAjaxEnvSource menuDataFile;
		IAjaxEnvSource toolbarDataFile;
		IAjaxEnvSource acceleratorDataFile;
		
		[DllImport("epCore.dll")]
		public static extern int AjaxCreateMnuFile(out IAjaxEnvFile pEnvFile);
		private MNUViewer mTree = null;

		public MenuSink(MNUViewer Tree)
		{
			mTree = Tree;
		}

		/// <summary>
		/// Registering this sink with each section source is what lets the native side call back
		/// into InsertItem, AddToItem and InsertItemAfter.
		/// </summary>
		public void	Initialize()
		{
			AjaxCreateMnuFile(out mnuFile);
			menuDataFile = mnuFile.GetSource(AjaxEpDataType.eEpMenuSection);
			menuDataFile.Notify(this);
			toolbarDataFile = mnuFile.GetSource(AjaxEpDataType.eEpToolbarSection);
			toolbarDataFile.Notify(this);
			acceleratorDataFile = mnuFile.GetSource(AjaxEpDataType.eEpAcceleratorSection);
			acceleratorDataFile.Notify(this);
		}
	
        /// <summary>
        /// Only the three sections fetched in Initialize have a source here. Both alias sections,
        /// eEpUnknownSection and any other value return null.
        /// </summary>
        public IAjaxEnvSource getDataFile(AjaxEpDataType type)
        {
            switch (type)
            {
                case AjaxEpDataType.eEpMenuSection: return menuDataFile;
                case AjaxEpDataType.eEpToolbarSection: return toolbarDataFile;
                case AjaxEpDataType.eEpAcceleratorSection: return acceleratorDataFile;
                case AjaxEpDataType.eEpAcadAliasSection: return null;
                case AjaxEpDataType.eEpShellAliasSection: return null;
            }
            return null;
        }	
		/// <summary>
		/// Registers this sink again with all three sources. It needs Initialize to have run first,
		/// or the null fields throw NullReferenceException.
		/// </summary>
		public void Notify()
		{
			menuDataFile.Notify(this);
			toolbarDataFile.Notify(this);
			acceleratorDataFile.Notify(this);
		}

		public void	OpenFile(string fileName)
		{
			// The viewer is given the file name before the native file is opened.
			mTree.SetMNUFile(fileName);
			mnuFile.OpenFile(fileName);
		}

		public void	Save()
		{
			mnuFile.SaveFile();
		}

		public void	SaveFileAs(string fileName)
		{
			mnuFile.SaveFileAs(fileName);
		}

		// Interface function implementations
		public void	SetTitle([In]AjaxEpStatus ver, [In]string name)
		{
		}
		public void	InsertItem([In] Int32 itemHandle, [In]string name, [In] AjaxEpStatus ver)
		{
			// Parent handle 0 makes the item a top-level node in the tree.
			mTree.AddItem(0, itemHandle, name, FilterStatus(ver));
		}
		public void	AddToItem([In] Int32 itemHandle, [In] Int32 SubItemHandle, [In] string label, [In] AjaxEpStatus ver)
		{
			mTree.AddItem(itemHandle, SubItemHandle, label, FilterStatus(ver));
		}
		public void	Update([In] Int32 updateHandle, [In] string text, [In] AjaxEpStatus ver)
		{
		}
		/// <summary>
		/// The item goes beside handleToInsertAfter, under that item's parent.
		/// </summary>
		public void	InsertItemAfter([In] Int32 handleToInsertAfter, [In] Int32 itemHandle, [In] string name, [In] AjaxEpStatus ver)
		{
			// The new item's parent is looked up from the sibling's node in the viewer's id map.
			// For this to work, the sibling must already have been added.
			mTree.AddItem(((MNUNode)mTree.MapIdToNode[handleToInsertAfter]).parent_id, itemHandle, name, FilterStatus(ver));
		}
		public void	Delete([In] Int32 handleToDelete)
		{
		}
		public void	Clear()
		{
		}

		/// <summary>
		/// Maps a "Changed" status to its base kind so the tree sees one kind per node. For
		/// example, eEpChangedMenuLeaf (9) becomes eEpMenuLeaf (8).
		/// </summary>
		public AjaxEpStatus FilterStatus(AjaxEpStatus stat)
		{
			AjaxEpStatus stat2 = AjaxEpStatus.eEpUnknownStatus;
			switch(stat)
			{
				case AjaxEpStatus.eEpChangedMenuFile:
					stat2 = AjaxEpStatus.eEpMenuFile;
					break;

				case AjaxEpStatus.eEpChangedRootPopup:
					stat2 = AjaxEpStatus.eEpRootPopup;
					break;

				case AjaxEpStatus.eEpChangedPopup:
					stat2 = AjaxEpStatus.eEpPopup;
					break;

				case AjaxEpStatus.eEpChangedMenuLeaf:
					stat2 = AjaxEpStatus.eEpMenuLeaf;
					break;

				case AjaxEpStatus.eEpChangedToolbar:
					stat2 = AjaxEpStatus.eEpToolbar;
					break;

				case AjaxEpStatus.eEpChangedToolbarItem:
					stat2 = AjaxEpStatus.eEpToolbarItem;
					break;

				case AjaxEpStatus.eEpChangedToolbarFlyout:
					stat2 = AjaxEpStatus.eEpToolbarFlyout;
					break;

				case AjaxEpStatus.eEpChangedToolbarControl:
					stat2 = AjaxEpStatus.eEpToolbarControl;
					break;

				case AjaxEpStatus.eEpChangedAlias:
					stat2 = AjaxEpStatus.eEpAlias;
					break;
				case AjaxEpStatus.eEpChangedAccelerator:
					stat2 = AjaxEpStatus.eEpAccelerator;
					break;
				default:
					// Unpaired and base values pass through as they are, including eEpChanged,
					// eEpChangedRootToolbar and eEpChangedRootAccelerator.
					stat2 = stat;
					break;
			}
			return stat2;
		}
	}
}

using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Migrate
{
	/// <summary>
	/// Callbacks from the native sources to a viewer. Methods are bound by vtable slot, so member
	/// order must not change.
	/// </summary>
	[ComImport]
	[Guid("24f743c2-6343-11d2-b949-000000000000")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAjaxListSink
	{
		void SetTitle([In] AjaxEpStatus ver, [In] string name);

		void InsertItem([In] Int32 itemHandle, [In] string name, [In] AjaxEpStatus ver);

		void AddToItem([In] Int32 itemHandle, [In] Int32 SubItemHandle, [In] string label, [In] AjaxEpStatus ver);

		void Update([In] Int32 updateHandle, [In] string text, [In] AjaxEpStatus ver);

		void InsertItemAfter([In] Int32 handleToInsertAfter, [In] Int32 itemHandle, [In] string name, [In] AjaxEpStatus ver);

		void Delete([In] Int32 handleToDelete);

		void Clear();
	}
}

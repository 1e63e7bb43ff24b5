/*
 * Managed declaration of a COM interface. Through it, a caller reads column names, has a list sink
 * filled or notified, and gets a comparer per column. It can also copy, replace, rename or remove
 * entries by integer handles, which may come from another source.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Migrate
{
	/// <summary>
	/// ComImport binds this declaration to the native interface with exactly this GUID. Because it
	/// is IUnknown-based, member order sets the vtable slots.
	/// </summary>
	[ComImport]
	[Guid("24f743c1-6343-11d2-b949-000000000000")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAjaxEnvSource
	{
		/// <summary>
		/// Each name is marshaled back as a BSTR, in an array of len names.
		/// </summary>
		void GetColumns(int len, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.BStr, SizeParamIndex = 0)] out string[] pNames);

		void Populate([In] IAjaxListSink pSink);

		void Notify([In] IAjaxListSink pSink);

		IAjaxSortCompare GetSort([In] int column);

		void Replace([In] IAjaxEnvSource mpSource, [In] int sourceHandle, [In] int targetHandle);

		void CopyAfter([In] IAjaxEnvSource mpSource, [In] int sourceHandle, [In] int targetHandle, [In] AjaxEpStatus status);

		void CopyInto([In] IAjaxEnvSource mpSource, [In] int sourceHandle, [In] int targetHandle, [In] AjaxEpStatus status);

		void Remove([In] int targetHandle);

		void Close();

		void Rename([In] IAjaxEnvSource mpSource, [In] [MarshalAs(UnmanagedType.LPWStr)] string text, [In] int targetHandle);
	}
}

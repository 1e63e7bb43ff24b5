/*
 * COM comparer interface, as returned by GetSort. Compare receives two items marshaled as VARIANTs
 * and returns an int.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Migrate
{
	[ComImport]
	[Guid("9193DB0F-6C61-11d1-AC97-0060B03C11D8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAjaxSortCompare
	{
		int Compare([In] object data1, [In] object data2);
	}
}

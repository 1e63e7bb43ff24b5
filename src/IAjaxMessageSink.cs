/*
 * Declares the COM callback interface that receives warning and fatal message lines, one string
 * per call.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Migrate
{
	[ComImport]
	[Guid("33B08D11-8450-11d2-B9AA-000000000000")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAjaxMessageSink
	{
		void Warning([In] string pLine);

		void Fatal([In] string pLine);
	}
}

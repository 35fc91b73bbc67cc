/*
 * Declares one COM dual interface with a pair of calls that read and replace a configuration held
 * as XML text.
 */
namespace DTKVideoCapLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;

	[Guid("1E855C99-D73C-4EA1-82B1-CC2812B65DD2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface ICodecMPEG4
	{
		/// <summary>
		/// The marshaler copies the returned BSTR into a string and frees it.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		void SetConfigXml([MarshalAs(UnmanagedType.BStr), In] string configXml);
	}
}

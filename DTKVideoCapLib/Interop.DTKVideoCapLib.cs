/*
 * Declares the COM types of a native video capture library so that .NET code can create and call
 * them through runtime callable wrappers. Each I-prefixed dual interface lists native methods with
 * their dispatch ids. Each Class type is a creatable coclass whose extern members the runtime
 * forwards to the native object. Most plain-named interfaces tie the two together with CoClass so
 * they can be instantiated with new. Many objects exchange settings as XML strings through a
 * GetConfigXml/SetConfigXml pair, while collections take zones or overlays and the capture object
 * starts, stops, and reads or sets a file position and timestamp. No body runs managed code, and
 * because PreserveSig is never set, a failing HRESULT returns to the caller as an exception.
 */
namespace DTKVideoCapLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;

	/// <summary>
	/// FDual, FNonExtensible and FDispatchable record that the interface derives from IDispatch,
	/// exposes its members both through the vtable and by dispatch id, and adds no members at run
	/// time.
	/// </summary>
	[Guid("96DD6AF2-3802-43BF-A159-09BBA412FAFE"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IMotionZone
	{
		/// <summary>
		/// Dispatch ids are scoped to their interface, so id 6 here and id 6 on Clear in the
		/// collection below name different members without clashing.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);

		/// <summary>
		/// With In and BStr, the marshaler builds a temporary BSTR from the string for the call and
		/// releases it afterwards, and nothing is copied back; a null string is passed as a null
		/// BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
		void SetConfigXml([MarshalAs(UnmanagedType.BStr), In] string configXml);
	}

	/// <summary>
	/// A ComImport interface with no InterfaceType attribute is treated as dual, so the runtime
	/// calls its members through vtable slots in declaration order after the IDispatch slots;
	/// reordering, inserting or removing members changes which native method each early-bound call
	/// reaches.
	/// </summary>
	[Guid("0970CF50-678B-4E7F-A686-25F32D433072"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IMotionZoneCollection
	{
		/// <summary>
		/// The parameter is typed as the MotionZone coclass interface, so a zone made with new
		/// MotionZone() can be passed directly, and the runtime hands native code the object's
		/// pointer for that interface's Guid.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		void Add([MarshalAs(UnmanagedType.Interface)] MotionZone zone);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Remove([MarshalAs(UnmanagedType.Interface)] MotionZone zone);

		/// <summary>
		/// The index crosses unchanged as a 32-bit int and is not checked in managed code; any
		/// error the native side reports for it comes back as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
		void RemoveAt(int index);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Clear();
	}

	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("95817658-0CDA-4B86-AC88-54591E232068"), ComImport]
	public interface IOverlayCollection
	{
		/// <summary>
		/// Unlike the zone collection, Add takes any object and passes its IUnknown pointer, so the
		/// compiler places no restriction on what kind of object is added.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Add([MarshalAs(UnmanagedType.IUnknown)] object overlay);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		void Remove([MarshalAs(UnmanagedType.IUnknown)] object overlay);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
		void RemoveAt(int index);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
		void Clear();
	}

	[ComImport, Guid("BDB5CFCC-22A5-4296-9D02-85485BEB39E0"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IFrameImage
	{
		/// <summary>
		/// The result arrives as a 64-bit integer rather than an IntPtr, so code that uses it as a
		/// handle converts it with new IntPtr(hBitmap) first; nothing in these declarations
		/// releases it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
		void GetHBitmap(out long hBitmap);
	}

	/// <summary>
	/// ClassInterfaceType.None: no class interface is generated. Calls go through IImageOverlay,
	/// whose DispIds these members repeat.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("88F1B1E3-CBE5-4FD5-BF16-FEAA4ABB6082"), ComImport]
	public class ImageOverlayClass : IImageOverlay, ImageOverlay
	{
		/// <summary>
		/// In means the array's contents are marshaled toward the native side only. Nothing in the
		/// declaration checks Width, Height and Stride against the array's length, so the caller
		/// keeps them consistent with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		public virtual extern void SetImageBufferRGBA([In] Array buffer, int Width, int Height, int Stride);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		public virtual extern void AllocImageBuffer(int Width, int Height, PixelFormatEnum PixelFormat);

		/// <summary>
		/// The value comes back as a 64-bit integer, not an IntPtr; code that uses it as an address
		/// converts it with new IntPtr(buffer) first.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetImageBuffer(out long buffer);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
		public virtual extern void SetImageBufferUpdated();
	}

	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9CA41286-ED2E-456B-9A5C-164717A84DF9"), ComImport]
	public interface IVideoCapture
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void StartCapture();
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void StopCapture();
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);
		[DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void UpdateOverlays();
		/// <summary>
		/// The hex dispatch ids are ordinary ids: 0x10 is 16, 0x12 is 18, and 0x15 to 0x18 are 21
		/// to 24, continuing the numbering after 15.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
		void GetCurrentFrame([MarshalAs(UnmanagedType.Interface)] out FrameImage frame);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
		void ShareImageBuffer([MarshalAs(UnmanagedType.BStr)] string Name);
		/// <summary>
		/// Positions and timestamps cross as 64-bit integers, and these declarations state no unit
		/// for them.
		/// </summary>
		[DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetFilePosition(long position);
		/// <summary>
		/// This member returns its value directly. The runtime maps the native out-retval parameter
		/// to the return value and turns a failing HRESULT into an exception, so no error code ever
		/// reaches the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
		long GetFilePosition();
		[DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetFileCurrentTimestamp(long Timestamp);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
		long GetFileCurrentTimestamp();
	}

	/// <summary>
	/// FControl marks the coclass as a control. ComSourceInterfaces names its event source
	/// interfaces as a list of fully qualified names closed by two null characters, which is why
	/// the string ends in \0\0.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("36C6D1BE-DF51-4A4D-B1F0-2D8422FAB6A7"), ComSourceInterfaces("DTKVideoCapLib._IVideoDisplayControlEvents\0\0"), ClassInterface(ClassInterfaceType.None), ComImport]
	public class VideoDisplayControlClass : IVideoDisplayControl, VideoDisplayControl, _IVideoDisplayControlEvents_Event
	{
		/// <summary>
		/// This implements IVideoDisplayControl.UpdateOverlays with the same DispId 4. The capture
		/// class has its own UpdateOverlays at 15, and the two are separate calls on separate
		/// objects.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void UpdateOverlays();
	}

	/// <summary>
	/// TypeLibTypeFlags.FCanCreate marks a creatable coclass. Instances can be made with new, and
	/// the runtime activates the native class by this Guid.
	/// </summary>
	[Guid("23B5181A-9C39-462A-AF40-034A4532A287"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
	public class MotionZoneCollectionClass : IMotionZoneCollection, MotionZoneCollection
	{
		/// <summary>
		/// Each extern member mirrors an IMotionZoneCollection member with the same DispId, and the
		/// runtime supplies its body, which forwards the call to the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		public virtual extern void Add([MarshalAs(UnmanagedType.Interface)] MotionZone zone);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Interface)] MotionZone zone);

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RemoveAt(int index);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Clear();
	}

	/// <summary>
	/// This is declared after the class that implements it. C# resolves types across the whole
	/// namespace, so the order of declarations in the file does not matter.
	/// </summary>
	[Guid("39A5483D-152C-4628-80D6-28DC92F97751"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface IImageOverlay
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		void SetImageBufferRGBA([In] Array buffer, int Width, int Height, int Stride);

		/// <summary>
		/// The PixelFormatEnum argument crosses as its integer value, and PIXFMT_NONE (0) is also
		/// what an unset PixelFormatEnum variable holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		void AllocImageBuffer(int Width, int Height, PixelFormatEnum PixelFormat);

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetImageBuffer(out long buffer);

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetImageBufferUpdated();
	}

	[Guid("890B4A72-9A2E-4113-9642-50D1383465CC"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IIPCamera
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
		void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);
	}

	/// <summary>
	/// Both new IPCamera() and new IPCameraClass() activate the same native class through this
	/// Guid.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("9EC20369-0FDC-431C-858B-8EFAA2D889F4"), ComImport]
	public class IPCameraClass : IIPCamera, IPCamera
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
		public virtual extern void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);
	}

	/// <summary>
	/// A zone created from this class is the kind of object that MotionZoneCollection.Add and
	/// Remove take, since it implements MotionZone.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComImport, Guid("F1F1FD36-F01B-440E-8149-47DDDFBB614C"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class MotionZoneClass : IMotionZone, MotionZone
	{
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);

		[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);
	}

	[Guid("70AF59AC-483A-4935-B493-833D39869646"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IVideoFile
	{
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);
	}

	[Guid("32FBD980-57C3-416B-810C-E8A8FAF3B248"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface IVideoDisplayControl
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		void UpdateOverlays();
	}

	/// <summary>
	/// Unlike most types here, it has no configuration pair, and each of its two calls takes a
	/// single string.
	/// </summary>
	[Guid("CBC37783-5C75-475B-8611-93C9CA7BD3EC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface IVideoCaptureUtils
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		void SetTraceFile([MarshalAs(UnmanagedType.BStr)] string traceFileName);

		/// <summary>
		/// The key is an ordinary managed string that is marshaled to a BSTR only for the duration
		/// of the call.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetDeveloperLicenseKey([MarshalAs(UnmanagedType.BStr)] string licenseKey);
	}

	[Guid("0653A7C2-9541-43DD-840B-1C6D7A66A40D"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
	public class VideoCaptureUtilsClass : IVideoCaptureUtils, VideoCaptureUtils
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		public virtual extern void SetTraceFile([MarshalAs(UnmanagedType.BStr)] string traceFileName);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetDeveloperLicenseKey([MarshalAs(UnmanagedType.BStr)] string licenseKey);
	}

	/// <summary>
	/// MakeCopy returns an object of the same coclass interface, so the result exposes the same
	/// four members as the source.
	/// </summary>
	[Guid("8A40EA7D-692C-40EE-9258-6436D1724739"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface IVideoDevice
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowProperties();
		/// <summary>
		/// The copy is returned as an interface pointer that the runtime wraps as VideoDevice; a
		/// failing HRESULT raises an exception instead of leaving copy set.
		/// </summary>
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void MakeCopy([MarshalAs(UnmanagedType.Interface)] out VideoDevice copy);
	}

	[ClassInterface(ClassInterfaceType.None), Guid("2989DBF3-E379-478E-8E20-7C5EA35163E6"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class VideoDeviceClass : IVideoDevice, VideoDevice
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		public virtual extern void ShowProperties();
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void MakeCopy([MarshalAs(UnmanagedType.Interface)] out VideoDevice copy);
	}

	/// <summary>
	/// Implementing _IVideoCaptureEvents_Event together with ComSourceInterfaces marks the object
	/// as an event source, whose interface name, like the display control's, ends in \0\0.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DTKVideoCapLib._IVideoCaptureEvents\0\0"), Guid("921C1241-1FA6-4928-B3C0-3DF9232349F9"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class VideoCaptureClass : IVideoCapture, VideoCapture, _IVideoCaptureEvents_Event
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void StartCapture();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		public virtual extern void StopCapture();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
		public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
		public virtual extern void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
		public virtual extern void UpdateOverlays();

		[DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetCurrentFrame([MarshalAs(UnmanagedType.Interface)] out FrameImage frame);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
		public virtual extern void ShareImageBuffer([MarshalAs(UnmanagedType.BStr)] string Name);

		[DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetFilePosition(long position);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
		public virtual extern long GetFilePosition();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
		public virtual extern void SetFileCurrentTimestamp(long Timestamp);

		[DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern long GetFileCurrentTimestamp();
	}

	[Guid("6804FF4B-913B-4B82-A761-5CCAF6650205"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface IOutputVideoFile
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);
	}

	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("72480A5A-EBA2-41C3-8104-F6D369F4036F"), ComImport]
	public class OutputVideoFileClass : IOutputVideoFile, OutputVideoFile
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		public virtual extern void GetConfigXml([MarshalAs(UnmanagedType.BStr)] out string configXml);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetConfigXml([In, MarshalAs(UnmanagedType.BStr)] string configXml);
	}

	[Guid("9479C137-135E-467D-9360-471E37E25D0E"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class OverlayCollectionClass : IOverlayCollection, OverlayCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		public virtual extern void Add([MarshalAs(UnmanagedType.IUnknown)] object overlay);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.IUnknown)] object overlay);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
		public virtual extern void RemoveAt(int index);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
		public virtual extern void Clear();
	}

	/// <summary>
	/// Members are listed out of numeric order. Only the assigned values cross to native code, so
	/// each number stays unchanged when names are added or moved. The values run from 0 to 7 with
	/// none repeated.
	/// </summary>
	public enum PixelFormatEnum
	{
		PIXFMT_BGR24 = 5,
		PIXFMT_BGRA = 6,
		PIXFMT_GRAYSCALE = 1,
		PIXFMT_NONE = 0,
		PIXFMT_RGB24 = 2,
		PIXFMT_RGBA = 3,
		PIXFMT_YUV420 = 4,
		PIXFMT_YUV422P = 7
	}

	/// <summary>
	/// No member has the value 0, so default(RateControlModeEnum) and an uninitialized field equal
	/// none of the named values until one is set explicitly.
	/// </summary>
	public enum RateControlModeEnum
	{
		RATECTRL_CBR = 1,
		RATECTRL_VBR = 2
	}

	/// <summary>
	/// The values 1 to 4 appear in the order 2, 3, 1, 4. As with the rate-control enum, 0 is not
	/// named, so a default-initialized variable matches no state.
	/// </summary>
	public enum VideoCaptureStateEnum
	{
		VCS_Started = 2,
		VCS_Starting = 3,
		VCS_Stopped = 1,
		VCS_Stopping = 4
	}

	/// <summary>
	/// The coclass interfaces carry the Guid of their I-interface. CoClass names the class that
	/// new creates, so new VideoCapture() makes a VideoCaptureClass.
	/// </summary>
	[ComImport, Guid("9CA41286-ED2E-456B-9A5C-164717A84DF9"), CoClass(typeof(VideoCaptureClass))]
	public interface VideoCapture : IVideoCapture
	{
	}

	/// <summary>
	/// Frames are handed out by VideoCapture.GetCurrentFrame only, so there is no class to create.
	/// </summary>
	[ComImport, Guid("BDB5CFCC-22A5-4296-9D02-85485BEB39E0")]
	public interface FrameImage : IFrameImage
	{
	}

	/// <summary>
	/// new VideoDisplayControl() creates a VideoDisplayControlClass, the only coclass here flagged
	/// with FControl.
	/// </summary>
	[ComImport, Guid("32FBD980-57C3-416B-810C-E8A8FAF3B248"), CoClass(typeof(VideoDisplayControlClass))]
	public interface VideoDisplayControl : IVideoDisplayControl
	{
	}

	[ComImport, Guid("96DD6AF2-3802-43BF-A159-09BBA412FAFE"), CoClass(typeof(MotionZoneClass))]
	public interface MotionZone : IMotionZone
	{
	}

	[ComImport, Guid("0970CF50-678B-4E7F-A686-25F32D433072"), CoClass(typeof(MotionZoneCollectionClass))]
	public interface MotionZoneCollection : IMotionZoneCollection
	{
	}

	[ComImport, Guid("39A5483D-152C-4628-80D6-28DC92F97751"), CoClass(typeof(ImageOverlayClass))]
	public interface ImageOverlay : IImageOverlay
	{
	}

	[ComImport, Guid("95817658-0CDA-4B86-AC88-54591E232068"), CoClass(typeof(OverlayCollectionClass))]
	public interface OverlayCollection : IOverlayCollection
	{
	}

	[ComImport, Guid("890B4A72-9A2E-4113-9642-50D1383465CC"), CoClass(typeof(IPCameraClass))]
	public interface IPCamera : IIPCamera
	{
	}

	[ComImport, Guid("8A40EA7D-692C-40EE-9258-6436D1724739"), CoClass(typeof(VideoDeviceClass))]
	public interface VideoDevice : IVideoDevice
	{
	}

	[ComImport, Guid("6804FF4B-913B-4B82-A761-5CCAF6650205"), CoClass(typeof(OutputVideoFileClass))]
	public interface OutputVideoFile : IOutputVideoFile
	{
	}

	[ComImport, Guid("CBC37783-5C75-475B-8611-93C9CA7BD3EC"), CoClass(typeof(VideoCaptureUtilsClass))]
	public interface VideoCaptureUtils : IVideoCaptureUtils
	{
	}

	/// <summary>
	/// The event interfaces declare no events, since nothing here subscribes to them.
	/// </summary>
	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IVideoCaptureEvents_Event
	{
	}

	/// <summary>
	/// Like the capture event interface above, ComVisible(false) hides it from COM and FHidden
	/// hides it from type-library browsers; the display control class implements it.
	/// </summary>
	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IVideoDisplayControlEvents_Event
	{
	}
}

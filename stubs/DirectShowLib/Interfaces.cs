// Stand-in for the DirectShowLib interop library (no registry serves it, and DirectShow is a Windows
// renderer), written from the project's calls in GUI/src/DirectShowPlayer.cs. Only the members
// called there are declared; the interface and class GUIDs are DirectShow's own.
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib {
	[ComImport, Guid("36b73882-c2c8-11cf-8b46-00805f6cef60"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFilterGraph2 {
		[PreserveSig] int AddFilter([In] IBaseFilter pFilter, [In, MarshalAs(UnmanagedType.LPWStr)] string pName);
		[PreserveSig] int FindFilterByName([In, MarshalAs(UnmanagedType.LPWStr)] string pName, out IBaseFilter ppFilter);
		[PreserveSig] int Connect([In] IPin ppinOut, [In] IPin ppinIn);
		[PreserveSig] int RenderFile([In, MarshalAs(UnmanagedType.LPWStr)] string lpcwstrFile, [In, MarshalAs(UnmanagedType.LPWStr)] string lpcwstrPlayList);
		[PreserveSig] int AddSourceFilter([In, MarshalAs(UnmanagedType.LPWStr)] string lpcwstrFileName, [In, MarshalAs(UnmanagedType.LPWStr)] string lpcwstrFilterName, out IBaseFilter ppFilter);
	}

	[ComImport, Guid("56a868b1-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMediaControl {
		[PreserveSig] int Run();
		[PreserveSig] int Pause();
		[PreserveSig] int Stop();
	}

	[ComImport, Guid("56a868b6-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMediaEvent {
		[PreserveSig] int GetEventHandle(out IntPtr hEvent);
		[PreserveSig] int GetEvent(out EventCode lEventCode, out IntPtr lParam1, out IntPtr lParam2, int msTimeout);
		[PreserveSig] int FreeEventParams([In] EventCode lEvCode, [In] IntPtr lParam1, [In] IntPtr lParam2);
	}

	[ComImport, Guid("56a868b4-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IVideoWindow {
		[PreserveSig] int put_WindowStyle([In] WindowStyle WindowStyle);
		[PreserveSig] int put_Visible([In] OABool Visible);
		[PreserveSig] int put_Owner([In] IntPtr Owner);
		[PreserveSig] int SetWindowPosition([In] int Left, [In] int Top, [In] int Width, [In] int Height);
	}

	[ComImport, Guid("56a868b2-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMediaPosition {
		[PreserveSig] int get_Duration(out double pLength);
		[PreserveSig] int put_CurrentPosition([In] double llTime);
		[PreserveSig] int get_CurrentPosition(out double pllTime);
	}

	[ComImport, Guid("56a86895-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IBaseFilter {
		[PreserveSig] int FindPin([In, MarshalAs(UnmanagedType.LPWStr)] string Id, out IPin ppPin);
	}

	[ComImport, Guid("56a86891-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPin {
	}

	[ComImport, Guid("56a868a6-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFileSourceFilter {
		[PreserveSig] int Load([In, MarshalAs(UnmanagedType.LPWStr)] string pszFileName, [In, MarshalAs(UnmanagedType.LPStruct)] AMMediaType pmt);
	}

	[ComImport, Guid("00000109-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPersistStream {
		[PreserveSig] int Load([In] IStream pStm);
	}

	/// <summary>A media type; the project passes only null.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public class AMMediaType {
	}

	[Flags]
	public enum WindowStyle {
		ClipSiblings = 0x04000000,
		Child = 0x40000000
	}

	public enum OABool {
		False = 0,
		True = -1
	}

	public enum EventCode {
		Complete = 0x01
	}

	/// <summary>The File Source (Async.) filter; the project reads only its GUID.</summary>
	[ComImport, Guid("e436ebb5-524f-11ce-9f53-0020af0ba770")]
	public class AsyncReader {
	}

	/// <summary>The COM class of the filter graph manager.</summary>
	[ComImport, Guid("e436ebb3-524f-11ce-9f53-0020af0ba770")]
	public class FilterGraphClass {
	}

	/// <summary>
	/// The filter graph manager. It extends the COM class so that Marshal.ReleaseComObject accepts it
	/// (Mono takes only COM objects there); the COM object behind it is a Graph.
	/// </summary>
	public class FilterGraph : FilterGraphClass {
		static FilterGraph() {
			ExtensibleClassFactory.RegisterObjectCreationCallback(delegate(IntPtr outer) { return Marshal.GetIUnknownForObject(new Graph()); });
		}
	}

	public static class DsError {
		/// <summary>Throws for a failure code, with DirectShow's text for the codes the graph returns.</summary>
		public static void ThrowExceptionForHR(int hr) {
			if (hr == Graph.VFW_E_NOT_FOUND)
				throw new COMException("An object or name was not found.", hr);
			if (hr == Graph.VFW_E_UNSUPPORTED_STREAM)
				throw new COMException("Cannot play back the file. The format is not supported.", hr);
			if (hr < 0)
				Marshal.ThrowExceptionForHR(hr);
		}
	}
}

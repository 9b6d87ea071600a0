// Stand-in for DirectShow's filter graph manager, written from the project's calls in
// GUI/src/DirectShowPlayer.cs. It reads the length of the file it is given, keeps the position
// with the wall clock while running, queues EC_COMPLETE at the end, and renders nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DirectShowLib {
	internal class Graph : IFilterGraph2, IMediaControl, IMediaEvent, IVideoWindow, IMediaPosition {
		internal const int E_ABORT = unchecked((int)0x80004004);
		internal const int E_NOINTERFACE = unchecked((int)0x80004002);
		internal const int E_FILE_NOT_FOUND = unchecked((int)0x80070002);
		internal const int VFW_E_NOT_FOUND = unchecked((int)0x80040216);
		internal const int VFW_E_UNSUPPORTED_STREAM = unchecked((int)0x80040265);

		private readonly Dictionary<string, IBaseFilter> filters = new Dictionary<string, IBaseFilter>();
		private readonly Queue<EventCode> events = new Queue<EventCode>();
		private readonly ManualResetEvent signal = new ManualResetEvent(false);
		private readonly Stopwatch clock = new Stopwatch();
		private Timer timer;
		private int timerId;
		private double duration;
		private double start;
		private bool running;
		private bool video;

		private int Open(string file) {
			if (!File.Exists(file))
				return E_FILE_NOT_FOUND;
			bool isVideo;
			double length = MediaInfo.Duration(file, out isVideo);
			if (length < 0)
				return VFW_E_UNSUPPORTED_STREAM;
			lock (this) {
				duration = Math.Max(duration, length);
				video |= isVideo;
			}
			return 0;
		}

		public int RenderFile(string file, string playList) {
			return Open(file);
		}

		public int AddSourceFilter(string file, string name, out IBaseFilter filter) {
			int hr = Open(file);
			filter = hr < 0 ? null : new Filter();
			if (filter != null)
				filters[name] = filter;
			return hr;
		}

		public int AddFilter(IBaseFilter filter, string name) {
			filters[name] = filter;
			return 0;
		}

		public int FindFilterByName(string name, out IBaseFilter filter) {
			return filters.TryGetValue(name, out filter) ? 0 : VFW_E_NOT_FOUND;
		}

		public int Connect(IPin output, IPin input) {
			return 0;
		}

		/// <summary>The position in seconds; it stays at the end once reached.</summary>
		private double Now() {
			return Math.Min(start + clock.Elapsed.TotalSeconds, duration);
		}

		/// <summary>Stops the clock at the current position and drops a pending completion.</summary>
		private void Halt() {
			start = Now();
			clock.Reset();
			timerId++;
			if (timer != null)
				timer.Dispose();
			timer = null;
		}

		/// <summary>Restarts the clock at the current position and times EC_COMPLETE for the end.</summary>
		private void Schedule() {
			Halt();
			clock.Start();
			timer = new Timer(Complete, timerId, (long)Math.Ceiling((duration - start) * 1000), Timeout.Infinite);
		}

		private void Complete(object id) {
			lock (this) {
				if ((int)id != timerId)
					return;
				events.Enqueue(EventCode.Complete);
				signal.Set();
			}
		}

		public int Run() {
			lock (this) {
				if (!running)
					Schedule();
				running = true;
			}
			return 0;
		}

		public int Pause() {
			lock (this) {
				Halt();
				running = false;
			}
			return 0;
		}

		public int Stop() {
			return Pause();
		}

		/// <summary>The caller's wait handle takes the handle over and closes it.</summary>
		public int GetEventHandle(out IntPtr handle) {
			GC.SuppressFinalize(signal.SafeWaitHandle);
			handle = signal.SafeWaitHandle.DangerousGetHandle();
			return 0;
		}

		/// <summary>Takes the next event; the handle stays signaled while events are queued.</summary>
		public int GetEvent(out EventCode code, out IntPtr param1, out IntPtr param2, int msTimeout) {
			code = 0;
			param1 = param2 = IntPtr.Zero;
			if (msTimeout != 0)
				signal.WaitOne(msTimeout);
			lock (this) {
				if (events.Count == 0) {
					signal.Reset();
					return E_ABORT;
				}
				code = events.Dequeue();
				if (events.Count == 0)
					signal.Reset();
			}
			return 0;
		}

		public int FreeEventParams(EventCode code, IntPtr param1, IntPtr param2) {
			return 0;
		}

		/// <summary>Without a video stream there is no video window, as in DirectShow.</summary>
		private int Window() {
			return video ? 0 : E_NOINTERFACE;
		}

		public int put_WindowStyle(WindowStyle style) {
			return Window();
		}

		public int put_Visible(OABool visible) {
			return Window();
		}

		public int put_Owner(IntPtr owner) {
			return Window();
		}

		public int SetWindowPosition(int left, int top, int width, int height) {
			return Window();
		}

		public int get_Duration(out double length) {
			lock (this)
				length = duration;
			return 0;
		}

		public int get_CurrentPosition(out double position) {
			lock (this)
				position = Now();
			return 0;
		}

		public int put_CurrentPosition(double position) {
			lock (this) {
				Halt();
				start = Math.Max(0, Math.Min(position, duration));
				if (running)
					Schedule();
			}
			return 0;
		}
	}

	/// <summary>A source filter added by AddSourceFilter; it has any pin it is asked for.</summary>
	internal class Filter : IBaseFilter {
		public int FindPin(string id, out IPin pin) {
			pin = new Pin();
			return 0;
		}
	}

	internal class Pin : IPin {
	}
}

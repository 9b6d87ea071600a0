/*
 * Plays a media file through a DirectShow filter graph and can show the video inside a Windows
 * Forms control. The constructor builds the graph in one of two ways: DirectShow renders the file
 * itself, or the code adds and connects filters described in stored settings for the given media
 * type. It then ties a wait handle to the graph's event handle and starts a background thread.
 * That thread drains graph events under a lock on the player, and when playback completes it stops
 * the graph and raises StopPlay. Start, Stop and Pause move a small state value between stopped,
 * paused and running, and CloseInterfaces sets it to Exiting, wakes the thread and releases the
 * graph.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using DirectShowLib;

namespace GUI
{
    public class DirectShowPlayer : IDisposable
    {
        /// <summary>
        /// Read by the event thread and by the public calls. Stopped is the enum's first member
        /// (0), so the field starts as Stopped without being set.
        /// </summary>
        private volatile GraphState m_State;
        /// <summary>
        /// One COM object; the media control and media event fields are casts of this same object,
        /// so releasing it ends all three.
        /// </summary>
        private IFilterGraph2 m_graphBuilder;
        private IMediaControl m_mediaCtrl;
        private IMediaEvent m_mediaEvent;
        public event DxPlayEvent StopPlay;
        /// <summary>
        /// Its native handle is swapped for the graph's event handle, so WaitOne wakes when the
        /// graph has queued events. CloseInterfaces also sets it to wake the thread for exit.
        /// </summary>
        private System.Threading.ManualResetEvent m_mre;
        public delegate void DxPlayEvent(object sender);

        private enum GraphState : int
        {Stopped,
        Paused,
        Running,
        Exiting}
        /// <summary>
        /// Passing 0 asks OLE to allocate a new memory block, and true frees that memory when the
        /// stream is released.
        /// </summary>
        [DllImport("OLE32.DLL")]
        public static extern int CreateStreamOnHGlobal(int hGlobalMemHandle, bool fDeleteOnRelease, out IStream pOutStm);
        /// <summary>
        /// If any step fails, the catch releases whatever was already created before rethrowing the
        /// original exception. With a null destination no video window owner is set.
        /// </summary>
        public DirectShowPlayer(string filename, Configuration.FilterMediaType fmt, Control destination)
        {
            try
            {
                this.m_graphBuilder = new FilterGraph() as IFilterGraph2;
                this.m_mediaEvent = this.m_graphBuilder as IMediaEvent;
                this.m_mediaCtrl = this.m_graphBuilder as IMediaControl;
                BuildFiltergraph(filename, fmt);
                if (destination != null)
                {
                    IVideoWindow vw = this.m_graphBuilder as IVideoWindow;
                    // The video window is configured only after the graph has been built.
                    ConfigureVideoWindow(vw, destination);
                }
                IntPtr hEvent;
                int hr = this.m_mediaEvent.GetEventHandle(out hEvent);
                DsError.ThrowExceptionForHR(hr);
                this.m_mre = new ManualResetEvent(false);
                // After this, waiting on m_mre waits on the graph's own event handle.
                this.m_mre.Handle = hEvent;
                Thread waitThread = new Thread(new ThreadStart(EventWait));
                waitThread.Name = "Media Event Thread";
                // As a background thread it does not keep the process alive on exit.
                waitThread.IsBackground = true;
                waitThread.Start();
            }
            catch
            {
                Dispose();
                throw;
            }
        }
        /// <summary>
        /// Releases the DirectShow interfaces and signals the event thread to exit.
        /// </summary>
        public void Dispose()
        {
            CloseInterfaces();
        }

        /// <summary>
        /// Called by the Garbage Collector when this object is destroyed.
        /// </summary>
        ~DirectShowPlayer()
        {
            CloseInterfaces();
        }

        /// <summary>
        /// Release everything.
        /// </summary>
        private void CloseInterfaces()
        {
            // This lock is shared with EventWait, so interfaces are not released while the event
            // thread is reading events.
            lock (this)
            {
                // Only the first call switches the state and signals. Later calls, such as the
                // finalizer running after Dispose, find the fields already null and do nothing
                // more.
                if (this.m_State != GraphState.Exiting)
                {
                    this.m_State = GraphState.Exiting;

                    if (this.m_mre != null)
                    {
                        // The manual-reset event stays set, so the event thread wakes, sees
                        // Exiting and leaves its loop.
                        this.m_mre.Set();
                    }
                }
                

                if ( this.m_mediaCtrl != null )
                {
                    this.m_mediaCtrl.Stop();
                    this.m_mediaCtrl = null;
                }

                // Release DirectShow interfaces
                if ( this.m_graphBuilder != null )
                {
                    // Releases the single COM object behind the graph builder, media control and
                    // media event fields.
                    Marshal.ReleaseComObject( this.m_graphBuilder ); this.m_graphBuilder = null;
                }
            }

            GC.Collect();						// Force a cleanup
        }

        /// <summary>
        /// Makes the graph's video window a child of the control, sizes it to the control's client
        /// area and keeps it sized on resize.
        /// </summary>
        private void ConfigureVideoWindow(IVideoWindow videoWindow, Control hWin)
        {
            // Set the video window to be a child of the main window
            int hr;
            hr = videoWindow.put_Owner( hWin.Handle );
            DsError.ThrowExceptionForHR( hr );

            // Set video window style
            hr = videoWindow.put_WindowStyle( WindowStyle.Child | WindowStyle.ClipSiblings );
            DsError.ThrowExceptionForHR( hr );

            // Make the video window visible, now that it is properly positioned
            hr = videoWindow.put_Visible( OABool.True );
            DsError.ThrowExceptionForHR( hr );

            Rectangle rc = hWin.ClientRectangle;
            // SetWindowPosition takes left, top, width and height. The client rectangle starts at
            // 0,0, so Right and Bottom equal the width and height; a 640x480 control gives (0, 0,
            // 640, 480).
            hr = videoWindow.SetWindowPosition( 0, 0, rc.Right, rc.Bottom );
            DsError.ThrowExceptionForHR( hr );

            // Give the window a resize handler
            hWin.Resize += new System.EventHandler(hWin_Resize);
        }

        /// <summary>
        /// Runs only from Stopped or Paused, so calling it while already running does nothing. The
        /// state changes only after Run succeeds.
        /// </summary>
        public void Start()
        {
            if (((this.m_State == GraphState.Stopped) || (this.m_State == GraphState.Paused)))
            {
                int hr = this.m_mediaCtrl.Run();
                DsError.ThrowExceptionForHR(hr);
                this.m_State = GraphState.Running;
            }
        }

        /// <summary>
        /// Also called from the event thread when playback completes. Calling it while already
        /// stopped does nothing.
        /// </summary>
        public void Stop()
        {
            if (((this.m_State == GraphState.Paused) || (this.m_State == GraphState.Running)))
            {
                int hr = this.m_mediaCtrl.Stop();
                DsError.ThrowExceptionForHR(hr);
                this.m_State = GraphState.Stopped;
            }
        }

        /// <summary>
        /// Pausing from Stopped is ignored, so Pause does not preload a stopped graph.
        /// </summary>
        public void Pause()
        {
            if ((this.m_State == GraphState.Running))
            {
                int hr = this.m_mediaCtrl.Pause();
                DsError.ThrowExceptionForHR(hr);
                this.m_State = GraphState.Paused;
            }
        }

        /// <summary>
        /// Position in seconds, as IMediaPosition reports it, read or set through the graph on each
        /// access.
        /// </summary>
        public double Position
        {
            get
            {
                IMediaPosition mp = this.m_graphBuilder as IMediaPosition;
                double retval;
                int hr = mp.get_CurrentPosition(out retval);
                DsError.ThrowExceptionForHR(hr);
                return retval;
            }
            set
            {
                IMediaPosition mp = this.m_graphBuilder as IMediaPosition;
                int hr = mp.put_CurrentPosition(value);
                DsError.ThrowExceptionForHR(hr);

            }
        }

        /// <summary>
        ///    Read only property for the duration of the clip.
        /// </summary>
        public double Duration
        {
            // Total clip length in seconds, queried from the graph on every read.
            get
            {
                IMediaPosition mp = this.m_graphBuilder as IMediaPosition;
                double retval;
                int hr = mp.get_Duration(out retval);
                DsError.ThrowExceptionForHR(hr);
                return retval;
            }
        }


        /// <summary>
        ///     Respond to a resize of the destination control
        /// </summary>
        private void hWin_Resize(object sender, EventArgs e)
        {
            if (this.m_graphBuilder == null)			// In case the resize is the result of destroying the graph.
                return;
			
            IVideoWindow videoWindow = this.m_graphBuilder as IVideoWindow;

            // The cast holds because this handler is attached only in ConfigureVideoWindow, to a
            // Control.
            Control hWin = (Control)sender;

            Rectangle rc = hWin.ClientRectangle;

            int hr = videoWindow.SetWindowPosition(0, 0, rc.Right, rc.Bottom);
            DsError.ThrowExceptionForHR(hr);
        }
        /// <summary>
        /// Wait for events sent from the graph.  This function will loop until
        /// the main thread sets the m_mre flag.
        /// 
        /// Note: This function runs in its own thread.
        /// </summary>
        private void EventWait()
        {
            int hr;
            IntPtr p1, p2;
            EventCode ec;

            while (true)
            {
                // Waits with no timeout until the graph queues an event or CloseInterfaces sets
                // the event.
                this.m_mre.WaitOne(-1, true);

                lock (this)
                {
                    // Checking the state inside the lock orders this exit check against
                    // CloseInterfaces releasing the graph.
                    if (this.m_State == GraphState.Exiting)
                        break;

                    // A timeout of 0 makes GetEvent return at once; it fails when the queue is
                    // empty, which ends the inner loop.
                    hr = this.m_mediaEvent.GetEvent(out ec, out p1, out p2, 0);

                    while (hr >= 0)
                    {
                        // StopPlay handlers run on this background thread while the player is
                        // locked, so UI work in them must be marshalled to the control's thread.
                        if (ec == EventCode.Complete)
                        {
                            Stop();

                            if (this.StopPlay != null)
                            {
                                this.StopPlay(this);
                            }
                        }

                        // Every event taken with GetEvent must have its parameters freed, whatever
                        // its code.
                        hr = this.m_mediaEvent.FreeEventParams(ec, p1, p2);
                        DsError.ThrowExceptionForHR(hr);

                        // Get the next event (if any)
                        hr = this.m_mediaEvent.GetEvent(out ec, out p1, out p2, 0);
                    }

                    // If we got E_ABORT, that's the signal to end thread 
                    if (hr != unchecked((int)0x80004004))
                    {
                        // Some other error.
                        DsError.ThrowExceptionForHR(hr);
                    }
                }

            }
        }
        /// <summary>
        /// With no stored graph for the media type, RenderFile builds one automatically. Otherwise
        /// the first loop adds every filter and the second connects pins by filter name, so all
        /// filters must exist before any connection is made.
        /// </summary>
        private void BuildFiltergraph(string sourceFile, Configuration.FilterMediaType fmt)
        {
            int hr;

            Configuration.data.FilterGraphData.MediaRow graph = Configuration.Settings.CurrentSettings.GetFilter(fmt);

            if (graph == null)
            {
                hr = this.m_graphBuilder.RenderFile(sourceFile, sourceFile);
                DsError.ThrowExceptionForHR(hr);
                return;
            }

            // dynamically add filters.
            Configuration.data.FilterGraphData.FILTERRow[] frows = graph.GetFILTERRows();
            IBaseFilter filter;
            foreach (Configuration.data.FilterGraphData.FILTERRow fr in frows)
            {
                // A row with the async file reader's CLSID is added through AddSourceFilter, which
                // creates the reader for the file and names it with the row ID.
                if (new Guid(fr.clsid) == typeof(DirectShowLib.AsyncReader).GUID)
                {
                    hr = this.m_graphBuilder.AddSourceFilter(sourceFile, fr.ID, out filter);
                    DsError.ThrowExceptionForHR(hr);
                }
                else
                {
                    // Any other CLSID is created as a COM object from its CLSID.
                    filter = (IBaseFilter)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(fr.clsid)));

                    // Call Load or IPersistStream.Load as appropriate
                    IFileSourceFilter fs = filter as IFileSourceFilter;
                    // A filter that reads files gets its path from the row's "src" parameter.
                    // Without that parameter no file is loaded.
                    if( fs != null )
                    {
                        // For a file filter, set the file to be open.
                        Configuration.data.FilterGraphData.PARAMRow p = FindParameter(fr.GetPARAMRows(), "src");
                        if (p != null)
                        {
                            hr = fs.Load(p.value, null);
                            DsError.ThrowExceptionForHR(hr);
                        }
                    }

                    IPersistStream ps = filter as IPersistStream;
                    if (ps != null)
                    {
                        // The "data" parameter holds the filter's persisted state as hex text, two
                        // characters per byte, so its length must be even. For example, "0AFF"
                        // becomes the bytes 0x0A and 0xFF.
                        Configuration.data.FilterGraphData.PARAMRow p = FindParameter(fr.GetPARAMRows(), "data");
                        if (p != null)
                        {
                            // Load the COM serialized data.
                            IStream s;
                            CreateStreamOnHGlobal(0, true, out s);
                            try
                            {
                                int len = p.value.Length;
                                byte[] bytes = new byte[len / 2];
                                for (int n = 0; n < len; n += 2)
                                {
                                    bytes[n / 2] = byte.Parse(p.value.Substring(n, 2), NumberStyles.HexNumber);
                                }
                                s.Write(bytes, bytes.Length, IntPtr.Zero);
                                IntPtr pos = new IntPtr(0);
                                // Write leaves the stream position at the end, so it is moved back
                                // to the start before Load reads it.
                                s.Seek(0, 0, pos);
                                hr = ps.Load(s);
                                DsError.ThrowExceptionForHR(hr);
                            }
                            finally
                            {
                                // Releasing the stream also frees its memory, because it was
                                // created with fDeleteOnRelease set to true.
                                Marshal.ReleaseComObject(s);
                            }
                        }
                    }

                    // The row ID becomes the filter's name in the graph, and the connect rows
                    // later look filters up by that name.
                    hr = this.m_graphBuilder.AddFilter(filter, fr.ID);
                    DsError.ThrowExceptionForHR(hr);
                }
            }
            // now connect pins
            foreach (Configuration.data.FilterGraphData.connectRow cr in graph.GetconnectRows())
            {
                IPin srcPin, destPin;
                IBaseFilter f;
                // Each connect row names a source and a destination filter plus a pin on each.
                // Connect may insert intermediate filters if the two pins do not connect directly.
                hr = this.m_graphBuilder.FindFilterByName(cr.src, out f);
                DsError.ThrowExceptionForHR(hr);
                hr = f.FindPin(cr.srcpin, out srcPin);
                DsError.ThrowExceptionForHR(hr);
                hr = this.m_graphBuilder.FindFilterByName(cr.dest, out f);
                DsError.ThrowExceptionForHR(hr);
                hr = f.FindPin(cr.destpin, out destPin);
                DsError.ThrowExceptionForHR(hr);
                hr = this.m_graphBuilder.Connect(srcPin, destPin);
                DsError.ThrowExceptionForHR(hr);
            }
        }
        /// <summary>
        /// Returns the first row whose name equals val exactly, using case-sensitive string
        /// comparison. It returns null when there is no match or the array is empty.
        /// </summary>
        private static Configuration.data.FilterGraphData.PARAMRow FindParameter(Configuration.data.FilterGraphData.PARAMRow[] rows, string val)
        {
            Configuration.data.FilterGraphData.PARAMRow o = null;
            foreach (Configuration.data.FilterGraphData.PARAMRow r in rows)
            {
                if (r.name == val)
                {
                    o = r;
                    break;
                }
            }
            return o;
        }
    }
}

namespace GUI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Threading;
	using Zenrario.AVStreams;

	/// <summary>
	/// Base class for dialogs.
	/// This class emulates modal dialog behaviour with its own message loop.
	/// </summary>
	public class BaseDialog : GUIBaseForm
	{
		BaseDlgOwner.WindowStateChangedHandler	mi_WndStateChangedHandler;
		StateController							mi_State;
	    ManualResetEvent                        mb_Closed = new ManualResetEvent(false);
		BaseDlgOwner							mi_Owner;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public BaseDialog() 
		{
			mi_Owner = null;
		}

		/// <summary>
		/// Constructor.
		/// You probably want to use this constructor instead of the default one!
		/// </summary>
		/// <param name="i_Owner">Owner of the dialog</param>
		public BaseDialog(BaseDlgOwner i_Owner) 
		{
			mi_Owner = i_Owner;
			mi_State = MainForm.CMMain.globalApplication.Controller;
			
			mi_WndStateChangedHandler = 
				new BaseDlgOwner.WindowStateChangedHandler(OnOwnerWndStateChanged);
		}

		/// <summary>
		/// OnCreateControl
		/// </summary>
		protected override void OnCreateControl()
		{
			//Make sure the system menu is visible
			ControlBox     = true;
			MinimizeBox    = true;
			MaximizeBox    = false;
			ShowInTaskbar  = false;
			
			base.OnCreateControl();
		}

		/// <summary>
		/// Map from ShowDialog to show. 
		/// Calling Show() on a BaseDialog will throw an exception!
		/// </summary>
		public new void Show() 
		{
			// Show() would skip the owner checks and the message loop, so it is refused.
			throw(new Exception("You cannot call Show()! Call ShowDialog() instead!"));
		}
		
		/// <summary>
		/// Disable future calls.
		/// This would change owner if called.
		/// </summary>
		public new DialogResult ShowDialog(IWin32Window owner) 
		{
			// The owner argument is ignored, and the owner given to the constructor is always
			// used.
			return(ShowDialog());
		}

		/// <summary>
		/// My ShowDialog()
		/// </summary>
		public new DialogResult ShowDialog() 
		{
			//we should always use our own owner
			Owner = (System.Windows.Forms.Form)mi_Owner;
			
			// This check comes after the Owner assignment, so a null owner is already assigned
			// before the throw.
			if (mi_Owner == null)
			{
				throw(new Exception("You must set the owner " +
									"of classes derived from BaseDialog!"));
			}

			mi_Owner.WindowStateChanged += mi_WndStateChangedHandler;

			// Reading Handle forces the window handle to be created before CenterToParent and the
			// message loop, even when the owner is minimized and the dialog is not shown yet.
			IntPtr i_Tmp = Handle;
		
			CenterToParent();

			// If the owner starts minimized, the dialog stays hidden until the owner's state
			// changes.
			if (mi_Owner.WindowState != FormWindowState.Minimized)
			{
				base.Show();
			}

			OnStartDialog();

			// Reset before looping so a Set left over from an earlier run of this dialog does not
			// end the loop at once.
			mb_Closed.Reset();
			// This loop replaces the modal loop of Form.ShowDialog. It polls every 50 ms until
			// Close() sets mb_Closed, so the dialog only ends through this class's Close(), not
			// through base.Close() alone.
			while(!mb_Closed.WaitOne(0))
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
						
			// Unsubscribe here so a closed dialog no longer reacts to the owner's later state
			// changes.
			mi_Owner.WindowStateChanged -= mi_WndStateChangedHandler;
			if (mi_Owner.WindowState != FormWindowState.Minimized)
			{
				mi_Owner.Activate();
			}
			
			return DialogResult;
		}

		/// <summary>
		/// OnLoad
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{			
			if (mi_Owner != null)
			{
				mi_Owner.Enabled = false;
			}

			base.OnLoad(e);
		}
		
		/// <summary>
		/// Close
		/// </summary>
		public new void Close() 
		{
			// Re-enable the owner before closing. OnLoad disabled it to imitate modal behaviour.
			mi_Owner.Enabled = true;
			base.Close();
			mb_Closed.Set();
		}

		/// <summary>
		/// OnClosed
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (mi_Owner != null)
			{
				mi_Owner.Enabled = true;
			}
			mb_Closed.Set();
			base.OnClosed(e);
		}

		/// <summary>
		/// OnOwnerWndStateChanged
		/// </summary>
		protected virtual void OnOwnerWndStateChanged(FormWindowState e_State)
		{
			bool b = (e_State == FormWindowState.Minimized);
			// The owner is enabled only while it is minimized, so the user can restore it from the
			// taskbar. It is disabled again when it is restored.
			mi_Owner.Enabled = b;
			CenterToParent();
			Visible = !b;
			// The packet stream CPU load is lowered to 40 while the dialog is hidden, and set back
			// to 95 when it is shown again.
			BasicPacketStream.CpuLoad = b ? 40 : 95;
			mi_State.SetStateFile(null);
		}

		/// <summary>
		/// OnStartDialog
		/// </summary>
		protected virtual void OnStartDialog()
		{}

		/// <summary>
		/// OnCloseButton
		/// </summary>
		protected virtual void OnCloseButton()
		{}

		/// <summary>
		/// WndProc
		/// </summary>
		protected override void WndProc(ref Message Msg) 
		{
			// This is the non-client left mouse button down message. The close and minimize
			// caption buttons are routed to the overrides below. Every other non-client click is
			// swallowed, so the caption cannot be used to drag the dialog.
			if (Msg.Msg == 0x00a1)
			{
				int i_Code = ((int)Msg.WParam);
				if (i_Code == 0x14) //close button
				{
					OnCloseButton();
					return;
				}
				else if (i_Code == 0x08) //minimize
				{
					// Minimizing the dialog minimizes the owner instead. The owner's
					// WindowStateChanged event then hides this dialog through
					// OnOwnerWndStateChanged.
					mi_Owner.WindowState = FormWindowState.Minimized;
					return;
				}
				return;
			}
			
			base.WndProc(ref Msg);
		}
	}

	/// <summary>
	/// Label that trims its text according to the set trimming mode.
	/// </summary>
	public class TrimmingLabel : Label 
	{
		protected StringTrimming mi_Trimming;

		/// <summary>
		/// Set trim
		/// </summary>
		public StringTrimming Trimming
		{
			set { mi_Trimming = value; }
		}

		/// <summary>
		/// GetStringFormat
		/// </summary>
		protected StringFormat GetStringFormat() 
			// This is a helper function that takes TextAlign and
			// returns the appropriate StringFormat object.
		{   
			StringFormat format = new StringFormat();

			#region Text Alignment
			switch (TextAlign)
			{
				case ContentAlignment.BottomLeft:
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Far;
					break;

				case ContentAlignment.BottomCenter:
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Far;
					break;

				case ContentAlignment.BottomRight:
					format.Alignment = StringAlignment.Far;
					format.LineAlignment = StringAlignment.Far;
					break;

				case ContentAlignment.MiddleLeft:
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Center;
					break;

				case ContentAlignment.MiddleCenter:
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					break;

				case ContentAlignment.MiddleRight:
					format.Alignment = StringAlignment.Far;
					format.LineAlignment = StringAlignment.Center;
					break;

				case ContentAlignment.TopLeft:
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Near;
					break;

				case ContentAlignment.TopCenter:
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Near;
					break;

				case ContentAlignment.TopRight:
					format.Alignment = StringAlignment.Far;
					format.LineAlignment = StringAlignment.Near;
					break;  
			}
			#endregion

			#region RightToLeft format
			if (RightToLeft == RightToLeft.Yes)
			{
				format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
			}
			#endregion

			#region Text Hiding/Showing
			if (UseMnemonic == false)
			{
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			}
			else if (ShowKeyboardCues)
			{
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			}
			else
			{
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
			}
			if (AutoSize) 
			{
				format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			}
			#endregion
			
			// The trimming set through Trimming is applied on top of the alignment, direction and
			// hotkey settings above. This is what makes long text end in the chosen trimming
			// style.
			format.Trimming = mi_Trimming;
			return(format);
		}
			
		/// <summary>
		/// OnPaint
		/// </summary>
		protected override void OnPaint(PaintEventArgs ev) 
		{
			#region Formatting
			// We'll create a StringFormat and pass it to DrawString so that it 
			// knows how to render the text... 
			StringFormat format = GetStringFormat();
			#endregion
			
			if (Enabled) 
			{
				// The brush is disposed after each paint. The StringFormat created for each paint
				// is not disposed.
				Brush brush = new SolidBrush(ForeColor);
				ev.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
				brush.Dispose();
			} 
			else 
			{ 
				// Disabled
				ControlPaint.DrawStringDisabled(ev.Graphics, Text, Font, 
					SystemColors.Control, ClientRectangle, format);
			}            
		}
	}
} //GUI

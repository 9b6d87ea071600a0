using System.Windows.Forms;

namespace GUI
{
	/// <summary>
	/// Form base class that raises WindowStateChanged whenever the window state changes.
	/// </summary>
	public class BaseDlgOwner : System.Windows.Forms.Form
	{
		public delegate void WindowStateChangedHandler( FormWindowState e_State );
	    public event WindowStateChangedHandler WindowStateChanged;

		/// <summary>
		/// Starts as Normal, the enum default, so a window that opens in Normal raises nothing
		/// until its state first changes.
		/// </summary>
		FormWindowState me_LastWndState ;

		protected override void WndProc( ref Message Msg )
		{
			// Pass the Msg struct into the original WndProc method
			base.WndProc (ref Msg);

			const int WM_WINDOWPOSCHANGED = 71 ;

			if( ( Msg.Msg == WM_WINDOWPOSCHANGED ) &&
				( me_LastWndState != this.WindowState ) )
			{
				// Stored before raising, so a handler that triggers another position change does
				// not report the same state twice.
				me_LastWndState = this.WindowState ;

				if( WindowStateChanged != null )
				{
					WindowStateChanged( me_LastWndState );
				}
			}
		}
	}
}

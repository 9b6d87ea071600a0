/*
 * Combines a horizontal scroll bar and a shuttle bar into one 36-pixel-high control, with the
 * scroll bar on top and the shuttle bar below. Position properties, limits and background colors
 * are passed straight to the scroll bar. The scroll bar's Scroll and ValueChanged events are
 * raised again with this control as sender. Shuttle movement is added to the scroll bar's Value
 * and reported as a Scroll event. A direct scroll resets the shuttle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace GUI.MainForm.VideoScroller
{
	public class cVideoScroller : System.Windows.Forms.Control
	{
		#region ScrollBars
		protected cBackScrollBarH mi_ScrollBar;
		protected cShuttleBarH mi_ShuttleBar;

		public cVideoScroller()
		{
			mi_ScrollBar = new cBackScrollBarH();
			mi_ShuttleBar = new cShuttleBarH();
			SuspendLayout();
			Controls.Add(mi_ScrollBar);
			Controls.Add(mi_ShuttleBar);
			Name = "cVideoScroller";
			Text = "cVideoScroller";
			Size = new System.Drawing.Size(200, 36);
			ResumeLayout(false);
			mi_ScrollBar.Scroll += new ScrollEventHandler(OnScroll);
			mi_ScrollBar.ValueChanged += new EventHandler(OnValueChanged);
			mi_ShuttleBar.Shuttle += new ScrollEventHandler(OnShuttle);
			mi_ShuttleBar.StartStop += new cShuttleBarH.StartStopDelegate(OnShuttleStartStop);
		}

		/// <summary>
		/// Both children take the full control width at 17 pixels high; the shuttle bar sits at
		/// y=19, so 17 + 2 pixel gap + 17 gives the 36 pixel height.
		/// </summary>
		protected override void OnCreateControl()
		{			
			Size i_ItemSize = new Size(Width, 17);
			mi_ScrollBar.Size = i_ItemSize;
			mi_ShuttleBar.Size = i_ItemSize;
			mi_ScrollBar.Location = new Point(0,0);
			mi_ShuttleBar.Location = new Point(0,19);
			Height = 36;
			base.OnCreateControl();
		}
		#endregion
		
		#region Events
		private ScrollEventHandler scrollHandler;
		/// <summary>
		/// The add and remove accessors are marked Synchronized, so they lock the instance and
		/// concurrent subscriptions cannot lose a handler while the delegate is being combined or
		/// removed.
		/// </summary>
		public event ScrollEventHandler Scroll { 
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add {   scrollHandler = (ScrollEventHandler)Delegate.Combine(scrollHandler, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove { scrollHandler = (ScrollEventHandler)Delegate.Remove(scrollHandler, value); }
		}

		
		private EventHandler valueChangedHandler;
		public event EventHandler ValueChanged { 
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add {   valueChangedHandler = (EventHandler)Delegate.Combine(valueChangedHandler, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove { valueChangedHandler = (EventHandler)Delegate.Remove(valueChangedHandler, value); }
		}

		
		private cShuttleBarH.StartStopDelegate shuttleStartStopHandler;
		public event cShuttleBarH.StartStopDelegate ShuttleStartStop { 
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add {   shuttleStartStopHandler = (cShuttleBarH.StartStopDelegate)Delegate.Combine(shuttleStartStopHandler, value); }
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove { shuttleStartStopHandler = (cShuttleBarH.StartStopDelegate)Delegate.Remove(shuttleStartStopHandler, value); }
		}
		#endregion

		#region Public Methods
		#region Get/Set
		public int Minimum
		{
			get
			{
				return mi_ScrollBar.Minimum;
			}
			set
			{
				mi_ScrollBar.Minimum = value;
			}
		}
		public int Maximum
		{
			get
			{
				return mi_ScrollBar.Maximum;
			}
			set
			{
				mi_ScrollBar.Maximum = value;
			}
		}
		/// <summary>
		/// Write-only; the value is stored only in the shuttle bar.
		/// </summary>
		public int ShuttleEnd
		{
			set
			{
				mi_ShuttleBar.ShuttleEnd = value;
			}
		}
		/// <summary>
		/// Returns the shuttle bar's own Value, not the scroll position.
		/// </summary>
		public int ShuttleSpeed
		{
			get
			{
				return mi_ShuttleBar.Value;
			}
		}
		public int LargeChange
		{
			get
			{
				return mi_ScrollBar.LargeChange;
			}
			set
			{
				mi_ScrollBar.LargeChange = value;
			}
		}
		public int SmallChange
		{
			get
			{
				return mi_ScrollBar.SmallChange;
			}
			set
			{
				mi_ScrollBar.SmallChange = value;
			}
		}
		public int Value
		{
			get
			{
				return mi_ScrollBar.Value;
			}
			set
			{
				mi_ScrollBar.Value = value;
			}
		}
		/// <summary>
		/// One setting drives both children: the scroll bar's repeat delay and the shuttle bar's
		/// timer interval.
		/// </summary>
		public int RepeatDelay
		{
			set
			{
				mi_ScrollBar.RepeatDelay = value;
				mi_ShuttleBar.TimerInterval = value;
			}
		}

		#endregion
		public void ResetShuttle(bool b_Invalidate)
		{
			mi_ShuttleBar.Reset(b_Invalidate);
		}

		#region Background-Color
		public void AddBackgroundColor(int s32_StartPos, int s32_EndPos, System.Drawing.Color i_Color)
		{
			mi_ScrollBar.AddBackgroundColor(s32_StartPos, s32_EndPos, i_Color);
		}
		public void ResetBackgroundColors()
		{
			mi_ScrollBar.ResetBackgroundColors();
		}
		#endregion
		#endregion
		#region Private Methods
		#region Event Handler
		protected void OnValueChanged(object sender, EventArgs ev) {
			if (valueChangedHandler!=null) 
			{
				valueChangedHandler(this, ev);
			}
		}
		/// <summary>
		/// The event is raised again with this control as sender, then the shuttle bar is reset
		/// with false so the reset does not request a repaint.
		/// </summary>
		protected void OnScroll(object sender, ScrollEventArgs ev) {
			if (scrollHandler!=null) 
			{
				scrollHandler(this, ev);
			}
			mi_ShuttleBar.Reset(false);
		}
		/// <summary>
		/// NewValue is an offset, not a position. For example, Value 100 and NewValue -5 give 95,
		/// and Scroll is then raised as ThumbTrack with 95, just like a drag.
		/// </summary>
		protected void OnShuttle(object sender, ScrollEventArgs ev) {
			mi_ScrollBar.Value += ev.NewValue;
			if (scrollHandler!=null) 
			{
				scrollHandler(this, new ScrollEventArgs(ScrollEventType.ThumbTrack, mi_ScrollBar.Value));
			}
		}
		private void OnShuttleStartStop(bool b_Active) {
			if (shuttleStartStopHandler!=null) 
			{
				shuttleStartStopHandler(b_Active);
			}
		}
		#endregion
		#region (Re)Paint
		/// <summary>
		/// Invalidating the composite also invalidates both children so they repaint together.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			base.OnInvalidated (e);
			mi_ScrollBar.Invalidate();
			mi_ShuttleBar.Invalidate();
		}
		/// <summary>
		/// Only the widths follow resizes; the heights and positions are set once in
		/// OnCreateControl.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			mi_ScrollBar.Width = Width;
			mi_ShuttleBar.Width = Width;
		}
		#endregion
		#endregion
	}
}

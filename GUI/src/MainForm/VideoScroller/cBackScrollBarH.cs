using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace GUI.MainForm.VideoScroller
{
	/// <summary>
	/// Horizontal scroll bar drawn on a plain control, with coloured ranges painted on its track.
	/// Value is clamped to [Minimum, Maximum] and the thumb reaches Maximum.
	/// </summary>
	public class cBackScrollBarH : System.Windows.Forms.Control
	{
		private struct ColorRange
		{
			public int Start, End;
			public Color Color;
		}

		private int ms32_Minimum;
		private int ms32_Maximum = 100;
		private int ms32_Value;
		private int ms32_LargeChange = 10;
		private int ms32_SmallChange = 1;
		private int ms32_RepeatDelay = 60;
		private ArrayList mi_Colors = new ArrayList();
		private Timer mi_RepeatTimer = new Timer();
		private ScrollEventType me_Repeat;
		private bool mb_Pressed;
		private bool mb_Dragging;
		private int ms32_DragOffset;
		private int ms32_MouseX;

		public event ScrollEventHandler Scroll;
		public event EventHandler ValueChanged;

		public cBackScrollBarH()
		{
			Name = "cBackScrollBarH";
			BackColor = ControlPaint.Light(SystemColors.Control);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
			mi_RepeatTimer.Tick += new EventHandler(OnRepeatTimer);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mi_RepeatTimer.Stop();
				mi_RepeatTimer.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Get/Set
		public int Minimum
		{
			get { return ms32_Minimum; }
			set { ms32_Minimum = value; Value = ms32_Value; Invalidate(); }
		}
		public int Maximum
		{
			get { return ms32_Maximum; }
			set { ms32_Maximum = value; Value = ms32_Value; Invalidate(); }
		}
		public int LargeChange
		{
			get { return ms32_LargeChange; }
			set { ms32_LargeChange = value; Invalidate(); }
		}
		public int SmallChange
		{
			get { return ms32_SmallChange; }
			set { ms32_SmallChange = value; }
		}
		public int Value
		{
			get { return ms32_Value; }
			set
			{
				int s32_New = Math.Max(ms32_Minimum, Math.Min(ms32_Maximum, value));
				if (s32_New == ms32_Value)
					return;
				ms32_Value = s32_New;
				Invalidate();
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Interval in ms between repeated steps while an arrow or the track is held down.
		/// </summary>
		public int RepeatDelay
		{
			set { ms32_RepeatDelay = Math.Max(1, value); }
		}
		#endregion

		#region Background-Color
		/// <summary>
		/// Paints the values from start to end (both included) in the colour; later ranges are
		/// painted over earlier ones.
		/// </summary>
		public void AddBackgroundColor(int s32_StartPos, int s32_EndPos, Color i_Color)
		{
			ColorRange i_Range;
			i_Range.Start = s32_StartPos;
			i_Range.End = s32_EndPos;
			i_Range.Color = i_Color;
			mi_Colors.Add(i_Range);
		}
		public void ResetBackgroundColors()
		{
			mi_Colors.Clear();
		}
		#endregion

		#region Geometry
		// The arrow buttons are square; the track lies between them.
		private int ButtonWidth { get { return Math.Min(Height, Width / 2); } }
		private int TrackLength { get { return Width - 2 * ButtonWidth; } }
		private int ThumbWidth
		{
			get
			{
				int s32_Range = ms32_Maximum - ms32_Minimum;
				if (s32_Range <= 0)
					return TrackLength;
				long s64_Width = (long)TrackLength * ms32_LargeChange / (s32_Range + ms32_LargeChange);
				return (int)Math.Min(TrackLength, Math.Max(8, s64_Width));
			}
		}
		/// <summary>
		/// Left edge of the thumb when it stands at the value.
		/// </summary>
		private int ValueToX(int s32_Value)
		{
			int s32_Range = ms32_Maximum - ms32_Minimum;
			if (s32_Range <= 0)
				return ButtonWidth;
			return ButtonWidth + (int)((long)(s32_Value - ms32_Minimum) * (TrackLength - ThumbWidth) / s32_Range);
		}
		private int XToValue(int s32_X)
		{
			int s32_Free = TrackLength - ThumbWidth;
			if (s32_Free <= 0)
				return ms32_Minimum;
			return ms32_Minimum + (int)Math.Round((double)(s32_X - ButtonWidth) * (ms32_Maximum - ms32_Minimum) / s32_Free);
		}
		#endregion

		#region Scrolling
		private void Fire(ScrollEventType e_Type, int s32_NewValue)
		{
			// The value is set before the event, so a value set by a handler is the one that stays.
			Value = s32_NewValue;
			if (Scroll != null)
				Scroll(this, new ScrollEventArgs(e_Type, ms32_Value));
		}

		private void Step()
		{
			int s32_ThumbX = ValueToX(ms32_Value);
			switch (me_Repeat)
			{
				case ScrollEventType.SmallDecrement:
					Fire(me_Repeat, ms32_Value - ms32_SmallChange);
					break;
				case ScrollEventType.SmallIncrement:
					Fire(me_Repeat, ms32_Value + ms32_SmallChange);
					break;
				case ScrollEventType.LargeDecrement:
					// Paging stops once the thumb has reached the mouse.
					if (ms32_MouseX < s32_ThumbX)
						Fire(me_Repeat, ms32_Value - ms32_LargeChange);
					break;
				case ScrollEventType.LargeIncrement:
					if (ms32_MouseX >= s32_ThumbX + ThumbWidth)
						Fire(me_Repeat, ms32_Value + ms32_LargeChange);
					break;
			}
		}

		private void OnRepeatTimer(object sender, EventArgs e)
		{
			mi_RepeatTimer.Interval = ms32_RepeatDelay;
			Step();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!Enabled || e.Button != MouseButtons.Left)
				return;
			mb_Pressed = true;
			ms32_MouseX = e.X;
			int s32_ThumbX = ValueToX(ms32_Value);
			if (e.X >= s32_ThumbX && e.X < s32_ThumbX + ThumbWidth)
			{
				mb_Dragging = true;
				ms32_DragOffset = e.X - s32_ThumbX;
				return;
			}
			if (e.X < ButtonWidth)
				me_Repeat = ScrollEventType.SmallDecrement;
			else if (e.X >= Width - ButtonWidth)
				me_Repeat = ScrollEventType.SmallIncrement;
			else
				me_Repeat = (e.X < s32_ThumbX) ? ScrollEventType.LargeDecrement : ScrollEventType.LargeIncrement;
			Step();
			// The first repeat waits longer, so that a single click gives a single step.
			mi_RepeatTimer.Interval = ms32_RepeatDelay * 5;
			mi_RepeatTimer.Start();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			ms32_MouseX = e.X;
			if (mb_Dragging)
			{
				int s32_New = Math.Max(ms32_Minimum, Math.Min(ms32_Maximum, XToValue(e.X - ms32_DragOffset)));
				if (s32_New != ms32_Value)
					Fire(ScrollEventType.ThumbTrack, s32_New);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			mi_RepeatTimer.Stop();
			if (!mb_Pressed)
				return;
			mb_Pressed = false;
			if (mb_Dragging)
			{
				mb_Dragging = false;
				Fire(ScrollEventType.ThumbPosition, ms32_Value);
			}
			Fire(ScrollEventType.EndScroll, ms32_Value);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			mi_RepeatTimer.Stop();
			mb_Pressed = false;
			mb_Dragging = false;
			Invalidate();
		}
		#endregion

		#region (Re)Paint
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics i_Graph = e.Graphics;
			int s32_Button = ButtonWidth;
			i_Graph.Clear(BackColor);

			// Each range covers the thumb centres of its first and last value.
			int s32_Half = ThumbWidth / 2;
			foreach (ColorRange i_Range in mi_Colors)
			{
				int s32_X1 = ValueToX(i_Range.Start) + s32_Half;
				int s32_X2 = ValueToX(i_Range.End) + s32_Half;
				if (s32_X2 < s32_X1)
					continue;
				using (Brush i_Brush = new SolidBrush(i_Range.Color))
					i_Graph.FillRectangle(i_Brush, s32_X1, 1, s32_X2 - s32_X1 + 1, Height - 2);
			}

			ButtonState e_State = Enabled ? ButtonState.Normal : ButtonState.Inactive;
			ControlPaint.DrawScrollButton(i_Graph, 0, 0, s32_Button, Height, ScrollButton.Left, e_State);
			ControlPaint.DrawScrollButton(i_Graph, Width - s32_Button, 0, s32_Button, Height, ScrollButton.Right, e_State);
			// Like a standard scroll bar, a disabled one shows no thumb.
			if (Enabled && TrackLength > 0)
				ControlPaint.DrawButton(i_Graph, ValueToX(ms32_Value), 0, ThumbWidth, Height, ButtonState.Normal);
		}
		#endregion
	}
}

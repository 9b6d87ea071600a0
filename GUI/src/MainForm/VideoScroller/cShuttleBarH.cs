/*
 * Implements a horizontal shuttle control. The user drags a centred pointer sideways, and its
 * distance from the centre maps exponentially to a signed Value, up to ShuttleEnd at either end.
 * While Value is nonzero, a WinForms timer repeatedly raises Shuttle, and the interval grows as
 * the pointer nears the centre. StartStop reports true when a drag starts on the pointer, and
 * false when Reset ends an active shuttle. The scale factors used in OnMouseMove are computed
 * while the cached background bitmap is built, so a background paint must happen before a drag
 * gives scaled values.
 */
namespace GUI.MainForm.VideoScroller
{
   using System;
   using System.Drawing;
   using System.Windows.Forms;

   public class cShuttleBarH : Control
   {
      public delegate void StartStopDelegate(bool b_Active);
      public event StartStopDelegate StartStop;
      /// <summary>
      /// Never below 2 (see ShuttleEnd), so log2 of it is at least 1.
      /// </summary>
      private int ms32_EndValue = 64;
      private int ms32_PtrPos;
      private int ms32_Value;
      private int ms32_Interval = 60;
      private int ms32_TimerMax = 60;
      /// <summary>
      /// Pointer position at mouse down; OnMouseUp compares it to tell a click from a drag.
      /// </summary>
      private int ms32_LastPtr;
      private bool mb_Dragging;
      /// <summary>
      /// True from the start of a drag until Reset. It stays true after a release with movement,
      /// which keeps the timer running. It turns the arrow red and makes Reset send
      /// StartStop(false).
      /// </summary>
      private bool mb_FireEvent;
      /// <summary>
      /// Both factors are set only in CreateBackgroundBitmap and stay zero until the first
      /// background paint.
      /// </summary>
      private double mdbl_FactorGui;
      private double mdbl_FactorTimer;
      private Timer mi_RepeatTimer;
      private Bitmap mi_BackgrBmp;
      private int ms32_ScaleDX;

      public cShuttleBarH()
      {
         this.Name = "cShuttleBarH";
         Text = "cShuttleBarH";
         BackColor = ControlPaint.Light(SystemColors.Control);
         mi_RepeatTimer = new Timer();
         mi_RepeatTimer.Tick += new EventHandler(OnRepeatTimer);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Stopped before disposal so no Tick reaches a disposed control.
            mi_RepeatTimer.Stop();
            mi_RepeatTimer.Dispose();
         }
         base.Dispose(disposing);
      }

      protected override void OnCreateControl()
      {
         // Forces an odd height so Height / 2 falls on a single middle pixel row for the base line
         // and arrow.
         Height |= 1;
         base.OnCreateControl();
         SetStyle(ControlStyles.UserPaint, true);
         SetStyle(ControlStyles.AllPaintingInWmPaint, true);
         SetStyle(ControlStyles.DoubleBuffer, true);
      }

      public void Reset(bool b_Invalidate)
      {
         // A drag in progress is never interrupted, even by resize or enable changes.
         if (mb_Dragging)
            return;
         bool b_OldFireValue = mb_FireEvent;

         // fire a stop event, if active
         ms32_PtrPos = Width / 2;
         ms32_Value = 0;
         mb_Dragging = false;
         mb_FireEvent = false;
         mi_RepeatTimer.Stop();
         // StartStop(false) is sent only if a shuttle was active, so repeated resets don't repeat
         // the stop.
         if (StartStop != null)
         {
            if (b_OldFireValue)
               StartStop(false);
         }
         if (b_Invalidate || b_OldFireValue)
            Invalidate();
      }

      private void OnRepeatTimer(object sender, EventArgs e)
      {
         // Stopped while the interval is changed, because OnMouseMove may have changed
         // ms32_Interval since the last tick.
         mi_RepeatTimer.Stop();
         FireShuttleEvent();
         mi_RepeatTimer.Interval = ms32_Interval;
         mi_RepeatTimer.Start();
      }

      public event ScrollEventHandler Shuttle;
      private void FireShuttleEvent()
      {
         if (Shuttle != null && Value != 0)
            Shuttle(this, new ScrollEventArgs(ScrollEventType.ThumbTrack, Value));
      }

      public int ShuttleEnd
      {
         get {return ms32_EndValue;}
         set
         {
            ms32_EndValue = Math.Max(2, value);
            // Drops the cached bitmap so scale and factors are recomputed on the next paint.
            mi_BackgrBmp = null;
         }
      }

      public int Value
      {
         get {return ms32_Value;}
      }

      public int TimerInterval
      {
         get {return ms32_Interval;}
         // The setter sets the base interval used away from the centre; the getter returns the
         // interval currently in effect.
         set {ms32_TimerMax = value;}
      }

      protected override void OnSizeChanged(EventArgs ev)
      {
         base.OnSizeChanged(ev);
         mi_BackgrBmp = null;
         Reset(true);
      }

      protected override void OnEnabledChanged(EventArgs ev)
      {
         base.OnEnabledChanged(ev);
         mi_BackgrBmp = null;
         Reset(true);
      }

      protected void CreateBackgroundBitmap(Graphics i_GraphDC)
      {
         if (mi_BackgrBmp != null)
            return;

         // The mouse ptr can move from [18..Half], which is Width / 2
         int s32_Range = Math.Max(1, Width / 2 - (2 * 8 + 2));
         // How much do we increase the MWD intensity, on each mouse movement?
         mdbl_FactorGui = Math.Log(ShuttleEnd, 2) / s32_Range;
         // 1 MWD mouse step (at 18) == ms32_ScaleDX
         ms32_ScaleDX = Math.Max(1, (int)(1.0 / mdbl_FactorGui));
         mdbl_FactorTimer = ms32_ScaleDX / 30.0;

         // Drawn into the area between the two 8-pixel end caps, so bitmap x equals control x
         // minus 8.
         mi_BackgrBmp = new Bitmap(Math.Max(1, Width - 16), Height, i_GraphDC);
         Graphics  i_Graph = Graphics.FromImage(mi_BackgrBmp);

         // Erase background
         Brush i_BrushBack = new SolidBrush(BackColor);
         i_Graph.FillRectangle(i_BrushBack, 0, 0, Width - 16, Height);
         i_BrushBack.Dispose();

         Pen i_Pen = new Pen(Enabled ? Color.DarkSlateGray : SystemColors.GrayText);

         // base line
         i_Graph.DrawLine(i_Pen, 0, Height / 2, Width - 8, Height / 2);
         // The control centre Width / 2 expressed in bitmap coordinates.
         int s32_Half = Width / 2 - 8;

         // action points
         int s32_Pos = 0;
         // Tick marks every ScaleDX pixels from the centre both ways, each step being one unit of
         // log2 Value.
         while (s32_Pos < s32_Half)
         {
            i_Graph.DrawLine(i_Pen, s32_Half + s32_Pos, Height / 3, s32_Half + s32_Pos, Height * 2 / 3);
            i_Graph.DrawLine(i_Pen, s32_Half - s32_Pos, Height / 3, s32_Half - s32_Pos, Height * 2 / 3);
            s32_Pos += ms32_ScaleDX;
         }

         // center mark
         i_Graph.DrawLine(i_Pen, s32_Half - 1, 2, s32_Half - 1, Height - 3);
         i_Graph.DrawLine(i_Pen, s32_Half + 0, 2, s32_Half + 0, Height - 3);
         i_Graph.DrawLine(i_Pen, s32_Half + 1, 2, s32_Half + 1, Height - 3);

         i_Pen.Dispose();
      }

      protected override void OnPaintBackground(PaintEventArgs ev)
      {
         CreateBackgroundBitmap(ev.Graphics);
         ev.Graphics.DrawImage(mi_BackgrBmp, 8, 0, Width - 16, Height);
      }

      protected override void OnPaint(PaintEventArgs ev)
      {
         // outside areas, with moving ptr
         ControlPaint.DrawButton(ev.Graphics, 0, 0, 8, Height, ButtonState.Normal);
         ControlPaint.DrawButton(ev.Graphics, Width - 8, 0, 8, Height, ButtonState.Normal);

         ButtonState e_State = Enabled ? ButtonState.Normal : ButtonState.Flat;
         ControlPaint.DrawButton(ev.Graphics, ms32_PtrPos - 10, 0, 20, Height, e_State);
         // Red marks an active shuttle, including after release with the pointer left off centre.
         Color i_Color = mb_FireEvent ? Color.Red : Color.Black;
         if (!Enabled)
            i_Color = SystemColors.GrayText;
         Pen i_Pen = new Pen(i_Color);

         int s32_Base = Height / 2; 
         // A 12-pixel line with 3-pixel wedges at both ends, forming a double-headed arrow centred
         // near the pointer.
         ev.Graphics.DrawLine(i_Pen, ms32_PtrPos - 7, s32_Base, ms32_PtrPos - 7 + 12, s32_Base);
         for (int s32_Pos = 1; s32_Pos < 4; s32_Pos++)
         {
            ev.Graphics.DrawLine(i_Pen, ms32_PtrPos - 7 + s32_Pos, s32_Base + s32_Pos,
               ms32_PtrPos - 7 + s32_Pos, s32_Base - s32_Pos);
            ev.Graphics.DrawLine(i_Pen, ms32_PtrPos + 12 - 7 - s32_Pos, s32_Base + s32_Pos,
               ms32_PtrPos + 12 - 7 - s32_Pos, s32_Base - s32_Pos);
         }
         i_Pen.Dispose();
      }

      protected override void OnMouseDown(MouseEventArgs ev)
      {
         // Hit test matches the 20-pixel pointer button drawn in OnPaint; a click anywhere else
         // stops the shuttle.
         if (ev.X > (ms32_PtrPos - 10) && ev.X < (ms32_PtrPos + 10))
         {
            mb_Dragging = true;
            mb_FireEvent = true;
            ms32_LastPtr = ms32_PtrPos;

            if (StartStop != null)
               StartStop(true);

            // start repeat timer
            mi_RepeatTimer.Interval = ms32_Interval;
            mi_RepeatTimer.Start();
         }
         else
            Reset(true);
      }

      protected override void OnMouseUp(MouseEventArgs ev)
      {
         mb_Dragging = false;
         // A release without any movement counts as a click and stops; otherwise the pointer stays
         // latched and shuttling continues.
         if (ms32_LastPtr == ms32_PtrPos)
            Reset(true);
      }

      protected override void OnMouseMove(MouseEventArgs ev)
      {
         if (!mb_Dragging)
            return;
         // MWD pos                           Half
         //              18                Width/2                Width-18
         ms32_PtrPos = Math.Max(18, Math.Min(Width - 18, ev.X));
         // map mouse ptr to MWD value
         double dbl_Dist = ms32_PtrPos - (Width/2);
         // Example with FactorGui 0.06: distance 100 gives 2^6 = 64; distance 0 gives 1, then
         // Sign(0) makes Value 0.
         double dbl_MWD = Math.Pow(2.0, Math.Abs(dbl_Dist) * mdbl_FactorGui);
         ms32_Value = (int)(dbl_MWD + 0.5) * Math.Sign(dbl_Dist);

         // map distance from center to repeat-interval
         int s32_Half = Width / 2;
         // Within ScaleDX of the centre the interval is TimerMax plus a squared term. In the
         // example, distance 0 gives roughly 60 + 30² = 960 ms. When the new interval is more than
         // 100 ms shorter than the running one, a tick is forced at once instead of waiting out
         // the long interval.
         int s32_DistToHalf = Math.Abs(s32_Half - ms32_PtrPos);
         if (s32_DistToHalf < ms32_ScaleDX)
         {
            double dbl_Adjust = ms32_ScaleDX - s32_DistToHalf;
            dbl_Adjust = dbl_Adjust / mdbl_FactorTimer;
            ms32_Interval = (int)dbl_Adjust;
            // for the x^2 mapping
            ms32_Interval = ms32_TimerMax + (int)(dbl_Adjust * dbl_Adjust);
         }
         else
         {
            // At or beyond one tick mark from the centre, the interval is the base TimerMax.
            ms32_Interval = ms32_TimerMax;
         }

         // check whether to restart the timer
         if ((ms32_Interval + 100) < mi_RepeatTimer.Interval)
            OnRepeatTimer(null, null);

         Invalidate();
      }
   }
}

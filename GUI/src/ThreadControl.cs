/*
 * Runs an ActionObject's Run method on a background thread and shows its progress in a modal
 * dialog. OnStartDialog wires the action's delegates to this dialog's methods, then starts the
 * worker and a 250 ms timer. The worker reports through SetActionText, SetCurrentProgressValue,
 * SetTotalProgressMaximum and TotalProgressIncrement; the progress setters only store numbers, and
 * the timer's Elapsed handler moves them into the controls on the UI thread, because
 * SynchronizingObject is this form. Once the worker calls SetDialogResult, the next tick closes
 * the dialog. Cancel clears BasicPacketStream.KeepRunning and invokes the optional abort callback.
 */
namespace GUI
{
	using System;
	using System.Collections;
	using System.IO;
	using System.ComponentModel;
	using System.Windows.Forms;
	using GUI.Actions;
	using MainForm;
	using Configuration;
	using Zenrario.AVStreams;
	using StringResources;

	public class ThreadControl : GUI.BaseDialog
	{
		public delegate void delProviderAbortAction();
		public delegate int delProviderGetProgress();

		public delProviderAbortAction CallbackAbortAction;
		public delProviderGetProgress CallbackGetProgress;
		/// <summary>
		/// Set in the constructor and cleared in OnClosing, so Instance is null while no dialog is
		/// open.
		/// </summary>
		private static ThreadControl	mi_Instance;

		public static ThreadControl Instance
		{
			get { return mi_Instance; }
		}

		private System.ComponentModel.Container  components;

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ProgressBar TotalProgress;
		private System.Windows.Forms.ProgressBar CurrentProgress;
		private System.Windows.Forms.Button but_cancel;
		private System.Windows.Forms.Button butPauseCont;
		private System.Windows.Forms.Label txtTime;
		private System.Windows.Forms.Label txtComplete;
		private TrimmingLabel txtAction;

		private StateController mi_State = CMMain.globalApplication.Controller;
		private System.Timers.Timer InfoTimer;
		private DateTime StartTime;

		private System.Threading.Thread worker;
		private ActionObject actionObject;

		private DialogResult internalResult;
		/// <summary>
		/// History of shown action texts; the constructor seeds it with an empty string so a pop
		/// never empties it.
		/// </summary>
		private Stack	msgStack;

		private bool		mb_ThreadFinished;
		private bool		mb_Aborted;

		/// <summary>
		/// Reached from the worker through ResultDelegateMethod; it only records the result, and
		/// InfoTimer_Elapsed closes the dialog on its next tick.
		/// </summary>
		private void SetDialogResult(DialogResult result)
		{
			internalResult = result;
			mb_ThreadFinished = true;
		}

		private bool		mb_AddTotalProgress;
		private int			ms32_TotProgrMax;
		private int			ms32_TotProgrValue; 
		private int			ms32_CurProgrValue; 


		/// <summary>
		/// "~POP_MESSAGE" returns to the previous text only while more than the seed entry remains;
		/// otherwise it is treated like any other "~" key, looked up as a resource and pushed.
		/// Example: "A", then "B", then "~POP_MESSAGE" shows "A" again. A file name is appended in
		/// quotes only when the text is not empty.
		/// </summary>
		private void SetActionText(string text, string currentFile)
		{
			if (text == "~POP_MESSAGE" && msgStack.Count > 1)
			{
				msgStack.Pop();
				text = (string)msgStack.Peek();
			}
			else
			{
				if (text.StartsWith("~"))
					text = Resource.CurrentResource[text];
				msgStack.Push(text);
			}
			if (currentFile != null && text.Length > 0)
				text = text + "  \"" + Path.GetFileName(currentFile) + "\"";
			txtAction.Text = text;
		}

		public ThreadControl(ActionObject action) : base(CMMain.globalApplication)
		{
			mi_Instance = this;

			InitializeComponent();
			actionObject = action;
			mb_Aborted = false;
			mb_ThreadFinished = false;
			msgStack = new Stack();
			msgStack.Push(string.Empty);

			ms32_TotProgrValue = 0;
			// Starting the maximum at 1 keeps the total-progress division defined before
			// SetTotalProgressMaximum is called.
			ms32_TotProgrMax = 1;

			mb_AddTotalProgress = true;
			
			txtAction.Trimming = System.Drawing.StringTrimming.EllipsisPath;
			txtAction.Height = 14;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form Designer generierter Code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ThreadControl));
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.CurrentProgress = new System.Windows.Forms.ProgressBar();
			this.TotalProgress = new System.Windows.Forms.ProgressBar();
			this.InfoTimer = new System.Timers.Timer();
			this.txtAction = new GUI.TrimmingLabel();
			this.txtComplete = new System.Windows.Forms.Label();
			this.but_cancel = new System.Windows.Forms.Button();
			this.butPauseCont = new System.Windows.Forms.Button();
			this.txtTime = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.InfoTimer)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// CurrentProgress
			// 
			this.CurrentProgress.AccessibleDescription = resources.GetString("CurrentProgress.AccessibleDescription");
			this.CurrentProgress.AccessibleName = resources.GetString("CurrentProgress.AccessibleName");
			this.CurrentProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CurrentProgress.Anchor")));
			this.CurrentProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CurrentProgress.BackgroundImage")));
			this.CurrentProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CurrentProgress.Dock")));
			this.CurrentProgress.Enabled = ((bool)(resources.GetObject("CurrentProgress.Enabled")));
			this.CurrentProgress.Font = ((System.Drawing.Font)(resources.GetObject("CurrentProgress.Font")));
			this.CurrentProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CurrentProgress.ImeMode")));
			this.CurrentProgress.Location = ((System.Drawing.Point)(resources.GetObject("CurrentProgress.Location")));
			this.CurrentProgress.Name = "CurrentProgress";
			this.CurrentProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CurrentProgress.RightToLeft")));
			this.CurrentProgress.Size = ((System.Drawing.Size)(resources.GetObject("CurrentProgress.Size")));
			this.CurrentProgress.TabIndex = ((int)(resources.GetObject("CurrentProgress.TabIndex")));
			this.CurrentProgress.Text = resources.GetString("CurrentProgress.Text");
			this.CurrentProgress.Visible = ((bool)(resources.GetObject("CurrentProgress.Visible")));
			// 
			// TotalProgress
			// 
			this.TotalProgress.AccessibleDescription = resources.GetString("TotalProgress.AccessibleDescription");
			this.TotalProgress.AccessibleName = resources.GetString("TotalProgress.AccessibleName");
			this.TotalProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TotalProgress.Anchor")));
			this.TotalProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TotalProgress.BackgroundImage")));
			this.TotalProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TotalProgress.Dock")));
			this.TotalProgress.Enabled = ((bool)(resources.GetObject("TotalProgress.Enabled")));
			this.TotalProgress.Font = ((System.Drawing.Font)(resources.GetObject("TotalProgress.Font")));
			this.TotalProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TotalProgress.ImeMode")));
			this.TotalProgress.Location = ((System.Drawing.Point)(resources.GetObject("TotalProgress.Location")));
			this.TotalProgress.Name = "TotalProgress";
			this.TotalProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TotalProgress.RightToLeft")));
			this.TotalProgress.Size = ((System.Drawing.Size)(resources.GetObject("TotalProgress.Size")));
			this.TotalProgress.TabIndex = ((int)(resources.GetObject("TotalProgress.TabIndex")));
			this.TotalProgress.Text = resources.GetString("TotalProgress.Text");
			this.TotalProgress.Visible = ((bool)(resources.GetObject("TotalProgress.Visible")));
			// 
			// InfoTimer
			// 
			this.InfoTimer.Interval = 250;
			this.InfoTimer.SynchronizingObject = this;
			this.InfoTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.InfoTimer_Elapsed);
			// 
			// txtAction
			// 
			this.txtAction.AccessibleDescription = resources.GetString("txtAction.AccessibleDescription");
			this.txtAction.AccessibleName = resources.GetString("txtAction.AccessibleName");
			this.txtAction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtAction.Anchor")));
			this.txtAction.AutoSize = ((bool)(resources.GetObject("txtAction.AutoSize")));
			this.txtAction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtAction.Dock")));
			this.txtAction.Enabled = ((bool)(resources.GetObject("txtAction.Enabled")));
			this.txtAction.Font = ((System.Drawing.Font)(resources.GetObject("txtAction.Font")));
			this.txtAction.Image = ((System.Drawing.Image)(resources.GetObject("txtAction.Image")));
			this.txtAction.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtAction.ImageAlign")));
			this.txtAction.ImageIndex = ((int)(resources.GetObject("txtAction.ImageIndex")));
			this.txtAction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAction.ImeMode")));
			this.txtAction.Location = ((System.Drawing.Point)(resources.GetObject("txtAction.Location")));
			this.txtAction.Name = "txtAction";
			this.txtAction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtAction.RightToLeft")));
			this.txtAction.Size = ((System.Drawing.Size)(resources.GetObject("txtAction.Size")));
			this.txtAction.TabIndex = ((int)(resources.GetObject("txtAction.TabIndex")));
			this.txtAction.Text = resources.GetString("txtAction.Text");
			this.txtAction.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtAction.TextAlign")));
			this.txtAction.Visible = ((bool)(resources.GetObject("txtAction.Visible")));
			// 
			// txtComplete
			// 
			this.txtComplete.AccessibleDescription = resources.GetString("txtComplete.AccessibleDescription");
			this.txtComplete.AccessibleName = resources.GetString("txtComplete.AccessibleName");
			this.txtComplete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtComplete.Anchor")));
			this.txtComplete.AutoSize = ((bool)(resources.GetObject("txtComplete.AutoSize")));
			this.txtComplete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtComplete.Dock")));
			this.txtComplete.Enabled = ((bool)(resources.GetObject("txtComplete.Enabled")));
			this.txtComplete.Font = ((System.Drawing.Font)(resources.GetObject("txtComplete.Font")));
			this.txtComplete.Image = ((System.Drawing.Image)(resources.GetObject("txtComplete.Image")));
			this.txtComplete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtComplete.ImageAlign")));
			this.txtComplete.ImageIndex = ((int)(resources.GetObject("txtComplete.ImageIndex")));
			this.txtComplete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtComplete.ImeMode")));
			this.txtComplete.Location = ((System.Drawing.Point)(resources.GetObject("txtComplete.Location")));
			this.txtComplete.Name = "txtComplete";
			this.txtComplete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtComplete.RightToLeft")));
			this.txtComplete.Size = ((System.Drawing.Size)(resources.GetObject("txtComplete.Size")));
			this.txtComplete.TabIndex = ((int)(resources.GetObject("txtComplete.TabIndex")));
			this.txtComplete.Text = resources.GetString("txtComplete.Text");
			this.txtComplete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtComplete.TextAlign")));
			this.txtComplete.Visible = ((bool)(resources.GetObject("txtComplete.Visible")));
			// 
			// but_cancel
			// 
			this.but_cancel.AccessibleDescription = resources.GetString("but_cancel.AccessibleDescription");
			this.but_cancel.AccessibleName = resources.GetString("but_cancel.AccessibleName");
			this.but_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("but_cancel.Anchor")));
			this.but_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("but_cancel.BackgroundImage")));
			this.but_cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("but_cancel.Dock")));
			this.but_cancel.Enabled = ((bool)(resources.GetObject("but_cancel.Enabled")));
			this.but_cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("but_cancel.FlatStyle")));
			this.but_cancel.Font = ((System.Drawing.Font)(resources.GetObject("but_cancel.Font")));
			this.but_cancel.Image = ((System.Drawing.Image)(resources.GetObject("but_cancel.Image")));
			this.but_cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("but_cancel.ImageAlign")));
			this.but_cancel.ImageIndex = ((int)(resources.GetObject("but_cancel.ImageIndex")));
			this.but_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("but_cancel.ImeMode")));
			this.but_cancel.Location = ((System.Drawing.Point)(resources.GetObject("but_cancel.Location")));
			this.but_cancel.Name = "but_cancel";
			this.but_cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("but_cancel.RightToLeft")));
			this.but_cancel.Size = ((System.Drawing.Size)(resources.GetObject("but_cancel.Size")));
			this.but_cancel.TabIndex = ((int)(resources.GetObject("but_cancel.TabIndex")));
			this.but_cancel.Text = resources.GetString("but_cancel.Text");
			this.but_cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("but_cancel.TextAlign")));
			this.but_cancel.Visible = ((bool)(resources.GetObject("but_cancel.Visible")));
			this.but_cancel.Click += new System.EventHandler(this.but_cancel_Click);
			// 
			// butPauseCont
			// 
			this.butPauseCont.AccessibleDescription = resources.GetString("butPauseCont.AccessibleDescription");
			this.butPauseCont.AccessibleName = resources.GetString("butPauseCont.AccessibleName");
			this.butPauseCont.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butPauseCont.Anchor")));
			this.butPauseCont.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butPauseCont.BackgroundImage")));
			this.butPauseCont.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butPauseCont.Dock")));
			this.butPauseCont.Enabled = ((bool)(resources.GetObject("butPauseCont.Enabled")));
			this.butPauseCont.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butPauseCont.FlatStyle")));
			this.butPauseCont.Font = ((System.Drawing.Font)(resources.GetObject("butPauseCont.Font")));
			this.butPauseCont.Image = ((System.Drawing.Image)(resources.GetObject("butPauseCont.Image")));
			this.butPauseCont.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butPauseCont.ImageAlign")));
			this.butPauseCont.ImageIndex = ((int)(resources.GetObject("butPauseCont.ImageIndex")));
			this.butPauseCont.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butPauseCont.ImeMode")));
			this.butPauseCont.Location = ((System.Drawing.Point)(resources.GetObject("butPauseCont.Location")));
			this.butPauseCont.Name = "butPauseCont";
			this.butPauseCont.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butPauseCont.RightToLeft")));
			this.butPauseCont.Size = ((System.Drawing.Size)(resources.GetObject("butPauseCont.Size")));
			this.butPauseCont.TabIndex = ((int)(resources.GetObject("butPauseCont.TabIndex")));
			this.butPauseCont.Text = resources.GetString("butPauseCont.Text");
			this.butPauseCont.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butPauseCont.TextAlign")));
			this.butPauseCont.Visible = ((bool)(resources.GetObject("butPauseCont.Visible")));
			this.butPauseCont.Click += new System.EventHandler(this.butPauseCont_Click);
			// 
			// txtTime
			// 
			this.txtTime.AccessibleDescription = resources.GetString("txtTime.AccessibleDescription");
			this.txtTime.AccessibleName = resources.GetString("txtTime.AccessibleName");
			this.txtTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTime.Anchor")));
			this.txtTime.AutoSize = ((bool)(resources.GetObject("txtTime.AutoSize")));
			this.txtTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtTime.Dock")));
			this.txtTime.Enabled = ((bool)(resources.GetObject("txtTime.Enabled")));
			this.txtTime.Font = ((System.Drawing.Font)(resources.GetObject("txtTime.Font")));
			this.txtTime.Image = ((System.Drawing.Image)(resources.GetObject("txtTime.Image")));
			this.txtTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtTime.ImageAlign")));
			this.txtTime.ImageIndex = ((int)(resources.GetObject("txtTime.ImageIndex")));
			this.txtTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtTime.ImeMode")));
			this.txtTime.Location = ((System.Drawing.Point)(resources.GetObject("txtTime.Location")));
			this.txtTime.Name = "txtTime";
			this.txtTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtTime.RightToLeft")));
			this.txtTime.Size = ((System.Drawing.Size)(resources.GetObject("txtTime.Size")));
			this.txtTime.TabIndex = ((int)(resources.GetObject("txtTime.TabIndex")));
			this.txtTime.Text = resources.GetString("txtTime.Text");
			this.txtTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtTime.TextAlign")));
			this.txtTime.Visible = ((bool)(resources.GetObject("txtTime.Visible")));
			// 
			// ThreadControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.butPauseCont);
			this.Controls.Add(this.but_cancel);
			this.Controls.Add(this.txtComplete);
			this.Controls.Add(this.txtTime);
			this.Controls.Add(this.txtAction);
			this.Controls.Add(this.CurrentProgress);
			this.Controls.Add(this.TotalProgress);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ThreadControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			((System.ComponentModel.ISupportInitialize)(this.InfoTimer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void InfoTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) 
		{
			// thread beendet		
			if (mb_ThreadFinished)
			{
				mi_State.SetStateFile(null);
				Close();
				return;
			}

			if (worker != null && BasicPacketStream.KeepRunning)
			{
				TimeSpan sub;
				// Elapsed time freezes at 100%. While the worker is suspended, StartTime moves
				// forward by one interval per tick, so paused time is left out of the clock.
				if (TotalProgress.Value < 100)
				{
					sub = (DateTime.Now - StartTime);
					if ((worker.ThreadState & System.Threading.ThreadState.Suspended) == 0)
						txtTime.Text = String.Format("{0:00}:{1:00}:{2:00}", sub.Hours, sub.Minutes, sub.Seconds);
					else
						StartTime = StartTime.AddMilliseconds(InfoTimer.Interval);
				}

				// A callback value is used only when it is positive; otherwise the last value
				// stored by SetCurrentProgressValue stays.
				if (CallbackGetProgress != null && CallbackGetProgress() > 0)
					ms32_CurProgrValue = CallbackGetProgress();
				CurrentProgress.Value = Math.Min(ms32_CurProgrValue, CurrentProgress.Maximum);
				
				double percentCurrentProgress = (double)CurrentProgress.Value / CurrentProgress.Maximum;
				
				// Example with both maxima at 100: a total maximum of 4 with 1 step done and the
				// current bar at 50 gives 0.25 + 0.5/4 = 0.375, shown as 37%.
				double percentTotalProgress = (double)ms32_TotProgrValue / ms32_TotProgrMax;
				if (mb_AddTotalProgress)
					percentTotalProgress += percentCurrentProgress / ms32_TotProgrMax;
				
				int i_Value = (int)(percentTotalProgress * TotalProgress.Maximum);
				TotalProgress.Value = Math.Min(i_Value, TotalProgress.Maximum);
				txtComplete.Text = TotalProgress.Value.ToString()+"%";

				if (CallbackGetProgress == null)
					mi_State.SetTaskbarProgress(txtComplete.Text);
			}
		}

		/// <summary>
		/// The delegates, KeepRunning and StartTime must all be set before worker.Start, because
		/// the worker may report immediately.
		/// </summary>
		protected override void OnStartDialog() 
		{
			butPauseCont.Text = Resource.CurrentResource["PAUSE"];

			internalResult = DialogResult.Cancel;
			
			#region Initialize Action Delegates

			actionObject.HostingControl = this;
			actionObject.ResultDelegateMethod = new ActionObject.SetDialogResultDelegate(this.SetDialogResult);
			actionObject.ActionTextMethod = new ActionObject.SetActionTextDelegate(this.SetActionText);
			actionObject.CurrentProgressValue = new ActionObject.CurrentProgressDelegate(this.SetCurrentProgressValue);
			actionObject.TotalProgressMaximum = new ActionObject.TotalProgressMaxDelegate(this.SetTotalProgressMaximum);
			actionObject.TotalProgressIncrement = new ActionObject.TotalProgressIncrDelegate(this.TotalProgressIncrement);

			#endregion

			// Der Algorithmus darf nicht laenger als mit 95% benutzt werden, sonst kann es zum Systemstillstand kommen
			BasicPacketStream.CpuLoad = 95;

			BasicPacketStream.KeepRunning = true;
			worker = new System.Threading.Thread(new System.Threading.ThreadStart(actionObject.Run));
			worker.CurrentUICulture = new System.Globalization.CultureInfo(Settings.CurrentSettings.Language);
			worker.IsBackground = true;
			worker.Name = actionObject.GetType().Name;

			StartTime = DateTime.Now;
			worker.Start();
			InfoTimer.Enabled = true;
		}

		/// <summary>
		/// A cancel takes priority over any result the worker reported, so the caller sees Abort.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) 
		{
			base.OnClosing(e);
			InfoTimer.Enabled = false;
			worker = null;
			mi_Instance = null;
			if (mb_Aborted)
			{
				DialogResult = DialogResult.Abort;
				return;
			}
			DialogResult = internalResult;
		}

		/// <summary>
		/// Toggles pause by suspending or resuming the worker; the Background flag is set in
		/// OnStartDialog.
		/// </summary>
		private void butPauseCont_Click(object sender, System.EventArgs e) 
		{
			if ((worker.ThreadState & System.Threading.ThreadState.Suspended) != 0)
			{
				worker.Resume();
				butPauseCont.Text = Resource.CurrentResource["PAUSE"];
			}
			else if ((worker.ThreadState & System.Threading.ThreadState.Background) != 0)
			{
				worker.Suspend();
				butPauseCont.Text = Resource.CurrentResource["RESUME"];		
			}
		}

		/// <summary>
		/// The mb_Aborted guard makes repeated clicks harmless. A suspended worker is resumed so it
		/// is not left paused. This method does not close the dialog; closing happens once
		/// SetDialogResult has been called.
		/// </summary>
		private void but_cancel_Click(object sender, System.EventArgs e) 
		{
			if (worker != null && !mb_Aborted)
			{
				mb_Aborted = true;
				BasicPacketStream.KeepRunning = false;
				CurrentProgress.Value = 0;
				TotalProgress.Value = 0;
				txtAction.Text = "";
				if ((worker.ThreadState & System.Threading.ThreadState.Suspended) != 0)
					worker.Resume();
				if (CallbackAbortAction != null)
					CallbackAbortAction();
			}
		}

		/// <summary>
		/// Routes the base dialog's close button through the same cancel path.
		/// </summary>
		protected override void OnCloseButton() 
		{
			but_cancel_Click(null, null);
		}

		private void SetCurrentProgressValue(int s32_Value, bool b_AddTotalProgress)
		{
			ms32_CurProgrValue = s32_Value;
			mb_AddTotalProgress = b_AddTotalProgress;
		}

		/// <summary>
		/// Values below 1 are rejected, which keeps the division in InfoTimer_Elapsed non-zero; the
		/// completed count restarts at 0.
		/// </summary>
		public void SetTotalProgressMaximum(int s32_MaxValue)
		{
			if (s32_MaxValue < 1)
				throw new Exception("Invalid TotalProgressbar Max value");
			ms32_TotProgrMax = s32_MaxValue;
			ms32_TotProgrValue = 0;
		}

		/// <summary>
		/// Starts the next step: the current bar is reset, and the step count rises by one but
		/// never beyond the maximum.
		/// </summary>
		public void TotalProgressIncrement()
		{
			ms32_CurProgrValue = 0;
			ms32_TotProgrValue = Math.Min(ms32_TotProgrValue = ms32_TotProgrValue + 1,ms32_TotProgrMax);
		}
	}
}

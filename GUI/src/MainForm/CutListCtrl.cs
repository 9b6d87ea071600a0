/*
 * Shows the project's cuts as a detail list and turns button, context-menu, double-click and
 * Delete-key actions into calls on the shared State, passing the selected row index. Rows are
 * never edited in place: each CutPointModified, SetDefaults or SettingsChanged event from State
 * rebuilds all rows through UpdateList, which then reselects a row and re-enables the actions. The
 * filling flag keeps selection events raised during that rebuild from reaching State. Buttons and
 * menu items share index positions, so EnableButtons sets both from one index.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Configuration;
using StringResources;
using Zenrario.Algorithms;
using Zenrario.AVStreams;
using Zenrario.Common;

namespace GUI.MainForm
{
	/// <summary>
	/// The cut list: one row per cut with its times and audio delays. Moves, edits, duplicates,
	/// deletes and previews the selected cut, and reports the selection.
	/// </summary>
	public class CutListCtrl : MainBaseControl
	{
		private ListView lvCuts;
		private Button[] buttons;
		/// <summary>
		/// True only while UpdateList rebuilds the rows, so OnSelectionChanged ignores the
		/// selection events it causes.
		/// </summary>
		private bool filling;

		public CutListCtrl()
		{
			lvCuts = new ListView();
			lvCuts.View = View.Details;
			lvCuts.FullRowSelect = true;
			lvCuts.HideSelection = false;
			lvCuts.Dock = DockStyle.Fill;
			lvCuts.SelectedIndexChanged += new EventHandler(OnSelectionChanged);
			lvCuts.DoubleClick += new EventHandler(OnEdit);
			lvCuts.KeyDown += new KeyEventHandler(OnListKeyDown);

			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Right;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.Width = 96;
			// EnableButtons relies on this order: index 0 is move up and index 1 is move down.
			string[] texts = { "Move up", "Move down", "Edit", "Duplicate", "Delete", "Preview" };
			EventHandler[] handlers = { new EventHandler(OnMoveUp), new EventHandler(OnMoveDown), new EventHandler(OnEdit),
				new EventHandler(OnDuplicate), new EventHandler(OnDelete), new EventHandler(OnPreview) };
			buttons = new Button[texts.Length];
			MenuItem[] items = new MenuItem[texts.Length];
			for (int i = 0; i < texts.Length; i++)
			{
				buttons[i] = new Button();
				buttons[i].Text = texts[i];
				buttons[i].Width = 88;
				// six of them fit the panel's height as the cut list is docked
				buttons[i].Height = 22;
				buttons[i].Margin = new Padding(3, 1, 3, 1);
				buttons[i].Click += handlers[i];
				panel.Controls.Add(buttons[i]);
				// Each menu item gets the same handler as the button at its index, so both act
				// alike.
				items[i] = new MenuItem(texts[i], handlers[i]);
			}
			lvCuts.ContextMenu = new ContextMenu(items);
			Controls.Add(lvCuts);
			Controls.Add(panel);

			State.CutPointModified += new CutPointModifiedDelegate(OnCutPointModified);
			State.SetDefaults += new SetDefaultsDelegate(OnSetDefaults);
			State.SettingsChanged += new SettingsChangedDelegate(OnSettingsChanged);
			UpdateList(-1);
		}

		private int SelectedCut
		{
			// Only a single selected row counts; with none or several selected this is -1, which
			// most handlers pass on to State unchanged.
			get { return lvCuts.SelectedIndices.Count == 1 ? lvCuts.SelectedIndices[0] : -1; }
		}

		/// <summary>
		/// The columns shown follow the contents: the video columns when there are cuts, and the
		/// audio columns of each audio stream the cuts carry.
		/// </summary>
		private CutListColumns ShownColumns
		{
			get
			{
				CutListColumns cols = CutListColumns.CutNo;
				if (State.Cuts.Count > 0)
				{
					cols |= CutListColumns.VideoName | CutListColumns.VideoStart | CutListColumns.VideoEnd | CutListColumns.VideoLength
						| CutListColumns.VideoNewStart | CutListColumns.VideoNewEnd;
					// Only the first cut is checked, and UpdateList also takes its stream count as
					// the audio column count for every row.
					if (State.Cuts[0].AudioStreams != null && State.Cuts[0].AudioStreams.Count > 0)
						cols |= CutListColumns.AudioName | CutListColumns.AudioInDelay | CutListColumns.AudioOutDelay;
				}
				return cols;
			}
		}

		private void UpdateList(int selectedCutIndex)
		{
			filling = true;
			lvCuts.BeginUpdate();
			lvCuts.Items.Clear();
			CutListColumns cols = ShownColumns;
			// One group of three audio columns per stream of the first cut, so two streams give 1
			// + 6 + 6 = 13 columns.
			int audioCount = (cols & CutListColumns.AudioName) != 0 ? State.Cuts[0].AudioStreams.Count : 0;
			ArrayList keys = new ArrayList();
			keys.Add(Resource.COL_CUT_NO_SHORT);
			if ((cols & CutListColumns.VideoName) != 0)
				keys.AddRange(new string[] { Resource.COL_VIDEO_NAME, Resource.COL_VIDEO_START, Resource.COL_VIDEO_END,
					Resource.COL_VIDEO_LENGTH, Resource.COL_VIDEO_NEW_START, Resource.COL_VIDEO_NEW_END });
			for (int j = 0; j < audioCount; j++)
				keys.AddRange(new string[] { Resource.COL_AUDIO_NAME, Resource.COL_AUDIO_IN_DELAY, Resource.COL_AUDIO_OUT_DELAY });
			// the columns are built again only when the contents ask for others
			if (lvCuts.Columns.Count != keys.Count)
			{
				lvCuts.Columns.Clear();
				foreach (string key in keys)
					lvCuts.Columns.Add(Resource.CurrentResource[key], key == Resource.COL_CUT_NO_SHORT ? 40 : 90, HorizontalAlignment.Left);
			}

			// newStart adds up the lengths of earlier cuts, giving each cut's place in the joined
			// video. Cuts of frames 100-199 and 500-549 have lengths 100 and 50 and new ranges
			// 0-99 and 100-149.
			int newStart = 0;
			for (int i = 0; i < State.Cuts.Count; i++)
			{
				CutPoint cp = State.Cuts[i];
				decimal fps = cp.VideoStream.FramesPerSecond;
				// Start and end frames are both inclusive, hence the +1.
				int length = cp.EndFrame - cp.StartFrame + 1;
				ListViewItem li = lvCuts.Items.Add((i + 1).ToString());
				li.SubItems.AddRange(new string[] { FileName(cp.VideoName),
					Helper.FramesToTimeString(cp.StartFrame, fps), Helper.FramesToTimeString(cp.EndFrame, fps),
					Helper.FramesToTimeString(length, fps),
					Helper.FramesToTimeString(newStart, fps), Helper.FramesToTimeString(newStart + length - 1, fps) });
				newStart += length;
				// A cut with fewer streams than the first gets fewer audio cells, and streams
				// beyond the column count are not shown.
				for (int j = 0; j < audioCount && j < cp.AudioStreams.Count; j++)
				{
					AudioCutInfo info = cp.AudioInfo(j);
					li.SubItems.AddRange(new string[] { FileName(((BasicAudioStream)cp.AudioStreams[j]).StreamName),
						Helper.DecimalRoundedToString(info.StartDelay, 1), Helper.DecimalRoundedToString(info.EndDelay, 1) });
				}
			}
			// An out-of-range index, such as -1 or a row removed by a delete, leaves nothing
			// selected.
			if (selectedCutIndex >= 0 && selectedCutIndex < lvCuts.Items.Count)
			{
				lvCuts.Items[selectedCutIndex].Selected = true;
				lvCuts.EnsureVisible(selectedCutIndex);
			}
			lvCuts.EndUpdate();
			// From here on, selection changes come from the user and are reported to State again.
			filling = false;
			EnableButtons();
		}

		private static string FileName(string path)
		{
			return Settings.CurrentSettings.DisplayFullPathInformations ? path : Path.GetFileName(path);
		}

		private void EnableButtons()
		{
			int sel = SelectedCut;
			// Every action needs exactly one selected row; move up also needs a row after the
			// first, and move down a row before the last.
			for (int i = 0; i < buttons.Length; i++)
				buttons[i].Enabled = lvCuts.ContextMenu.MenuItems[i].Enabled = sel >= 0;
			buttons[0].Enabled = lvCuts.ContextMenu.MenuItems[0].Enabled = sel > 0;
			buttons[1].Enabled = lvCuts.ContextMenu.MenuItems[1].Enabled = sel >= 0 && sel < State.Cuts.Count - 1;
		}

		#region event handling
		private void OnCutPointModified(int selectedCutIndex, bool cutOutOnly)
		{
			// A negative index from the sender keeps the row the user had selected.
			UpdateList(selectedCutIndex >= 0 ? selectedCutIndex : SelectedCut);
		}

		private void OnSetDefaults(bool newProject)
		{
			// Defaults or a new project clear the selection.
			UpdateList(-1);
		}

		private void OnSettingsChanged()
		{
			UpdateList(SelectedCut);
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			if (filling)
				return;
			EnableButtons();
			// The whole multi-selection is reported, although the actions work on one row only.
			State.ReportCutListSelection(new ArrayList(lvCuts.SelectedIndices));
			// the selected cut's end becomes the cut-out the cut-out panel shows
			if (SelectedCut >= 0)
				State.CurrentCutOut = State.Cuts[SelectedCut];
		}

		private void OnListKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				OnDelete(sender, e);
		}

		private void OnMoveUp(object sender, EventArgs e)
		{
			State.MoveCutUp(SelectedCut);
		}

		private void OnMoveDown(object sender, EventArgs e)
		{
			State.MoveCutDown(SelectedCut);
		}

		private void OnEdit(object sender, EventArgs e)
		{
			State.EditCut(SelectedCut);
		}

		private void OnDuplicate(object sender, EventArgs e)
		{
			State.DuplicateCut(SelectedCut);
		}

		private void OnDelete(object sender, EventArgs e)
		{
			State.DeleteCut(SelectedCut);
		}

		private void OnPreview(object sender, EventArgs e)
		{
			if (SelectedCut >= 0)
				State.PreviewSelectedCut(SelectedCut);
		}
		#endregion
	}
}

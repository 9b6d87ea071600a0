/*
 * Declares the main form's controls and playback state, builds the controls in the constructor,
 * and releases the video decoder and the component container on disposal. A private attribute tags
 * many control fields with one or more ControlGroup values combined with bitwise OR, so each
 * field's groups can be read back from field metadata. Controls without the attribute belong to no
 * group. Playback uses a DirectX Audio player, a start timestamp, a running flag and two
 * System.Timers timers. Shared decoder and cut state lives in a public StateController, and a
 * wininet import declares the Windows connectivity check.
 */
#region

using System;
using System.Timers;
using System.ComponentModel;
using System.Windows.Forms;
using MaranGUI.Controller;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.DirectX.AudioVideoPlayback;

#endregion

namespace GUI
{
    /// <summary>
    /// MPEG2 Video Cutter Gui
    /// </summary>

    public partial class App : Form
    {
        #region ControlGroupMember Attribute

        /// <summary>
        /// AttributeUsage limits this to fields, so it can tag only the control field declarations
        /// below, not properties or methods. AllowMultiple keeps its default of false, so a field
        /// carries at most one instance and all of its groups must go into a single Membership
        /// value.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        private class ControlGroupMember : Attribute
        {
            /// <summary>
            /// Holds every group of the tagged field at once as ORed ControlGroup values. A field
            /// marked NewProject | PlayStop, for example, belongs to both of those groups and to
            /// neither Open nor PlayStart.
            /// </summary>
            public ControlGroup Membership;
        }

        #endregion

        #region Form Controls

        private Label label4;
        /// <summary>
        /// The scroller and the frame stepping, marker and jump buttons carry NewProject, Open and
        /// PlayStop. That is one group more than the cut and cut-list buttons, which lack Open.
        /// </summary>
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open | ControlGroup.PlayStop)]
        private HScrollBar VideoScroller;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butCut;
        private GroupBox groupBox2;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butSetCutOut;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butAddToCutList;
        private Label lblCutIn;
        private Label lblCutOut;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butSetCutIn;
        private PictureBox picCurrent;
        private PictureBox picLastCutOut;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        /// <summary>
        /// Tagged only with PlayStart, like the open buttons, the main menu entries, the language
        /// items and the muxing check box. It shares no group with the navigation and cut controls.
        /// </summary>
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private ListView lwCutList;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butMoveCutDown;
        private Label label8;
        private Label label10;
        private Label label11;
        private Label lblVideoFileName;
        private Label lblResolution;
        private Label lblRatio;
        private Label label12;
        private Label lblFrameRate;
        private Label label13;
        private Label lblBitrate;
        private Label label14;
        private Label lblVBVBuffer;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private Button butOpenVideo;
        private Label label21;
        private Label lblVideoLength;
        private MainMenu mainMenu;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem menuItem1;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem menuItem2;
        private MenuItem menuItem7;
        private MenuItem menuAbout;
        private MenuItem menuExit;
        private MenuItem menuItemNew;
        private Label lblFramePos;

        /// <summary>
        /// Save, Save As and frame export belong to NewProject alone, without Open, PlayStop or
        /// PlayStart.
        /// </summary>
        [ControlGroupMember(Membership = ControlGroup.NewProject)]
        private MenuItem menuItemSave;

        private MenuItem menuItemOpen;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butStartSearch;
        private Label label29;
        private Label lblCutOutFramePos;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butPlayBack;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open | ControlGroup.PlayStop)]
        private Button butNextFrame;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open | ControlGroup.PlayStop)]
        private Button butPrevFrame;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open | ControlGroup.PlayStop)]
        private Button butNextIPFrame;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open | ControlGroup.PlayStop)]
        private Button butPrevIPFrame;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open | ControlGroup.PlayStop)]
        private Button butNextIFrame;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open | ControlGroup.PlayStop)]
        private Button butPrevIFrame;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open | ControlGroup.PlayStop)]
        private Button butSetMarker;
        private Label lblMarker;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butGoToMarker;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butGoToCutIn;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butGoToCutOut;
        private OpenFileDialog openVideoDialog;
        private OpenFileDialog openAudioDialog;
        private SaveFileDialog saveResultDialog;
        private OpenFileDialog openProjectDialog;
        private SaveFileDialog saveProjectDialog;
        private Label StatusCutLength;
        private Label label1;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butCutAudioOnly;
        private SaveFileDialog saveResultAudioDialog;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open | ControlGroup.PlayStop)]
        private Button butJump;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butStreamPoints;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem menuItem4;
        private MenuItem menuSettings;
        private MenuItem menuItem3;
        [ControlGroupMember(Membership = ControlGroup.NewProject)]
        private MenuItem menuSaveFrame;
        private SaveFileDialog saveFrameDialog;
        /// <summary>
        /// Unlike the navigation buttons around it, play/pause is in NewProject and Open but not in
        /// PlayStop.
        /// </summary>
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.Open)]
        private Button butPlayPause;
        /// <summary>
        /// This is a System.Timers.Timer, not the Forms timer. Its Elapsed event runs on a
        /// thread-pool thread unless SynchronizingObject is set, so handlers that touch controls
        /// need to marshal to the UI thread.
        /// </summary>
        private System.Timers.Timer playTimer;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butNextCutOut;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butPrevCutOut;
        private GroupBox groupBox1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butOpenAudio;
        private GroupBox groupBox5;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private ListView listViewAudioStream;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butMoveAudioUp;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butMoveAudioDown;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem menuItem5;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem lang_en;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem lang_de;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ContextMenu cmCutList;
        private MenuItem menuGotoCutIn;
        private MenuItem menuGotoCutOut;
        private MenuItem menuEditCut;
        private MenuItem menuItem6;
        private MenuItem menuDeleteCut;
        private ContextMenu cmAudio;
        private MenuItem menuItem9;
        private MenuItem menuRemoveAudio;
        private ColumnHeader columnHeader10;
        private MenuItem menuAdjustDelay;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem lang_nl;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem lang_ru;

        /// <summary>
        /// Also a System.Timers.Timer, with the same threading rule as playTimer for any handler
        /// that updates controls.
        /// </summary>
        private System.Timers.Timer displayTimer;

        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem lang_fr;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private MenuItem lang_es;
        [ControlGroupMember(Membership = ControlGroup.NewProject)]
        private MenuItem menuItemSaveAs;
        [ControlGroupMember(Membership = ControlGroup.PlayStart)]
        private CheckBox checkUseMuxing;
        [ControlGroupMember(Membership = ControlGroup.NewProject | ControlGroup.PlayStop)]
        private Button butMoveCutUp;

        #endregion

        #region environment variables

        /// <summary>
        /// Cut state kept on the form instance itself, separate from the StateController shared
        /// through State.
        /// </summary>
        private CutPoint currentCut;
        private CutPoint currentCutOutFrame;
        /// <summary>
        /// An int that defaults to 0, so reading the marker before it is ever set yields position
        /// zero.
        /// </summary>
        private int MarkerPosition;
        private bool initDisplayLoop;

        #endregion

        /// <summary>
        /// Stays null unless assigned. Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        //Common controller
        public StateController State = null;
        /// <summary>
        /// Managed DirectX AudioVideoPlayback player. It starts null, so any code using it must
        /// check for null first.
        /// </summary>
        private Audio audioPlayer = null;
        /// <summary>
        /// Initialised when the form object is created. Until reassigned, it records construction
        /// time, not the start of playback.
        /// </summary>
        private DateTime playStartTime = DateTime.Now;
        /// <summary>
        /// Starts false, matching audioPlayer starting null.
        /// </summary>
        private bool playerIsRunning = false;

        public App()
        {
            // Creates the controls that are assigned to the fields above. Before this call
            // returns, those fields are still null.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on an explicit Dispose. They are not touched when
            // the finalizer calls with disposing false.
            if (disposing)
            {
                // The open video is closed through the decoder first, before the component
                // container and then the form's own controls are disposed.
                if (State.CurrentDecoder != null)
                {
                    State.CurrentDecoder.CloseVideo();
                }

                // Guards the designer container, which is null when no component was added to it.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Called in both branches, including when disposing is false, so the Form base class
            // always gets to release its window handle and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Checks whether the pc is connected to the internet.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
    }
}

using System;
using System.Collections;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Collections;


namespace GUI.MainForm {
	/// <summary>
	/// Manages a list of tabs that each contain a specific type of control.
	/// All tabs are always of the same tab-type and assigned with the same control-type.
	/// </summary>
	public class TabManager {
        public delegate void SelectionChangedDelegate(Control i_SelectedCtrl);

        #region member variables
        private DockingManager mi_Manager;
        private ArrayList mi_TabList = new ArrayList();
        private System.Type mt_HostedCtrl;
        /// <summary>
        /// Used to block event handling when the tab manager accesses the tab contents.
        /// </summary>
        private bool mb_BlockTabManager;
        private string ms_TabTitle;
		#endregion

		#region contruction
        public TabManager(DockingManager i_Manager, string s_TabTitle) {
            mi_Manager = i_Manager;
            ms_TabTitle = s_TabTitle;
            // attach to DockingManager events
            mi_Manager.ContentShown += new DockingManager.ContentHandler(OnContentShown);
            mi_Manager.ContentHidden += new DockingManager.ContentHandler(OnContentHidden);
        }
		#endregion

		#region properties
		public int Count { get { return mi_TabList.Count; } }
		#endregion

		#region public methods
        public Content GetTabContent(int s32_Index) {
            if (s32_Index < 0 || s32_Index >= mi_TabList.Count)
                return null;
            return (Content)mi_TabList[s32_Index];
        }
		#endregion

		#region private methods
        protected void OnContentShown(Content i_Cont, EventArgs ev) {
            ManageTabs(i_Cont, true);
        }

        protected void OnContentHidden(Content i_Cont, EventArgs ev) {
            ManageTabs(i_Cont, false);
        }

        protected void ManageTabs(Content i_Cont, bool b_Show) {
            // Only panels of the type last given to AddedNewTab are managed; until a tab has been
            // added the stored type is null and no shown or hidden content matches.
            if (i_Cont.Control.GetType() != mt_HostedCtrl) // seems better than try
                return;

            // Showing or hiding the other tabs raises ContentShown and ContentHidden again; the
            // flag stops that from recursing back in here.
            bool b_WasBlocked = mb_BlockTabManager;
            if (!mb_BlockTabManager) {
                mb_BlockTabManager = true;

                // The loop starts at 1, so the first tab is not hidden here, and the hide that
                // raised this event is left in place.
                if (!b_Show) {
                    // hide all tabs
                    for (int i = 1; i < mi_TabList.Count; i++)
                        mi_Manager.HideContent((Content)mi_TabList[i], true, false);
                }
                else {
                    WindowContentTabbed i_WindowCont = (WindowContentTabbed)i_Cont.ParentWindowContent;
                    // Removing before adding keeps exactly one handler attached each time the tabs
                    // are shown again into the same window.
                    i_WindowCont.TabControl.SelectionChanged -= new EventHandler(OnTabSelectionChanged);
                    i_WindowCont.TabControl.SelectionChanged += new EventHandler(OnTabSelectionChanged);
                    i_WindowCont.Contents.Inserted -= new CollectionChange(OnTabContentInserted);
                    i_WindowCont.Contents.Inserted += new CollectionChange(OnTabContentInserted);

                    // show all tabs
                    for (int i = 0; i < mi_TabList.Count; i++) {
                        Content i_Content = (Content)mi_TabList[i];
                        i_Content.CloseButton = false;
                        // Every tab is moved into the tabbed window of the content that was just
                        // shown, so the set always stays together.
                        mi_Manager.AddContentToWindowContent(i_Content, i_WindowCont);
                    }
                }
            }

            RenameTabs();

            // The flag is restored to the state this call found, so a block set by the caller
            // or an outer call stays in place.
            mb_BlockTabManager = b_WasBlocked;
        }

        protected void OnTabContentInserted(int index, object value) {
            RenameTabs();
        }

        /// <summary>
        /// Titles come from the position of each page, so after any insert or removal the tabs are
        /// numbered again from 1.
        /// </summary>
        protected void RenameTabs() {
            // Expects at least one tab in the list; with none, GetTabContent returns null and this
            // line throws.
            WindowContentTabbed i_WindowCont = (WindowContentTabbed)GetTabContent(0).ParentWindowContent;
            if (i_WindowCont == null)
                return; // logically cannot occur...

            for (int i = 0; i < i_WindowCont.TabControl.TabPages.Count; i++) {
                // The title is used as a format string, where "{0}" takes the tab number, so "Cut
                // {0}" gives "Cut 1", "Cut 2" and so on.
                i_WindowCont.TabControl.TabPages[i].Title = string.Format(ms_TabTitle, i+1);
            }
        }

        protected void OnTabSelectionChanged(object sender, EventArgs e) {
            if (SelectionChanged!=null) {
                Crownwood.Magic.Controls.TabControl i_Tabs = (Crownwood.Magic.Controls.TabControl)sender;
                // The event is raised only while a tab is selected.
                if (i_Tabs.SelectedTab!=null)
                    SelectionChanged(i_Tabs.SelectedTab.Control);
            }
        }

        public event SelectionChangedDelegate SelectionChanged;

        public void AddedNewTab(Content i_NewContent, bool b_SelectNewTab) {
            i_NewContent.CloseButton = false;
            mi_TabList.Add(i_NewContent);
            // The hosted type follows the newest tab, which matches the rule that all tabs host
            // one control type.
            mt_HostedCtrl = i_NewContent.Control.GetType();
            if (b_SelectNewTab)
                SelectTab(Count - 1);
        }

        public int FindTab(Control i_Ctrl) {
            for (int i=0; i<mi_TabList.Count; i++) {
                Content i_Cont = (Content)mi_TabList[i];
                if (i_Cont.Control == i_Ctrl)
                    return i;
            }
            return -1;
        }

        public void RemoveTab(Control i_Ctrl) {
            // there must always be one valid tab...
            if (mi_TabList.Count <= 1)
                return;

            int s32_Found = FindTab(i_Ctrl);
            if (s32_Found < 0)
                return;

            // block event handling
            mb_BlockTabManager = true;

            Content i_Cont = (Content)mi_TabList[s32_Found];
            mi_TabList.RemoveAt(s32_Found);
            mi_Manager.HideContent(i_Cont);
            mi_Manager.Contents.Remove(i_Cont);

            // Dispose the content after DockingManager has really hided and removed it
		    // .. propably no too clean, but working ;)
            i_Cont.Control.Dispose();
            
            // allow handling events
            mb_BlockTabManager = false;
        }

        public void RemoveAllTabs() {
            // leave a valid tab...
            while(mi_TabList.Count > 1)
                RemoveTab(GetTabContent(0).Control);
        }

        public void SelectTab(int s32_Index) {
            if (s32_Index < 0 || s32_Index >= Count)
                return;

            WindowContentTabbed i_WindowCont = 
                (WindowContentTabbed)GetTabContent(0).ParentWindowContent;
            // Selecting does nothing while the first tab is not placed in a tabbed window.
            if (i_WindowCont!=null)
                i_WindowCont.TabControl.SelectedIndex = s32_Index;
        }
		#endregion
	}
}

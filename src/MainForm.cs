/*
 * Main window of a song browser that shows search results, song details, sessions, combos, intros,
 * outros and bookmarks in list views, and keeps a short history of picked songs for a separate
 * drag box window. Load starts one background thread that reads the XML settings and walks through
 * the buddy object's loading steps, moving a progress bar from 0 to 100. Later refreshes of
 * results, session and song details also run on threads, and shared flags such as loading,
 * scanning and updating_* make handlers return early while those threads work. Closing aborts any
 * running threads and saves settings on a new thread.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Specialized;

namespace VelbeVel
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Secondary window; it gets the whole selection_history list after each change and raises
        /// moved, resized and remove events back into this form.
        /// </summary>
        DragBoxForm drag_box_form = new DragBoxForm();
        SplashForm splash = new SplashForm();

        /// <summary>
        /// Shared by two modes chosen by show_bookmarks_in_dragbox_box: unchecked, the newest pick
        /// is at index 0; checked, the list holds bookmarks with the newest at the end.
        /// </summary>
        List<Buddy.Song> selection_history = new List<Buddy.Song>();
        /// <summary>
        /// Cap used by both push methods; once the list holds five songs, each new push first drops
        /// one entry.
        /// </summary>
        int selection_history_maximum = 5;
        Search search = new Search();
        bool dragbox_can_resize = true;
        Graph.LineChart lc = new Graph.LineChart();
        ToolTip chart_tip = new ToolTip();

        public DragBoxForm DragBox { get { return drag_box_form; } }
        public List<Buddy.Song> SelectionHistory { get { return selection_history; } }
        public Search Search { get { return search; } }
        /// <summary>
        /// Setting this replaces only this form's reference; the load path also calls
        /// buddy.UpdateConfig so that buddy shares the new object.
        /// </summary>
        public Configuration Config { get { return config; } set { config = value; } }

        public MainForm()
        {
            // Created before buddy because the Buddy constructor takes this configuration.
            config = new Configuration();

            buddy = new Buddy(config);

            // The handlers are attached before InitializeComponent, so drag box events can reach
            // this form as soon as it exists.
            drag_box_form.BoxMoved += new DragBoxForm.DragBoxMovedEventHandler(drag_box_form_BoxMoved);
            drag_box_form.BoxResized += new DragBoxForm.DragBoxResizedEventHandler(drag_box_form_BoxResized);
            drag_box_form.RemoveSelection += new DragBoxForm.RemoveSelectionEventHandler(drag_box_form_RemoveSelection);

            InitializeComponent();
        }

        /// <summary>
        /// List.Remove drops only the first matching entry and does nothing if the song is absent;
        /// the drag box is then given the updated list.
        /// </summary>
        void drag_box_form_RemoveSelection(Buddy.Song removed_song)
        {
            selection_history.Remove(removed_song);
            drag_box_form.UpdateSelectionList(selection_history);
        }

        void drag_box_form_BoxResized()
        {
        }

        void drag_box_form_BoxMoved()
        {
            // If setting either box from the drag box location throws, the error is written to the
            // console and the boxes keep their earlier values.
            try
            {
                pos_x_box.Value = drag_box_form.Location.X;
                pos_y_box.Value = drag_box_form.Location.Y;
            }
            catch (Exception except)
            {
                Console.WriteLine("can't move dragbox: " + except.Message);
            }
        }

        /// <summary>
        /// Returns null for an empty history. In bookmark mode index 0 holds the oldest bookmark,
        /// since PushBookmarkSong appends at the end.
        /// </summary>
        public Buddy.Song GetLastSelectedSong()
        {
            if (selection_history.Count == 0)
                return null;

            return selection_history[0];
        }

        /// <summary>
        /// Does nothing while the drag box shows bookmarks. Example with a cap of 5: [E,D,C,B,A]
        /// plus F removes A from the end and inserts F at the front, giving [F,E,D,C,B].
        /// </summary>
        void PushSelectionSong(Buddy.Song song)
        {
            if (show_bookmarks_in_dragbox_box.Checked == false)
            {
                // Only a repeat of the current front entry is skipped; a song further down is
                // inserted again, so the same song can appear twice.
                if (selection_history.Count > 0 && song == selection_history[0])
                    return;

                // The last entry is the oldest in this mode, so it is the one removed.
                if (selection_history.Count >= selection_history_maximum)
                    selection_history.RemoveAt(selection_history.Count - 1);

                selection_history.Insert(0, song);
                drag_box_form.UpdateSelectionList(selection_history);
            }
        }

        /// <summary>
        /// Bookmark mode keeps the list in the opposite order, with new songs appended at the end.
        /// Once the maximum is reached the oldest entry, at index 0, is removed. The duplicate
        /// check compares against the newest entry, at the end.
        /// </summary>
        void PushBookmarkSong(Buddy.Song song)
        {
            // Pushes in this mode are the reverse of PushSelectionSong's condition, so for any
            // song only one of the two methods changes the list.
            if (show_bookmarks_in_dragbox_box.Checked == true)
            {
                if (selection_history.Count > 0 && song == selection_history[selection_history.Count - 1])
                    return;

                if (selection_history.Count >= selection_history_maximum)
                    selection_history.RemoveAt(0);

                selection_history.Add(song);
                drag_box_form.UpdateSelectionList(selection_history);
            }
        }

        /// <summary>
        /// Like PushBookmarkSong, this only changes the list while the drag box shows bookmarks;
        /// Remove takes out the first match only.
        /// </summary>
        void PullBookmarkSong(Buddy.Song song)
        {
            if (show_bookmarks_in_dragbox_box.Checked == true)
            {
                selection_history.Remove(song);
                drag_box_form.UpdateSelectionList(selection_history);
            }
        }

        /// <summary>
        /// ItemSelectionChanged also fires when an item is deselected; only the newly selected item
        /// is handled.
        /// </summary>
        private void listview_results_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                UpdateSongDetails((Buddy.Song)e.Item.Tag);
                PushSelectionSong((Buddy.Song)e.Item.Tag);
            }
        }

        /// <summary>
        /// The ins and outs selections only record history; UpdateSongDetails clears these two
        /// lists' sorters and refills them, and for these lists a double click triggers that
        /// refresh.
        /// </summary>
        private void listview_ins_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                PushSelectionSong((Buddy.Song)e.Item.Tag);
            }
        }

        private void listview_outs_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                PushSelectionSong((Buddy.Song)e.Item.Tag);
            }
        }

        private void listview_combos_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                UpdateSongDetails((Buddy.Song)e.Item.Tag);
                PushSelectionSong((Buddy.Song)e.Item.Tag);
            }
        }

        private void listview_bookmarks_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                UpdateSongDetails((Buddy.Song)e.Item.Tag);
                PushSelectionSong((Buddy.Song)e.Item.Tag);
            }
        }

        private void listview_session_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                UpdateSongDetails((Buddy.Song)e.Item.Tag);
                PushSelectionSong((Buddy.Song)e.Item.Tag);
            }
        }

        private void listview_intros_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                UpdateSongDetails((Buddy.Song)e.Item.Tag);
                PushSelectionSong((Buddy.Song)e.Item.Tag);
            }
        }

        private void listview_outros_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                UpdateSongDetails((Buddy.Song)e.Item.Tag);
                PushSelectionSong((Buddy.Song)e.Item.Tag);
            }
        }

        /// <summary>
        /// Each new filter value restarts the session thread, which aborts one still running.
        /// </summary>
        private void filter_sessions_box_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateSessionView();
        }

        /// <summary>
        /// Returns while the results thread runs, since that thread sets the sorter to null while
        /// it fills the list.
        /// </summary>
        private void listview_results_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (updating_results)
            {
                return;
            }
            // The first click on an unsorted list takes the else branch and sorts ascending; each
            // further click flips the order. Assigning the sorter makes the list view sort again.
            if (this.listview_results.Sorting == SortOrder.Ascending)
            {
                this.listview_results.Sorting = SortOrder.Descending;
                this.listview_results.ListViewItemSorter = new ResultsSorter(e.Column, listview_results.Sorting);
            }
            else
            {
                this.listview_results.Sorting = SortOrder.Ascending;
                this.listview_results.ListViewItemSorter = new ResultsSorter(e.Column, listview_results.Sorting);
            }
        }

        /// <summary>
        /// Guarded by the details flag because the details thread refills ins and outs and clears
        /// their sorters.
        /// </summary>
        private void listview_ins_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (updating_song_details)
            {
                return;
            }
            if (this.listview_ins.Sorting == SortOrder.Ascending)
            {
                this.listview_ins.Sorting = SortOrder.Descending;
                this.listview_ins.ListViewItemSorter = new InOutsSorter(e.Column, listview_ins.Sorting);
            }
            else
            {
                this.listview_ins.Sorting = SortOrder.Ascending;
                this.listview_ins.ListViewItemSorter = new InOutsSorter(e.Column, listview_ins.Sorting);
            }
        }

        private void listview_outs_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (updating_song_details)
            {
                return;
            }
            if (this.listview_outs.Sorting == SortOrder.Ascending)
            {
                this.listview_outs.Sorting = SortOrder.Descending;
                this.listview_outs.ListViewItemSorter = new InOutsSorter(e.Column, listview_outs.Sorting);
            }
            else
            {
                this.listview_outs.Sorting = SortOrder.Ascending;
                this.listview_outs.ListViewItemSorter = new InOutsSorter(e.Column, listview_outs.Sorting);
            }
        }

        private void listview_session_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (updating_session_view)
            {
                return;
            }
            if (this.listview_session.Sorting == SortOrder.Ascending)
            {
                this.listview_session.Sorting = SortOrder.Descending;
                this.listview_session.ListViewItemSorter = new SessionSorter(e.Column, listview_session.Sorting);
            }
            else
            {
                this.listview_session.Sorting = SortOrder.Ascending;
                this.listview_session.ListViewItemSorter = new SessionSorter(e.Column, listview_session.Sorting);
            }
        }

        /// <summary>
        /// Combos and bookmarks are guarded only by the loading flag, since the load thread is what
        /// fills the combos.
        /// </summary>
        private void listview_combos_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (loading)
            {
                return;
            }
            if (this.listview_combos.Sorting == SortOrder.Ascending)
            {
                this.listview_combos.Sorting = SortOrder.Descending;
                this.listview_combos.ListViewItemSorter = new CombosSorter(e.Column, listview_combos.Sorting);
            }
            else
            {
                this.listview_combos.Sorting = SortOrder.Ascending;
                this.listview_combos.ListViewItemSorter = new CombosSorter(e.Column, listview_combos.Sorting);
            }
        }

        /// <summary>
        /// Bookmark rows are sorted with the same comparer as the ins and outs lists.
        /// </summary>
        private void listview_bookmarks_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (loading)
            {
                return;
            }
            if (this.listview_bookmarks.Sorting == SortOrder.Ascending)
            {
                this.listview_bookmarks.Sorting = SortOrder.Descending;
                this.listview_bookmarks.ListViewItemSorter = new InOutsSorter(e.Column, listview_bookmarks.Sorting);
            }
            else
            {
                this.listview_bookmarks.Sorting = SortOrder.Ascending;
                this.listview_bookmarks.ListViewItemSorter = new InOutsSorter(e.Column, listview_bookmarks.Sorting);
            }
        }

        /// <summary>
        /// No busy flag is checked for intros or outros.
        /// </summary>
        private void listview_intros_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (this.listview_intros.Sorting == SortOrder.Ascending)
            {
                this.listview_intros.Sorting = SortOrder.Descending;
                this.listview_intros.ListViewItemSorter = new InOutsSorter(e.Column, listview_intros.Sorting);
            }
            else
            {
                this.listview_intros.Sorting = SortOrder.Ascending;
                this.listview_intros.ListViewItemSorter = new InOutsSorter(e.Column, listview_intros.Sorting);
            }
        }

        private void listview_outros_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (this.listview_outros.Sorting == SortOrder.Ascending)
            {
                this.listview_outros.Sorting = SortOrder.Descending;
                this.listview_outros.ListViewItemSorter = new InOutsSorter(e.Column, listview_outros.Sorting);
            }
            else
            {
                this.listview_outros.Sorting = SortOrder.Ascending;
                this.listview_outros.ListViewItemSorter = new InOutsSorter(e.Column, listview_outros.Sorting);
            }
        }

        /// <summary>
        /// Each drag hands one path to other programs as a file drop list with copy effect.
        /// </summary>
        private void listview_results_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DataObject dataObj = new DataObject();
            StringCollection files = new StringCollection();
            string song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Location;
            // An empty Location falls back to the song's Filename, so a drag still carries a name
            // when no path is known.
            if (song_string == "")
            {
                song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Filename;
            }
            files.Add(song_string);
            dataObj.SetFileDropList(files);
            // DoDragDrop returns only once the drop has ended, so any code after it sees the
            // outcome.
            this.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        private void listview_session_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DataObject dataObj = new DataObject();
            StringCollection files = new StringCollection();
            string song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Location;
            if (song_string == "")
            {
                song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Filename;
            }
            files.Add(song_string);
            dataObj.SetFileDropList(files);
            this.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        /// <summary>
        /// Unlike the other drags, this one can remove the bookmark after the drop has ended.
        /// </summary>
        private void listview_bookmarks_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DataObject dataObj = new DataObject();
            StringCollection files = new StringCollection();
            string song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Location;
            if (song_string == "")
            {
                song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Filename;
            }
            files.Add(song_string);
            dataObj.SetFileDropList(files);
            // A drop on the bin from anywhere else before this drag does not count for it.
            dropped_to_bin = false;
            this.DoDragDrop(dataObj, DragDropEffects.Copy);

            // Removal happens when auto remove is checked, whatever the target, or when the drop
            // landed on the bin button, which sets dropped_to_bin.
            if (auto_remove_box.Checked == true || dropped_to_bin == true)
            {
                auto_removed_song = (Buddy.Song)((ListViewItem)e.Item).Tag;
                // The row leaves the bookmarks list and the song leaves the drag box list; the
                // flag is then cleared for the next drag.
                listview_bookmarks.Items.Remove((ListViewItem)e.Item);
                PullBookmarkSong((Buddy.Song)((ListViewItem)e.Item).Tag);
                dropped_to_bin = false;
            }
        }

        private void listview_combos_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DataObject dataObj = new DataObject();
            StringCollection files = new StringCollection();
            string song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Location;
            if (song_string == "")
            {
                song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Filename;
            }
            files.Add(song_string);
            dataObj.SetFileDropList(files);
            this.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        private void listview_outs_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DataObject dataObj = new DataObject();
            StringCollection files = new StringCollection();
            string song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Location;
            if (song_string == "")
            {
                song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Filename;
            }
            files.Add(song_string);
            dataObj.SetFileDropList(files);
            this.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        private void listview_ins_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DataObject dataObj = new DataObject();
            StringCollection files = new StringCollection();
            string song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Location;
            if (song_string == "")
            {
                song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Filename;
            }
            files.Add(song_string);
            dataObj.SetFileDropList(files);
            this.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        /// <summary>
        /// A double click re-runs the detail lookup for the selected row, also while the drag box
        /// shows bookmarks and selections are not recorded. That makes the clicked in or out track
        /// the new focus.
        /// </summary>
        private void listview_ins_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Buddy.Song song_chosen = listview_ins.SelectedItems.Count > 0 ? (Buddy.Song)listview_ins.SelectedItems[0].Tag : null;
            if (song_chosen != null)
            {
                if (listview_ins.SelectedItems.Count > 0 && song_chosen == (Buddy.Song)(listview_ins.SelectedItems[0].Tag))
                {
                    UpdateSongDetails(song_chosen);
                    PushSelectionSong(song_chosen);
                }
            }
        }

        private void listview_outs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Buddy.Song song_chosen = listview_outs.SelectedItems.Count > 0 ? (Buddy.Song)listview_outs.SelectedItems[0].Tag : null;
            if (song_chosen != null)
            {
                if (listview_outs.SelectedItems.Count > 0 && song_chosen == (Buddy.Song)(listview_outs.SelectedItems[0].Tag))
                {
                    UpdateSongDetails(song_chosen);
                    PushSelectionSong(song_chosen);
                }
            }
        }

        /// <summary>
        /// Each dropped path becomes a bookmark row backed by the Song that buddy.AddSong returns,
        /// added in drop order.
        /// </summary>
        private void listview_bookmarks_DragDrop(object sender, DragEventArgs e)
        {

            DataObject data = (DataObject)e.Data;

            // check to see if the data type is supported
            if (data.ContainsFileDropList())
            {

                // get the files dropped
                StringCollection files = data.GetFileDropList();

                if (files.Count > 0)
                {
                    foreach (String file in files)
                    {
                        Buddy.Song song = buddy.AddSong(file);

                        ListViewItem item = new ListViewItem(song.Filename);
                        // Coral marks a song whose Location is empty; green marks one with a known
                        // location.
                        if (song.Location == "")
                        {
                            item.BackColor = Color.LightCoral;
                        }
                        else
                        {
                            item.BackColor = Color.LightGreen;
                        }

                        item.Tag = song;
                        listview_bookmarks.Items.Add(item);

                        // Only in bookmark mode does the drag box list get this song; otherwise
                        // only the row is added.
                        PushBookmarkSong(song);
                    }
                }
            }
        }

        /// <summary>
        /// While loading, the effect stays unset and the list refuses the drop; otherwise any file
        /// drop list is accepted with the effects the source allows.
        /// </summary>
        private void listview_bookmarks_DragEnter(object sender, DragEventArgs e)
        {
            if (loading)
            {
                return;
            }
            DataObject data = (DataObject)e.Data;

            // check to see if the data type is supported
            if (data.ContainsFileDropList())
            {
                e.Effect = e.AllowedEffect;
            }
        }

        /// <summary>
        /// This records the bin drop; the bookmarks drag handler reads the flag after DoDragDrop
        /// returns.
        /// </summary>
        private void button5_DragDrop(object sender, DragEventArgs e)
        {
            DataObject data = (DataObject)e.Data;

            // check to see if the data type is supported
            if (data.ContainsFileDropList())
            {
                dropped_to_bin = true;
            }
        }

        private void button5_DragEnter(object sender, DragEventArgs e)
        {
            if (loading)
            {
                return;
            }
            DataObject data = (DataObject)e.Data;

            // check to see if the data type is supported
            if (data.ContainsFileDropList())
            {
                e.Effect = e.AllowedEffect;
            }
        }

        /// <summary>
        /// A request that arrives while a results thread runs, during loading or during a scan is
        /// dropped, not queued; the load thread calls this again once it has cleared loading.
        /// </summary>
        void UpdateResultsView()
        {
            if (updating_results)
            {
                return;
            }

            if (loading)
            {
                return;
            }

            if (scanning)
            {
                return;
            }

            // The flag is set on the calling thread before Start, so a second click right away
            // already returns early.
            updating_results = true;

            updating_results_thread = new Thread(delegate () {
                // The sorter is cleared before buddy refills the list; a column click sets a new
                // one, and clicks are ignored until the flag drops.
                listview_results.ListViewItemSorter = null;
                buddy.UpdateResultsView(this);
                updating_results = false;
            });

            updating_results_thread.Priority = ThreadPriority.BelowNormal;
            updating_results_thread.Start();
        }
        
        /// <summary>
        /// Unlike the results view, a newer request aborts a running session thread and starts
        /// again with the current filter value.
        /// </summary>
        void UpdateSessionView()
        {
            if (loading || scanning)
            {
                return;
            }

            if (updating_session_view == true)
            {
                updating_session_view_thread.Abort();
            }

            updating_session_view_thread = new Thread(delegate()
            {
                updating_session_view = true;
                listview_session.ListViewItemSorter = null;

                string date = "";
                // The combo box value is read through Invoke when the thread is not the UI thread;
                // the rest of the work stays on the worker thread.
                if (this.InvokeRequired)
                {
                    // trying to get the filter_combo box value from the main thread
                    this.Invoke((MethodInvoker)delegate () {
                        date = (string)filter_sessions_box.SelectedItem;
                    });
                }
                else
                {
                    date = (string)filter_sessions_box.SelectedItem;
                }

                buddy.UpdateSessionView(buddy.GetSessionFromString(date), this);
                updating_session_view = false;
            });

            // Set before Start so that a quick second call sees a running thread and aborts it.
            updating_session_view = true;
            updating_session_view_thread.Priority = ThreadPriority.BelowNormal;
            updating_session_view_thread.Start();
        }

        /// <summary>
        /// Like the session view, a new song aborts any refresh still running, so only the latest
        /// pick fills ins and outs.
        /// </summary>
        void UpdateSongDetails(Buddy.Song song)
        {
            if (loading || scanning)
            {
                return;
            }

            if (updating_song_details == true)
            {
                updating_song_details_thread.Abort();
            }

            updating_song_details_thread = new Thread(delegate()
            {
                updating_song_details = true;
                listview_ins.ListViewItemSorter = null;
                listview_outs.ListViewItemSorter = null;

                buddy.UpdateSongDetails(song, this);
                updating_song_details = false;
            });

            // The flag is set before Start too, so a second song chosen before this thread runs
            // still aborts it.
            updating_song_details = true;
            updating_song_details_thread.Priority = ThreadPriority.BelowNormal;
            updating_song_details_thread.Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            UpdateResultsView();
        }

        /// <summary>
        /// Every worker thread still flagged as running is aborted before saving starts.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (loading)
            {
                loading_thread.Abort();
            }

            if (updating_results == true)
            {
                updating_results_thread.Abort();
            }

            if (updating_song_details == true)
            {
                updating_song_details_thread.Abort();
            }

            if (updating_session_view == true)
            {
                updating_session_view_thread.Abort();
            }

            if (scanning == true)
            {
                scanning_thread.Abort();
            }

            // When loading was running it was aborted above but the flag stays true, so neither
            // config nor store is written from a partial load.
            if (loading == false)
            {
                // A new Thread is a foreground thread by default, so the process keeps running
                // until both files are written.
                loading_thread = new Thread(delegate() {
                // Location is the plain file path of the program, so both files lie next to it.
                string configPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\velbevel_config.xml";
                config.Save(configPath);

                if (persistent_locations_store_active_box.Checked == true)
                {
                    string storePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\velbevel_store.txt";

                    buddy.SavePersistentStore(storePath, this);
                }
            });

                loading_thread.Priority = ThreadPriority.BelowNormal;
                loading_thread.Start();
            }

            // The tray icon is hidden and disposed here so it does not stay in the notification
            // area after the form closes.
            notify_icon.Visible = false;
            notify_icon.Dispose();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The splash is placed with the same position and size as the main form so it covers
            // the window while loading.
            splash.StartPosition = FormStartPosition.Manual;
            splash.Location = this.Location;
            splash.Size = this.Size;
            splash.Show(this);
            splash.SetTimeOut(1000);
            search_box.BackColor = Color.LightGreen;
            status_progress.Value = 0;
            
            // The load thread runs the startup steps in a fixed order, setting progress after each
            // one. Steps that config turns off are skipped, so the bar jumps: with history and
            // combos off it goes from 40 straight to 70.
            this.loading_thread = new Thread(delegate () {

            CheckSubmitStatus();

            string configPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\velbevel_config.xml";

            try
            {
                string text = System.IO.File.ReadAllText(configPath);
                Console.WriteLine("parsing configuration");
                Configuration temp = (Configuration)Xml.FromXml(text, typeof(Configuration));

                // The loaded configuration replaces the default one, and buddy is told about it so
                // both share the same settings object. A file that fails to parse gives null.
                if (temp != null)
                {
                    config = temp;
                    buddy.UpdateConfig(config);
                }
            }
            catch (FileNotFoundException except)
            {
                // A missing config file only logs; the defaults from the constructor stay in use.
                Console.WriteLine("no configuration found("+except.Message+").");
            }
            catch (Exception except)
            {
                // Any other read or parse error also keeps the defaults and logs the path that was
                // tried.
                Console.WriteLine("error reading configuration(" + except.Message + "): " + configPath);
            }

            // Each progress update uses this pattern: Invoke to run on the UI thread when called
            // from the worker, otherwise set the control directly.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () {
                    vdj_home_directory_text_box.Text = buddy.FindVirtualDJDirectory();
                    status_progress.Value = 10;
                });
            }
            else
            {
                vdj_home_directory_text_box.Text = buddy.FindVirtualDJDirectory();
                status_progress.Value = 10;
            }

            // Later steps read the home directory text box filled just above, for the history and
            // database paths.
            buddy.UpdateDrives(this);
            
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () {
                    status_progress.Value = 20;
                });
            }
            else
            {
                status_progress.Value = 20;
            }
            
            buddy.UpdateLibraryDirectoriesBox(this);
            
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () {
                    status_progress.Value = 30;
                });
            }
            else
            {
                status_progress.Value = 30;
            }

            // Runs after the config file is read; the store and rescan checkbox values used later
            // are read after this call.
            UpdateOptions();

            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () {
                    status_progress.Value = 40;
                });
            }
            else
            {
                status_progress.Value = 40;
            }
            
            // Intros and outros are only built when history is read, since both steps sit inside
            // this branch.
            if (config.ReadVdjHistory == true)
            {
                buddy.ReadVDJHistory(vdj_home_directory_text_box.Text + @"\history.txt", this);
                
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate () {
                        status_progress.Value = 45;
                    });
                }
                else
                {
                    status_progress.Value = 45;
                }
                
                buddy.UpdateIntroOutrosView(this);
                
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate () {
                        status_progress.Value = 50;
                    });
                }
                else
                {
                    status_progress.Value = 50;
                }
            }

            // Combos are compiled first and then shown; both are skipped when the setting is off.
            if (config.CalcCombos == true)
            {
                buddy.CompileCombos(this);
                
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate () {
                        status_progress.Value = 55;
                    });
                }
                else
                {
                    status_progress.Value = 55;
                }
                
                buddy.UpdateCombos(this);

                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate () {
                        status_progress.Value = 60;
                    });
                }
                else
                {
                    status_progress.Value = 60;
                }
            }
            
            buddy.UpdateSessionsBox(this);
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () {
                    status_progress.Value = 70;
                });
            }
            else
            {
                status_progress.Value = 70;
            }
            
            // The database path is built from the home directory box, like the history path.
            if (config.ReadVdjDatabase == true)
            {
                buddy.ReadVDJDatabase(vdj_home_directory_text_box.Text + @"\VirtualDJ Database.xml", this);
            }
            
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () {
                    status_progress.Value = 80;
                });
            }
            else
            {
                status_progress.Value = 80;
            }
            
            // Uses the same file next to the program that FormClosing writes when this box is
            // checked.
            if (persistent_locations_store_active_box.Checked == true)
            {
                string storePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\velbevel_store.txt";

                buddy.LoadPersistentStore(storePath, this);
            }
            
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () {
                    status_progress.Value = 90;
                });
            }
            else
            {
                status_progress.Value = 90;
            }

            // The rescan runs after the database and store are loaded.
            if (scan_library_for_mp3s_box.Checked == true)
            {   
                buddy.RescanFiles(this);
            }
            
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () {
                    status_progress.Value = 95;
                });
            }
            else
            {
                status_progress.Value = 95;
            }
            
            buddy.UpdateLibraryInfo(this);

            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () {
                    status_progress.Value = 100;
                });
            }
            else
            {
                status_progress.Value = 100;
            }

            // Cleared before the call below, because UpdateResultsView returns early while loading
            // is true.
            loading = false;
            
                UpdateResultsView();
            });

            // Set on the UI thread before the thread starts, so handlers guarded by loading and
            // FormClosing see it from the start.
            loading = true;

            // Started once the form has finished showing: under Mono the form only reports
            // InvokeRequired to other threads after Load has returned.
            this.loading_thread.Priority = ThreadPriority.BelowNormal;
            this.BeginInvoke(new MethodInvoker(this.loading_thread.Start));
        }
    }
}

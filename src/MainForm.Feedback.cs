/*
 * Supports the main form's result lists, chart tooltip, path boxes, feedback form and online
 * storage. It holds a list view that paints with less flicker, a settings class that maps to XML
 * elements, and column-aware comparers for the form's list views. Each network feature creates a
 * WebClient, posts form values asynchronously, and handles the reply in a completed callback. That
 * callback turns the server's plain-text answer into status label text, then disposes the client
 * and clears its field. Boolean fields shared between click handlers and callbacks
 * (updating_results, submitting, already_submitted, uploading) stop a second run or request from
 * starting while one is still in progress. The status checks start alongside a send and only
 * change their own labels; they never decide whether the send goes ahead.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml;
using System.Text;
using System.Security.Cryptography;
using System.Collections;
using System.Net;
using System.Collections.Specialized;
using Microsoft.Win32;

namespace VelbeVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// List view subclass that turns on buffered painting and receives window notifications, so
        /// that redrawing many rows does not visibly flash.
        /// </summary>
        public class ListViewNonFlicker : System.Windows.Forms.ListView
        {
            public ListViewNonFlicker()
            {
                // OptimizedDoubleBuffer combined with AllPaintingInWmPaint draws the control off
                // screen and paints everything in one pass, instead of erasing the background
                // first and painting the rows afterwards.
                this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
                // Without this style OnNotifyMessage is never called, and the override below would
                // have no effect.
                this.SetStyle(System.Windows.Forms.ControlStyles.EnableNotifyMessage, true);
            }

            protected override void OnNotifyMessage(System.Windows.Forms.Message m)
            {
                //Filter out the WM_ERASEBKGND message
                if (m.Msg != 0x14)
                {
                    // Every message other than the filtered one is passed on unchanged, so the
                    // base list view still sees all other notifications.
                    base.OnNotifyMessage(m);
                }
            }
        }

        #region data items

        /// <summary>
        /// Settings object whose properties carry XmlElement attributes giving each one a fixed
        /// element name. The field initializers set the starting values of a new instance: empty
        /// directory and drive lists, an empty home path, a 149 by 57 drag box at opacity 100, and
        /// false or zero for everything else.
        /// </summary>
        public class Configuration
        {
            /// <summary>
            /// The getter returns the list object itself, so a caller that adds a directory changes
            /// this configuration directly. The setter replaces the whole list.
            /// </summary>
            private List<string> library_directories = new List<string>();
            [System.Xml.Serialization.XmlElement("LibraryDirectories")]
            public List<string> LibraryDirectories
            {
                get { return library_directories; }
                set { this.library_directories = value; }
            }

            private List<string> library_drives = new List<string>();
            [System.Xml.Serialization.XmlElement("LibraryDrives")]
            public List<string> LibraryDrives
            {
                get { return library_drives; }
                set { this.library_drives = value; }
            }

            /// <summary>
            /// Starts empty; nothing in this class fills it, so it holds whatever a caller or a
            /// loaded file assigns.
            /// </summary>
            private string vdj_home = @"";
            [System.Xml.Serialization.XmlElement("VdjHome")]
            public string VdjHome
            {
                get { return vdj_home; }
                set { this.vdj_home = value; }
            }

            private bool scan_library_for_mp3s;
            [System.Xml.Serialization.XmlElement("ScanLibraryForMp3s")]
            public bool ScanLibraryForMp3s
            {
                get { return scan_library_for_mp3s; }
                set { this.scan_library_for_mp3s = value; }
            }

            private bool check_for_drives;
            [System.Xml.Serialization.XmlElement("CheckForDrives")]
            public bool CheckForDrives
            {
                get { return check_for_drives; }
                set { this.check_for_drives = value; }
            }

            private bool read_vdj_history;
            [System.Xml.Serialization.XmlElement("ReadVdjHistory")]
            public bool ReadVdjHistory
            {
                get { return read_vdj_history; }
                set { this.read_vdj_history = value; }
            }

            private bool read_vdj_database;
            [System.Xml.Serialization.XmlElement("ReadVdjDatabase")]
            public bool ReadVdjDatabase
            {
                get { return read_vdj_database; }
                set { this.read_vdj_database = value; }
            }

            private bool show_dragbox;
            [System.Xml.Serialization.XmlElement("ShowDragBox")]
            public bool ShowDragBox
            {
                get { return show_dragbox; }
                set { this.show_dragbox = value; }
            }

            private bool show_bookmarks_in_dragbox;
            [System.Xml.Serialization.XmlElement("ShowBookmarksInDragBox")]
            public bool ShowBookmarksInDragBox
            {
                get { return show_bookmarks_in_dragbox; }
                set { this.show_bookmarks_in_dragbox = value; }
            }

            private bool auto_remove_from_dragbox;
            [System.Xml.Serialization.XmlElement("AutoRemoveFromDragBox")]
            public bool AutoRemoveFromDragBox
            {
                get { return auto_remove_from_dragbox; }
                set { this.auto_remove_from_dragbox = value; }
            }

            private int dragbox_posx;
            [System.Xml.Serialization.XmlElement("DragBoxPosX")]
            public int DragBoxPosX
            {
                get { return dragbox_posx; }
                set { this.dragbox_posx = value; }
            }

            private int dragbox_posy;
            [System.Xml.Serialization.XmlElement("DragBoxPosY")]
            public int DragBoxPosY
            {
                get { return dragbox_posy; }
                set { this.dragbox_posy = value; }
            }

            /// <summary>
            /// Width and height defaults of 149 and 57 only apply until a caller or a loaded file
            /// assigns other values.
            /// </summary>
            private int dragbox_width = 149;
            [System.Xml.Serialization.XmlElement("DragBoxWidth")]
            public int DragBoxWidth
            {
                get { return dragbox_width; }
                set { this.dragbox_width = value; }
            }

            private int dragbox_height = 57;
            [System.Xml.Serialization.XmlElement("DragBoxHeight")]
            public int DragBoxHeight
            {
                get { return dragbox_height; }
                set { this.dragbox_height = value; }
            }

            private int dragbox_entries;
            [System.Xml.Serialization.XmlElement("DragBoxEntries")]
            public int DragBoxEntries
            {
                get { return dragbox_entries; }
                set { this.dragbox_entries = value; }
            }

            private bool dragbox_autohide;
            [System.Xml.Serialization.XmlElement("DragBoxAutoHide")]
            public bool DragBoxAutoHide
            {
                get { return dragbox_autohide; }
                set { this.dragbox_autohide = value; }
            }

            private bool dragbox_fullsized;
            [System.Xml.Serialization.XmlElement("DragBoxFullSized")]
            public bool DragBoxFullSized
            {
                get { return dragbox_fullsized; }
                set { this.dragbox_fullsized = value; }
            }

            private bool dragbox_position_locked;
            [System.Xml.Serialization.XmlElement("DragBoxPositionLocked")]
            public bool DragBoxPositionLocked
            {
                get { return dragbox_position_locked; }
                set { this.dragbox_position_locked = value; }
            }

            /// <summary>
            /// Starts at 100; the property accepts any int, so keeping the value inside a range is
            /// left to whoever sets it.
            /// </summary>
            private int dragbox_opacity = 100;
            [System.Xml.Serialization.XmlElement("DragBoxOpacity")]
            public int DragBoxOpacity
            {
                get { return dragbox_opacity; }
                set { this.dragbox_opacity = value; }
            }

            private bool show_systray_icon;

            [System.Xml.Serialization.XmlElement("ShowSystrayIcon")]
            public bool ShowSystrayIcon
            {
                get { return show_systray_icon; }
                set { this.show_systray_icon = value; }
            }

            private bool calc_combos;
            [System.Xml.Serialization.XmlElement("CalcCombos")]
            public bool CalcCombos
            {
                get { return calc_combos; }
                set { this.calc_combos = value; }
            }

            /// <summary>
            /// Written by min_uses_of_combo_box_ValueChanged below whenever the numeric control
            /// changes.
            /// </summary>
            private int minimum_uses_of_combo;
            [System.Xml.Serialization.XmlElement("MinimumUsesOfCombo")]
            public int MinimumUsesOfCombo
            {
                get { return minimum_uses_of_combo; }
                set { this.minimum_uses_of_combo = value; }
            }

            private bool persistent_locations_store_activated;
            [System.Xml.Serialization.XmlElement("PersistentLocationsStoreActivated")]
            public bool PersistentLocationsStoreActivated
            {
                get { return persistent_locations_store_activated; }
                set { this.persistent_locations_store_activated = value; }
            }

            private bool persistent_locations_store_mp3s_existance_check_activated;
            /// <summary>
            /// The saved name comes from this attribute string, not from the field name. Renaming
            /// the field or property keeps existing files readable, but changing the string does
            /// not.
            /// </summary>
            [System.Xml.Serialization.XmlElement("PersistentLocationsStoreMp3ExistanceCheckActivated")]
            public bool PersistentLocationsStoreMp3ExistanceCheckActivated
            {
                get { return persistent_locations_store_mp3s_existance_check_activated; }
                set { this.persistent_locations_store_mp3s_existance_check_activated = value; }
            }

            private bool immediate_viewing;
            [System.Xml.Serialization.XmlElement("ImmediateViewing")]
            public bool ImmediateViewing
            {
                get { return immediate_viewing; }
                set { this.immediate_viewing = value; }
            }

            private bool update_session_seleciton_on_song_change;
            /// <summary>
            /// The element name is spelled differently from the field. Files depend only on the
            /// attribute text, so the field can be renamed freely but the string must stay as it
            /// is.
            /// </summary>
            [System.Xml.Serialization.XmlElement("UpdateSessionSelectionOnSongChange")]
            public bool UpdateSessionSelectionOnSongChange
            {
                get { return update_session_seleciton_on_song_change; }
                set { this.update_session_seleciton_on_song_change = value; }
            }

            private bool apply_filters_before_calc;
            [System.Xml.Serialization.XmlElement("ApplyFiltersBeforeCalc")]
            public bool ApplyFiltersBeforeCalc
            {
                get { return apply_filters_before_calc; }
                set { this.apply_filters_before_calc = value; }
            }

            private int combo_points_iterations;
            [System.Xml.Serialization.XmlElement("ComboPointsIterations")]
            public int ComboPointsIterations
            {
                get { return combo_points_iterations; }
                set { this.combo_points_iterations = value; }
            }

            /// <summary>
            /// A public parameterless constructor is required for XML deserialization to create the
            /// object before filling its properties.
            /// </summary>
            public Configuration()
            { }

            /// <summary>
            /// Save the configuration to a file.
            /// </summary>
            public bool Save(string filename)
            {
                try
                {
                    // Serializes the whole object and replaces the file's entire contents in one
                    // write. A failure at either step lands in the catch below.
                    File.WriteAllText(filename, Xml.ToXml(this));
                }
                catch (Exception e)
                {
                    // Every exception is reduced to a console line and a false return. Callers
                    // learn only that saving failed, not why.
                    Console.WriteLine("Couldn't save configuration to(" + e.Message + "): " + filename);
                    return false;
                }
                return true;
            }
        }

        #endregion

        #region workers

        #region eventhandlers
        /// <summary>
        /// Shows a tooltip with the chart's two dimension values at the clicked point. Any earlier
        /// tip is hidden first, so repeated clicks never stack tips.
        /// </summary>
        private void chart_box_MouseClick(object sender, MouseEventArgs e)
        {
            chart_tip.Hide(this);
            chart_tip.ToolTipTitle = "Values(@cursor):";
            chart_tip.UseAnimation = true;
            chart_tip.UseFading = true;
            // The mouse position is converted into chart_box client coordinates. These coordinates
            // are passed as the horizontal and vertical positions for dimensions 0 and 1.
            Point p = chart_box.PointToClient(Control.MousePosition);
            object h = lc.GetValueFromCoord(0, p.X, lc.GetScaleFactor(0));
            object v = lc.GetValueFromCoord(1, p.Y, lc.GetScaleFactor(1));
            // A tip appears only when both lookups return a value. A click where either one yields
            // null shows nothing.
            if ((h != null) && (v != null))
            {
                // The tip is placed at the cursor offset from the form's Location and disappears
                // after 3000 milliseconds.
                chart_tip.Show(lc.Values.DimensionDescriptions[0] + ":" + h + " - " + lc.Values.DimensionDescriptions[1] + ":" + v, this, MousePosition.X - Location.X, MousePosition.Y - Location.Y,3000);
            }
        }
        #endregion

        #region eventhandlers
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
        }
        #endregion

        #region eventhandlers
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.euros4click.de/?r=REFERRAL_ID");
        }
        #endregion

        #region eventhandlers
        private void label2_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region eventhandlers
        /// <summary>
        /// NumericUpDown.Value is a decimal, and the cast truncates toward zero, so a value of 2.7
        /// would be stored as 2. The setting only changes in memory until Configuration.Save is
        /// called.
        /// </summary>
        private void min_uses_of_combo_box_ValueChanged(object sender, EventArgs e)
        {
            config.MinimumUsesOfCombo = (int)min_uses_of_combo_box.Value;
        }
        #endregion

        #region eventhandlers
        /// <summary>
        /// Starts a background recalculation of the results view. Nothing happens if an update, a
        /// load or a scan is already running, so clicks during any of those are ignored.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            if ((!updating_results) && (!loading) && (!scanning))
            {
                // The worker is stored in a field and only created here. The Invoke calls inside
                // it block the worker until the UI thread has applied each change.
                updating_results_thread = new Thread(
                    new ThreadStart(
                        delegate()
                        {
                            // The path filter is switched on just for this run of
                            // UpdateResultsView and switched off again afterwards, so the button
                            // computes path results without changing the user's normal filter
                            // setting. The controls are changed through Invoke, on the thread that
                            // owns them.
                            this.Invoke((MethodInvoker)delegate()
                            {
                                this.filter_calc_path_box.Checked = true;
                                // With the sorter removed, the list view does not re-sort itself
                                // while UpdateResultsView refills the rows.
                                this.listview_results.ListViewItemSorter = null;
                            });
                            this.buddy.UpdateResultsView(this);
                            this.Invoke((MethodInvoker)delegate() { this.filter_calc_path_box.Checked = false; });
                            // Cleared from the worker thread once the update and the filter reset
                            // have finished; only after that does the button accept another click.
                            updating_results = false;
                        }
                        )
                    );
                // Set on the UI thread before Start, so a second click that arrives before the
                // worker has begun running is already refused.
                updating_results = true;
                // Below-normal priority lets the UI thread win the processor while the update is
                // computed.
                updating_results_thread.Priority = ThreadPriority.BelowNormal;
                updating_results_thread.Start();

            }
        }
        #endregion



        #region classes to support listview sorting of text,ints or timespans...


        /// <summary>
        /// Comparer for the results list. It chooses a number, time or text comparison from the
        /// column index and flips the operands for descending order. Cells in the typed columns
        /// must hold parseable text; otherwise Parse throws while sorting.
        /// </summary>
        public class ResultsSorter : System.Collections.IComparer
        {
            private System.Windows.Forms.SortOrder order;
            private int column;

            public ResultsSorter(int column, System.Windows.Forms.SortOrder order)
            {
                this.column = column;
                this.order = order;
            }

            public int Compare(object x, object y)
            {
                System.Windows.Forms.ListViewItem left = (System.Windows.Forms.ListViewItem)x;
                System.Windows.Forms.ListViewItem right = (System.Windows.Forms.ListViewItem)y;
                // Columns 1 and 3 are compared as integers. For "10" against "9" this gives 10 >
                // 9, whereas a text comparison would put "10" first.
                if ((column == 1) || (column == 3))
                {
                    int left_uses = int.Parse(left.SubItems[column].Text);
                    int right_uses = int.Parse(right.SubItems[column].Text);
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right_uses.CompareTo(left_uses);
                    }
                    else
                    {
                        return left_uses.CompareTo(right_uses);
                    }
                }
                // Columns 2 and 4 are parsed as TimeSpan. For example, "00:12:05" sorts after
                // "00:03:20" in ascending order.
                if ((column == 2) || (column == 4))
                {
                    System.TimeSpan left_uses = System.TimeSpan.Parse(left.SubItems[column].Text);
                    System.TimeSpan right_uses = System.TimeSpan.Parse(right.SubItems[column].Text);
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right_uses.CompareTo(left_uses);
                    }
                    else
                    {
                        return left_uses.CompareTo(right_uses);
                    }
                }
                // Column 5 is parsed as a float with the current culture's number format, so a
                // cell holding "0.75" sorts after "0.5".
                if (column == 5)
                {
                    float left_ratio = float.Parse(left.SubItems[column].Text);
                    float right_ratio = float.Parse(right.SubItems[column].Text);
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right_ratio.CompareTo(left_ratio);
                    }
                    else
                    {
                        return left_ratio.CompareTo(right_ratio);
                    }
                }
                else
                {
                    // Reached for column 0 and any index above 5. These use String.CompareTo,
                    // which is culture-sensitive and compares the text as displayed.
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right.SubItems[column].Text.CompareTo(left.SubItems[column].Text);
                    }
                    else
                    {
                        return left.SubItems[column].Text.CompareTo(right.SubItems[column].Text);
                    }
                }

            }

        }

        /// <summary>
        /// Comparer for the session list. Column 1 is sorted by date and time; every other column
        /// is sorted by text.
        /// </summary>
        public class SessionSorter : System.Collections.IComparer
        {
            private System.Windows.Forms.SortOrder order;
            private int column;

            public SessionSorter(int column, System.Windows.Forms.SortOrder order)
            {
                this.column = column;
                this.order = order;
            }

            public int Compare(object x, object y)
            {
                System.Windows.Forms.ListViewItem left = (System.Windows.Forms.ListViewItem)x;
                System.Windows.Forms.ListViewItem right = (System.Windows.Forms.ListViewItem)y;
                if (column == 1)
                {
                    // DateTime.Parse uses the current culture, so the cell text must follow the
                    // same date format the form wrote it in, or sorting throws.
                    System.DateTime left_uses = System.DateTime.Parse(left.SubItems[column].Text);
                    System.DateTime right_uses = System.DateTime.Parse(right.SubItems[column].Text);
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right_uses.CompareTo(left_uses);
                    }
                    else
                    {
                        return left_uses.CompareTo(right_uses);
                    }
                }
                else
                {
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right.SubItems[column].Text.CompareTo(left.SubItems[column].Text);
                    }
                    else
                    {
                        return left.SubItems[column].Text.CompareTo(right.SubItems[column].Text);
                    }
                }

            }

        }

        /// <summary>
        /// Comparer for the in/out list. Column 1 holds integer counts; every other column is
        /// compared as text.
        /// </summary>
        public class InOutsSorter : System.Collections.IComparer
        {
            private System.Windows.Forms.SortOrder order;
            private int column;

            public InOutsSorter(int column, System.Windows.Forms.SortOrder order)
            {
                this.column = column;
                this.order = order;
            }

            public int Compare(object x, object y)
            {
                System.Windows.Forms.ListViewItem left = (System.Windows.Forms.ListViewItem)x;
                System.Windows.Forms.ListViewItem right = (System.Windows.Forms.ListViewItem)y;
                if (column == 1)
                {
                    int left_uses = int.Parse(left.SubItems[column].Text);
                    int right_uses = int.Parse(right.SubItems[column].Text);
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right_uses.CompareTo(left_uses);
                    }
                    else
                    {
                        return left_uses.CompareTo(right_uses);
                    }
                }
                else
                {
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right.SubItems[column].Text.CompareTo(left.SubItems[column].Text);
                    }
                    else
                    {
                        return left.SubItems[column].Text.CompareTo(right.SubItems[column].Text);
                    }
                }

            }

        }

        /// <summary>
        /// Comparer for the bookmarks list. Every column is compared as text, so numbers in a
        /// column sort by their characters, placing "10" before "9".
        /// </summary>
        public class BookmarksSorter : System.Collections.IComparer
        {
            private System.Windows.Forms.SortOrder order;
            private int column;

            public BookmarksSorter(int column, System.Windows.Forms.SortOrder order)
            {
                this.column = column;
                this.order = order;
            }

            public int Compare(object x, object y)
            {
                System.Windows.Forms.ListViewItem left = (System.Windows.Forms.ListViewItem)x;
                System.Windows.Forms.ListViewItem right = (System.Windows.Forms.ListViewItem)y;

                if (order == System.Windows.Forms.SortOrder.Descending)
                {
                    return right.SubItems[column].Text.CompareTo(left.SubItems[column].Text);
                }
                else
                {
                    return left.SubItems[column].Text.CompareTo(right.SubItems[column].Text);
                }
            }

        }

        /// <summary>
        /// Comparer for the combos list. Column 2 holds integer counts; every other column is
        /// compared as text.
        /// </summary>
        public class CombosSorter : System.Collections.IComparer
        {
            private System.Windows.Forms.SortOrder order;
            private int column;

            public CombosSorter(int column, System.Windows.Forms.SortOrder order)
            {
                this.column = column;
                this.order = order;
            }

            public int Compare(object x, object y)
            {
                System.Windows.Forms.ListViewItem left = (System.Windows.Forms.ListViewItem)x;
                System.Windows.Forms.ListViewItem right = (System.Windows.Forms.ListViewItem)y;
                if (column == 2)
                {
                    int left_uses = int.Parse(left.SubItems[column].Text);
                    int right_uses = int.Parse(right.SubItems[column].Text);
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right_uses.CompareTo(left_uses);
                    }
                    else
                    {
                        return left_uses.CompareTo(right_uses);
                    }
                }
                else
                {
                    if (order == System.Windows.Forms.SortOrder.Descending)
                    {
                        return right.SubItems[column].Text.CompareTo(left.SubItems[column].Text);
                    }
                    else
                    {
                        return left.SubItems[column].Text.CompareTo(right.SubItems[column].Text);
                    }
                }

            }

        }



        #endregion

        #region eventhandlers
        /// <summary>
        /// Accepts dropped files as the goal of a path. Each file is passed to buddy.AddSong, and
        /// the returned song is kept in Tag so later code can use the object rather than the
        /// displayed text.
        /// </summary>
        private void path_goal_box_DragDrop(object sender, DragEventArgs e)
        {
            DataObject data = (DataObject)e.Data;
            if (data.ContainsFileDropList())
            {
                System.Collections.Specialized.StringCollection files = data.GetFileDropList();
                if (files.Count > 0)
                {
                    // Every dropped file is added, but each pass overwrites the box. Dropping
                    // three files leaves the third in Text and Tag, while all three have gone
                    // through AddSong.
                    foreach (string f in files)
                    {
                        Buddy.Song song = buddy.AddSong(f);
                        this.path_goal_box.Text = song.Filename;
                        this.path_goal_box.Tag = song;
                    }
                }
            }
        }
        #endregion

        #region eventhandlers
        /// <summary>
        /// Same as the goal box handler, but fills the start box. With several files dropped, the
        /// last one wins here too.
        /// </summary>
        private void path_start_box_DragDrop(object sender, DragEventArgs e)
        {
            DataObject data = (DataObject)e.Data;
            if (data.ContainsFileDropList())
            {
                System.Collections.Specialized.StringCollection files = data.GetFileDropList();
                if (files.Count > 0)
                {
                    foreach (string f in files)
                    {
                        Buddy.Song song = buddy.AddSong(f);
                        this.path_start_box.Text = song.Filename;
                        this.path_start_box.Tag = song;
                    }
                }
            }
        }
        #endregion

        #region eventhandlers
        /// <summary>
        /// Allows a drop only when not loading and the data holds a file list. Otherwise Effect
        /// keeps its default of None, so the cursor refuses the drop and DragDrop is never raised.
        /// </summary>
        private void path_start_box_DragEnter(object sender, DragEventArgs e)
        {
            if (!loading)
            {
                DataObject data = (DataObject)e.Data;
                if (data.ContainsFileDropList())
                {
                    e.Effect = e.AllowedEffect;
                }
            }
        }
        #endregion

        #region eventhandlers
        private void path_goal_box_DragEnter(object sender, DragEventArgs e)
        {
            if (!loading)
            {
                DataObject data = (DataObject)e.Data;
                if (data.ContainsFileDropList())
                {
                    e.Effect = e.AllowedEffect;
                }
            }
        }
        #endregion



        #region eventhandlers
        /// <summary>
        /// Enter presses button1 only while tabPage1 is showing. On every other tab AcceptButton is
        /// cleared, so Enter in a text box does not trigger that button.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (tabControl1.SelectedTab == tabPage1)
            {
                this.AcceptButton = button1;
            }
            else
            {
                this.AcceptButton = null;
            }

        }
        #endregion

        #region eventhandlers
        /// <summary>
        /// Opens a fixed web page with the shell's default handler for that address.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.feedback-host.example");
        }
        #endregion

        /// <summary>
        /// Asks the feedback server whether submissions are accepted, by posting get=status. The
        /// answer arrives later in submit_status_check_wc_UploadValuesCompleted, which sets
        /// submit_status_label and releases the client.
        /// </summary>
        private void CheckSubmitStatus()
        {
            // The client is kept in a field because the completed handler disposes it and nulls it
            // through that field, not through its sender.
            submit_check_wc = new WebClient();
            NameValueCollection submit_string_nvc = new NameValueCollection();
            submit_string_nvc.Add("get", "status");
            submit_check_wc.UploadValuesCompleted += new UploadValuesCompletedEventHandler(submit_status_check_wc_UploadValuesCompleted);
            submit_check_wc.UploadProgressChanged += new UploadProgressChangedEventHandler(submit_status_check_wc_UploadProgressChanged);
            try
            {
                // Only errors thrown while starting the request are caught here. Network and
                // server failures are reported later through the completed event.
                submit_check_wc.UploadValuesAsync(new Uri("http://feedback-host.example/velbevel/submit.php", UriKind.Absolute), submit_string_nvc);
            }
            catch (Exception ex)
            {
                // When this runs off the UI thread, the label change is marshalled with Invoke,
                // because WinForms controls may only be changed on the thread that created them.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(
                                    delegate()
                                    {
                                        submit_status_label.Text = "Status: Submission is not possible at the moment.";
                                    } 
                                    )
                                    );
                }
                else
                {
                    submit_status_label.Text = "Status: Submission is not possible at the moment.";
                }
                submit_check_wc.Dispose();
                submit_check_wc = null;
            }
        }

        private void submit_status_check_wc_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Turns the status reply into label text. A cancelled request shows "not possible". A
        /// request whose result cannot be read shows "Unattainable". After that, only a body of
        /// exactly "online" counts as available.
        /// </summary>
        private void submit_status_check_wc_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(
                                    delegate()
                                    {
                                        submit_status_label.Text = "Status: Submission is not possible at the moment.";
                                    } 
                                    )
                                    );
                }
                else
                {
                    submit_status_label.Text = "Status: Submission is not possible at the moment.";
                }
                submit_check_wc.Dispose();
                submit_check_wc = null;
                return;
            }
            else
            {
                string s = "";
                try
                {
                    // Reading e.Result throws when the request failed, so the catch below is where
                    // network and server errors end up.
                    s = System.Text.Encoding.Default.GetString(e.Result);
                }
                catch (System.Exception ex)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(
                                        delegate()
                                        {
                                            submit_status_label.Text = "Status: Unattainable";
                                        }
                                        )
                                        );
                    }
                    else
                    {
                        submit_status_label.Text = "Status: Unattainable";
                    }
                    submit_check_wc.Dispose();
                    submit_check_wc = null;
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(
                        delegate()
                        {
                            // The comparison is exact and case-sensitive. "Online" or "online"
                            // followed by a newline would both show "not possible".
                            if (s == "online")
                            {
                                submit_status_label.Text = "Status: Submission is possible";
                            }
                            else
                            {
                                submit_status_label.Text = "Status: Submission is not possible at the moment.";
                            }
                        }
                        )
                        );
                }
                else
                {
                    if (s == "online")
                    {
                        submit_status_label.Text = "Status: Submission is possible";
                    }
                    else
                    {
                        submit_status_label.Text = "Status: Submission is not possible at the moment.";
                    }
                }
            }
            // Reached only on the successful path; the cancel and error branches above release the
            // client themselves before returning.
            submit_check_wc.Dispose();
            submit_check_wc = null;

        }

        #region eventhandlers
        /// <summary>
        /// Sends the feedback form. Checks run in a fixed order: email, topic, message, then the
        /// already-submitted and submitting flags. The first check that fails writes its own
        /// message to status_label and stops.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            //check, if all input stuff is typed into ...

            if (email_box.Text == "")
            {
                status_label.Text = "Submission not possible ,no email was entered.";
                return;
            }
            if (topic_box.Text == "")
            {
                status_label.Text = "Submission not possible ,no topic was entered.";
                return;
            }
            if (message_box.Text == "")
            {
                status_label.Text = "Submission not possible ,no message was entered.";
                return;
            }
            // Stops the same message from being sent twice. Editing any field or changing the type
            // radio button clears this flag through the handlers below.
            if (already_submitted)
            {
                status_label.Text = "Your message has already been submitted.";
                return;
            }
            if (submitting)
            {
                status_label.Text = "Please be patient ,still submitting.";
                return;
            }

            // Runs the server status check in parallel. Its result only updates
            // submit_status_label and does not hold back the send that follows.
            CheckSubmitStatus();

            submit_wc = new WebClient();
            NameValueCollection parameters = new NameValueCollection();
            parameters.Add("email", email_box.Text);
            parameters.Add("topic", topic_box.Text);
            parameters.Add("message", message_box.Text);
            // The first checked option wins, tested in the order Other, Bug Report, Suggestion,
            // Testimonial. If none is checked, no type value is sent.
            if (submission_type_other_box.Checked)
            {
                parameters.Add("type", "Other");
            }
            else if (submit_type_bug_report_box.Checked)
            {
                parameters.Add("type", "Bug Report");
            }
            else if (submit_type_suggestion_box.Checked)
            {
                parameters.Add("type", "Suggestion");
            }
            else if (submit_type_testimonial_box.Checked)
            {
                parameters.Add("type", "Testimonial");
            }


            // The handlers are attached before the upload starts, so the completed event cannot
            // fire without them.
            submit_wc.UploadValuesCompleted += new UploadValuesCompletedEventHandler(wc_UploadValuesCompleted);
            submit_wc.UploadProgressChanged += new UploadProgressChangedEventHandler(wc_UploadProgressChanged);


            try
            {
                status_label.Text = "Submitting Message.";
                // Starts the post and returns at once. The result is handled in
                // wc_UploadValuesCompleted.
                submit_wc.UploadValuesAsync(new Uri("http://feedback-host.example/velbevel/submit.php", UriKind.Absolute), parameters);

            }
            catch (System.Exception ex)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(
                                    delegate()
                                    {
                                        status_label.Text = "Submission failed,please try again later.";
                                    }
                                    )
                                    );
                }
                else
                {
                    status_label.Text = "Submission failed,please try again later.";
                }
                return;
            }

            // Both flags are set only after the async call has started without throwing. A start
            // failure leaves them false so the user can try again.
            submitting = true;
            already_submitted = true;
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Copies upload progress to status_progress, through Invoke when called off the UI thread.
        /// Percentages outside 0 to 100 are skipped, so the bar's value always stays within that
        /// range.
        /// </summary>
        private void wc_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate()
                    {
                        if ((e.ProgressPercentage >= 0) && (e.ProgressPercentage <= 100))
                        {
                            this.status_progress.Value = e.ProgressPercentage;
                        }
                    }
                    )
                    );
            }
            else
            {
                if ((e.ProgressPercentage >= 0) && (e.ProgressPercentage <= 100))
                {
                    this.status_progress.Value = e.ProgressPercentage;
                }
            }
        }

        /// <summary>
        /// Ends a feedback send. It clears submitting in every case and treats only a body of
        /// exactly "success" as done. On cancellation, an error or any other reply it clears
        /// already_submitted, so the same text can be sent again.
        /// </summary>
        private void wc_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate()
                    {
                        submitting = false;
                        // Error is checked before e.Result is read, because reading Result on a
                        // failed request throws.
                        if (e.Cancelled || e.Error != null)
                        {
                            status_label.Text = "Submission failed";
                            already_submitted = false;
                            submit_wc.Dispose();
                            submit_wc = null;
                            return;
                        }
                        else
                        {
                            string s = System.Text.Encoding.Default.GetString(e.Result);
                            if (s == "success")
                            {
                                status_label.Text = "Submission completed";
                            }
                            else
                            {
                                status_label.Text = "Submission failed";
                                already_submitted = false;
                            }
                        }
                    }
                    )
                    );
            }
            else
            {
                submitting = false;
                if (e.Cancelled || e.Error != null)
                {
                    status_label.Text = "Submission failed";
                    already_submitted = false;
                    submit_wc.Dispose();
                    submit_wc = null;
                    return;
                }
                else
                {
                    string s = System.Text.Encoding.Default.GetString(e.Result);
                    if (s == "success")
                    {
                        status_label.Text = "Submission completed";
                    }
                    else
                    {
                        status_label.Text = "Submission failed";
                        already_submitted = false;
                    }
                }
            }
            // A failed send already released the client inside the invoked branch.
            if (submit_wc != null)
                submit_wc.Dispose();
            submit_wc = null;

        }



        #endregion

        #region eventhandlers
        /// <summary>
        /// Changing the email, like every field and type handler below, clears already_submitted,
        /// so an edited message counts as new and may be sent.
        /// </summary>
        private void email_box_TextChanged(object sender, EventArgs e)
        {
            already_submitted = false;
        }
        #endregion

        #region eventhandlers
        private void topic_box_TextChanged(object sender, EventArgs e)
        {
            already_submitted = false;
        }
        #endregion

        #region eventhandlers
        private void message_box_TextChanged(object sender, EventArgs e)
        {
            already_submitted = false;
        }
        #endregion
        #region eventhandlers
        private void submit_type_suggestion_box_CheckedChanged(object sender, EventArgs e)
        {
            already_submitted = false;
        }
        #endregion
        #region eventhandlers
        private void submit_type_bug_report_box_CheckedChanged(object sender, EventArgs e)
        {
            already_submitted = false;
        }
        #endregion
        #region eventhandlers
        private void submit_type_testimonial_box_CheckedChanged(object sender, EventArgs e)
        {
            already_submitted = false;
        }
        #endregion


 
        #region eventhandlers
        private void submission_type_other_box_CheckedChanged(object sender, EventArgs e)
        {
            already_submitted = false;
        }
        #endregion

        /// <summary>
        /// Asks the storage server whether upload and download are available, by posting op=status.
        /// The reply is handled in online_storage_check_wc_UploadValuesCompleted, which sets
        /// online_storage_status_label.
        /// </summary>
        private void CheckOnlineStorageStatus()
        {
            online_storage_check_wc = new WebClient();
            NameValueCollection online_storage_check_nvc = new NameValueCollection();
            online_storage_check_nvc.Add("op", "status");
            online_storage_check_wc.UploadValuesCompleted += new UploadValuesCompletedEventHandler(online_storage_check_wc_UploadValuesCompleted);
            online_storage_check_wc.UploadProgressChanged += new UploadProgressChangedEventHandler(online_storage_check_wc_UploadProgressChanged);
            try
            {
                // As with the feedback check, only failures thrown while starting the request
                // reach the catch below; later failures arrive in the completed handler.
                online_storage_check_wc.UploadValuesAsync(new Uri("https://feedback-host.example/velbevel/storage.php", UriKind.Absolute), online_storage_check_nvc);
            }
            catch (System.Exception ex)
            {
                this.online_storage_status_label.Text = "Status: Upload unavailable|Download unavailable";
                online_storage_check_wc.Dispose();
                online_storage_check_wc = null;
            }
        }

        private void online_storage_check_wc_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Reads the storage status reply. A cancelled request shows both services as unavailable;
        /// a result that cannot be read shows "Unattainable" and is logged to the console.
        /// </summary>
        private void online_storage_check_wc_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.online_storage_status_label.Text = "Status: Upload unavailable|Download unavailable";
                online_storage_check_wc.Dispose();
                online_storage_check_wc = null;
                return;
            }
            else
            {
                string s = "";
                try
                {
                    s = System.Text.Encoding.Default.GetString(e.Result);
                }
                catch (System.Exception ex)
                {
                    this.online_storage_status_label.Text = "Status: Unattainable";
                    Console.WriteLine("online storage check failed: " + ex.Message);
                    online_storage_check_wc.Dispose();
                    online_storage_check_wc = null;
                    return;
                }
                // The reply holds two words separated by a bar: the first is the upload state, the
                // second the download state. For example, "online|offline" means upload works and
                // download does not.
                if (s == "online|online")
                {
                    this.online_storage_status_label.Text = "Status: Upload available|Download available";
                }
                else if (s == "online|offline")
                {
                    this.online_storage_status_label.Text = "Status: Upload available|Download unavailable";
                }
                else if (s == "offline|online")
                {
                    this.online_storage_status_label.Text = "Status: Upload unavailable|Download available";
                }
                else if (s == "offline|offline")
                {
                    this.online_storage_status_label.Text = "Status: Upload unavailable|Download unavailable";
                }
                else
                {
                    // Any reply other than the four known pairs, including an empty body, is shown
                    // as both unavailable.
                    this.online_storage_status_label.Text = "Status: Upload unavailable|Download unavailable";
                }

            }
            // Reached after every recognised or unrecognised reply. The cancel and read-failure
            // branches have already released the client and returned.
            online_storage_check_wc.Dispose();
            online_storage_check_wc = null;
        }

        #region eventhandlers
        /// <summary>
        /// Uploads the home directory's history file, database file or both to online storage. The
        /// username and password are sent as form fields alongside the file contents.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            //check, if all input stuff is typed into ...

            if (upload_username_box.Text == "")
            {
                status_label.Text = "Upload not possible ,no username was entered.";
                return;
            }
            if (upload_password_box.Text == "")
            {
                status_label.Text = "Upload not possible ,no password was entered.";
                return;
            }
            // Both paths are built by appending a fixed file name to the home directory box text.
            // A value that already ends in a backslash gives a doubled separator.
            string database_name = vdj_home_directory_text_box.Text + @"\VirtualDJ Database.xml";
            string history_name = vdj_home_directory_text_box.Text + @"\history.txt";
            // This check comes after the paths are built but before any file is read, so a click
            // during an upload reads nothing.
            if (uploading)
            {
                status_label.Text = "Please be patient ,still uploading.";
                return;
            }

            // Refreshes the storage status label in parallel; its result does not stop the upload.
            CheckOnlineStorageStatus();

            upload_wc = new WebClient();
            NameValueCollection parameters = new NameValueCollection();
            parameters.Add("username", upload_username_box.Text);
            parameters.Add("password", upload_password_box.Text);
            parameters.Add("op", "upload");
            // History is included when its own option or the "both" option is checked. The whole
            // file is read into memory as one string and sent as a form value.
            if (upload_type_history_box.Checked || upload_type_both_box.Checked)
            {
                try
                {
                    parameters.Add("content_history", File.ReadAllText(history_name));
                }
                catch (System.Exception ex)
                {
                    // A read failure stops the upload before anything is sent; no partial upload
                    // happens, and the client is released.
                    status_label.Text = "Can't read history file.Upload aborted";
                    upload_wc.Dispose();
                    upload_wc = null;
                    return;
                }
            }
            // Same rule for the database file. With "both" checked, a database read failure
            // discards the history text already added, and nothing is sent.
            if (upload_type_database_box.Checked || upload_type_both_box.Checked)
            {
                try
                {
                    parameters.Add("content_database", File.ReadAllText(database_name));
                }
                catch (System.Exception ex)
                {
                    status_label.Text = "Can't read database file.Upload aborted";
                    upload_wc.Dispose();
                    upload_wc = null;
                    return;
                }
            }

            // Handlers are attached only after both files were read, so an aborted upload leaves
            // no subscription on the client that was disposed above.
            upload_wc.UploadValuesCompleted += new UploadValuesCompletedEventHandler(upload_wc_UploadValuesCompleted);
            upload_wc.UploadProgressChanged += new UploadProgressChangedEventHandler(upload_wc_UploadProgressChanged);


            try
            {
                status_label.Text = "Uploading to Online Storage.";

                // Starts the post and returns at once. The reply is handled in
                // upload_wc_UploadValuesCompleted.
                upload_wc.UploadValuesAsync(new Uri("https://feedback-host.example/velbevel/storage.php", UriKind.Absolute), parameters);

            }
            catch (System.Exception ex)
            {
                status_label.Text = "Uploading failed,please try again later.";
                return;
            }

            // Set only once the request has started. Until the completed handler clears it,
            // further upload clicks are refused.
            uploading = true;
        }
        #endregion



        #region event handlers
        /// <summary>
        /// Shows upload progress on the same status_progress bar the feedback form uses. Values
        /// outside 0 to 100 are skipped.
        /// </summary>
        private void upload_wc_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            if ((e.ProgressPercentage >= 0) && (e.ProgressPercentage <= 100))
            {
                status_progress.Value = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// Ends an upload. Only a body of exactly "success" counts as completed. On cancellation or
        /// error, e.Result is never read, since reading it would throw.
        /// </summary>
        private void upload_wc_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            // Cleared first, so every path out of this handler leaves uploads possible again.
            uploading = false;
            if (e.Cancelled || e.Error != null)
            {
                status_label.Text = "Uploading failed";
                upload_wc.Dispose();
                upload_wc = null;
                return;
            }
            string s = System.Text.Encoding.Default.GetString(e.Result);
            if (s == "success")
            {
                status_label.Text = "Upload completed";
            }
            else
            {
                status_label.Text = "Upload failed";
            }
            upload_wc.Dispose();
            upload_wc = null;

        }
        #endregion


        #region eventhandlers
        private void button19_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void button21_Click(object sender, EventArgs e)
        {

        }

        #region eventhandlers
        private void download_source_global_box_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #region eventhandlers
        private void download_source_specific_box_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
#endregion
}

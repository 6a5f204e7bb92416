/*
 * Keeps the options page of the main form and the saved config in step, and starts or stops the
 * background work behind that page. UpdateOptions copies config values into the controls and the
 * drag box window. Most change handlers write a control's new value back into config and, where
 * one exists, onto drag_box_form. Loading, rescanning and result updates each run on their own
 * below-normal priority thread, and the shared loading, scanning and updating_results flags keep a
 * new run from starting alongside a conflicting one. Each chart method fills a LineChart from
 * buddy's sessions or songs, groups the values per step and draws the image into chart_box, and
 * ShowGraph picks one by the combo box index.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Threading;

using static VelbeVel.Search;
using static VelbeVel.Graph;
using static VelbeVel.Buddy;

namespace VelbeVel
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copies each config value into its options control and applies the stored drag box
		/// position, size and opacity to drag_box_form. When called from a thread that does not own
		/// the controls, the assignments run through Invoke; otherwise they run directly. Setting a
		/// box's Checked or Value can raise that box's change handler below, which writes the value
		/// back into config.
		/// </summary>
		private void UpdateOptions()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate
				{
				read_database_box.Checked = config.ReadVdjDatabase;
				read_history_box.Checked = config.ReadVdjHistory;
				scan_library_for_mp3s_box.Checked = config.ScanLibraryForMp3s;
				check_drives_box.Checked = config.CheckForDrives;

				show_bookmarks_in_dragbox_box.Checked = config.ShowBookmarksInDragBox;
				show_drag_form_box.Checked = config.ShowDragBox;
				full_sized_song_listing_box.Checked = config.DragBoxFullSized;
				auto_hide_dragbox_box.Checked = config.DragBoxAutoHide;
				auto_remove_selection_after_drag_box.Checked = config.AutoRemoveFromDragBox;
				// A NumericUpDown throws when given a Value outside its Minimum and Maximum, so
				// the stored drag box numbers must lie inside the ranges set on these boxes.
				dragbox_width_box.Value = config.DragBoxWidth;
				dragbox_height_box.Value = config.DragBoxHeight;
				pos_x_box.Value = config.DragBoxPosX;
				pos_y_box.Value = config.DragBoxPosY;
				lock_dragbox_position_box.Checked = config.DragBoxPositionLocked;
				dragbox_opacity_box.Value = config.DragBoxOpacity;

				// A stored count of zero or less is shown as 1. The resulting ValueChanged then
				// saves 1 back into config and sets the selection history limit to 1.
				if (config.DragBoxEntries > 0) entries_num_box.Value = config.DragBoxEntries;
				else entries_num_box.Value = 1;

				// Only an empty box is filled from config, so a path already typed or chosen in
				// the box is kept.
				if (vdj_home_directory_text_box.Text == "") vdj_home_directory_text_box.Text = config.VdjHome;


				drag_box_form.Location = new Point(config.DragBoxPosX, config.DragBoxPosY);
				drag_box_form.Size = new Size(config.DragBoxWidth, config.DragBoxHeight);
				// Form opacity runs from 0 to 1, so the percent setting is divided by 100; for
				// example, 75 becomes 0.75. The float cast avoids integer division, which would
				// give 0 for every value below 100.
				drag_box_form.Opacity = config.DragBoxOpacity / (float)100;

				show_systray_icon_box.Checked = config.ShowSystrayIcon;
				notify_icon.Visible = config.ShowSystrayIcon;

				calc_combos_box.Checked = config.CalcCombos;


				// This writes into the first row of the combos list, so that list must already
				// hold an item whenever combo calculation is on.
				if (config.CalcCombos) listview_combos.Items[0].Text = "Please wait for reading of history";

				min_uses_of_combo_box.Value = config.MinimumUsesOfCombo;
				
				persistent_locations_store_active_box.Checked = config.PersistentLocationsStoreActivated;
				persistent_locations_store_mp3s_existance_check_box.Checked = config.PersistentLocationsStoreMp3ExistanceCheckActivated;
								
				use_filters_on_calc_box.Checked = config.ApplyFiltersBeforeCalc;
				update_session_selection_box.Checked = config.UpdateSessionSelectionOnSongChange;
				immediate_mode_box.Checked = config.ImmediateViewing;

				// Same rule as the entry count: zero or less is shown as 1 and then saved back as
				// 1 by the value handler.
				if (config.ComboPointsIterations > 0)
				   combo_points_iterations_box.Value = config.ComboPointsIterations;
				else combo_points_iterations_box.Value = 1;
				}));
			}
			else
			{
			// Same assignments as the Invoke branch, run directly because the caller already owns
			// the controls.
			read_database_box.Checked = config.ReadVdjDatabase;
			read_history_box.Checked = config.ReadVdjHistory;
			scan_library_for_mp3s_box.Checked = config.ScanLibraryForMp3s;
			check_drives_box.Checked = config.CheckForDrives;

			show_bookmarks_in_dragbox_box.Checked = config.ShowBookmarksInDragBox;
			show_drag_form_box.Checked = config.ShowDragBox;
			full_sized_song_listing_box.Checked = config.DragBoxFullSized;
			auto_hide_dragbox_box.Checked = config.DragBoxAutoHide;
			auto_remove_selection_after_drag_box.Checked = config.AutoRemoveFromDragBox;
			dragbox_width_box.Value = config.DragBoxWidth;
			dragbox_height_box.Value = config.DragBoxHeight;
			pos_x_box.Value = config.DragBoxPosX;
			pos_y_box.Value = config.DragBoxPosY;
			lock_dragbox_position_box.Checked = config.DragBoxPositionLocked;
			dragbox_opacity_box.Value = config.DragBoxOpacity;

			if (config.DragBoxEntries > 0) entries_num_box.Value = config.DragBoxEntries;
			else entries_num_box.Value = 1;

			if (vdj_home_directory_text_box.Text == "") vdj_home_directory_text_box.Text = config.VdjHome;


			drag_box_form.Location = new Point(config.DragBoxPosX, config.DragBoxPosY);
			drag_box_form.Size = new Size(config.DragBoxWidth, config.DragBoxHeight);
			drag_box_form.Opacity = config.DragBoxOpacity / (float)100;
			
			show_systray_icon_box.Checked = config.ShowSystrayIcon;
			notify_icon.Visible = config.ShowSystrayIcon;

			calc_combos_box.Checked = config.CalcCombos;

			if (config.CalcCombos) listview_combos.Items[0].Text = "Please wait for reading of history";

			min_uses_of_combo_box.Value = config.MinimumUsesOfCombo;
			
			persistent_locations_store_active_box.Checked = config.PersistentLocationsStoreActivated;
			persistent_locations_store_mp3s_existance_check_box.Checked = config.PersistentLocationsStoreMp3ExistanceCheckActivated;

			use_filters_on_calc_box.Checked = config.ApplyFiltersBeforeCalc;
			update_session_selection_box.Checked = config.UpdateSessionSelectionOnSongChange;
			immediate_mode_box.Checked = config.ImmediateViewing;
			
			if (config.ComboPointsIterations > 0)
			    combo_points_iterations_box.Value = config.ComboPointsIterations;
			else combo_points_iterations_box.Value = 1;
			}
		}
		
		/// <summary>
		/// Stops a running result update by aborting its thread, clearing the flag and resetting
		/// the progress bar. It also unticks the two temporary filter boxes, since an aborted
		/// thread never reaches its own unticking step; button7_Click's thread, for one, only
		/// unticks its box after the update returns.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
		   if (updating_results) 
		   {
		   	updating_results_thread.Abort();
		   	updating_results = false;
		   	status_progress.Value = 0;
				filter_calc_path_box.Checked = false;
				filter_not_a_combo_of_selected_song_box.Checked = false;
		   	status_label.Text = "Aborted Viewing/Calculating";
		   }
		}
		
		/// <summary>
		/// Ticks every session in the session filter list.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			for (int i=0; i<filter_sessions_box.Items.Count; i++)
				 filter_sessions_box.SetItemChecked(i, true);
		}
		
		/// <summary>
		/// Unticks every session in the session filter list.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			for (int i=0; i<filter_sessions_box.Items.Count; i++)
				 filter_sessions_box.SetItemChecked(i, false);
		}

		/// <summary>
		/// Puts the song last taken out by auto remove back into the bookmarks, red when it has no
		/// location and green when it has one, and into the drag box in bookmark mode. Clearing the
		/// field afterwards makes a second click do nothing.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{

		   if (auto_removed_song != null)
		   {
		   	ListViewItem item = new ListViewItem(auto_removed_song.Filename);
			   if (auto_removed_song.Location == "") item.BackColor = Color.LightCoral;
			   else item.BackColor = Color.LightGreen;
			   item.Tag = auto_removed_song;
			   listview_bookmarks.Items.Add(item);
			   PushBookmarkSong(auto_removed_song);
			   auto_removed_song = null;
		   }

		}
		
		/// <summary>
		/// Lists everything that is not a combo of the selected song: the filter is checked only
		/// while the thread runs. Nothing starts while loading, scanning or another update is
		/// running. The thread changes the controls through Invoke, on the thread that owns them.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
		   if (!updating_results && !loading && !scanning)
		   {
				updating_results_thread = new Thread(delegate ()
				 {
				 	this.Invoke((MethodInvoker)delegate () {
				 		filter_not_a_combo_of_selected_song_box.Checked = true;
				 		// With the sorter removed, rows that the update adds are no longer placed
				 		// by a custom comparer.
				 		listview_results.ListViewItemSorter = null;
				 	});
				 	buddy.UpdateResultsView(this);
				 	this.Invoke((MethodInvoker)delegate () { filter_not_a_combo_of_selected_song_box.Checked = false; });
				 	// The flag is cleared on the worker thread once the update returns, and that
				 	// lets the next update, load or scan start.
				 	updating_results = false;
				 });
				 
				 // The flag is set before Start, so a second click that arrives before the thread
				 // runs is already refused.
				 updating_results = true;
				 updating_results_thread.Priority = ThreadPriority.BelowNormal;
				 updating_results_thread.Start();
		   }
		}

		/// <summary>
		/// When ticked, shows the drag box always on top at the position and size held in the
		/// option boxes; when unticked, hides it. Either way the choice is saved to config.
		/// </summary>
		private void show_drag_form_box_CheckedChanged(object sender, System.EventArgs e)
		{
			if (show_drag_form_box.Checked == true)
			{
			
				drag_box_form.StartPosition = FormStartPosition.Manual;
				drag_box_form.Location = new Point((int)pos_x_box.Value, (int)pos_y_box.Value);
				drag_box_form.AutoSize = false;
				drag_box_form.TopMost = true;
				// dragbox_can_resize is held false while the size is being forced, and set back to
				// true once the form is shown. Both size handlers below use the same pattern.
				dragbox_can_resize = false;
				// Setting MaximumSize and MinimumSize to the same value pins the form to exactly
				// that size. For example, 300 by 400 in both leaves 300 by 400 as the only size
				// the form can take.
				drag_box_form.MaximumSize = new Size((int)dragbox_width_box.Value, (int)dragbox_height_box.Value);
				drag_box_form.MinimumSize = new Size((int)dragbox_width_box.Value, (int)dragbox_height_box.Value);
				drag_box_form.Size = new Size((int)dragbox_width_box.Value, (int)dragbox_height_box.Value);
			
				drag_box_form.Show();
				dragbox_can_resize = true;
			}
			else 
			{
			   drag_box_form.Hide();
			   dragbox_can_resize = true;
			}

		   config.ShowDragBox = show_drag_form_box.Checked;
		}

		/// <summary>
		/// Passes the lock state to the drag box and saves it.
		/// </summary>
		private void lock_dragbox_position_box_CheckedChanged(object sender, System.EventArgs e)
		{
			drag_box_form.LockPosition = lock_dragbox_position_box.Checked;
			config.DragBoxPositionLocked = lock_dragbox_position_box.Checked;
		}

		/// <summary>
		/// Changes only the height and keeps the current width. For example, a 300 wide box with a
		/// new value of 400 gets maximum, minimum and size all set to 300 by 400. The new height is
		/// then saved to config.
		/// </summary>
		private void dragbox_height_box_ValueChanged(object sender, System.EventArgs e)
		{
			dragbox_can_resize = false;
				
			drag_box_form.MaximumSize = new Size(drag_box_form.Size.Width, (int)dragbox_height_box.Value);
			drag_box_form.MinimumSize = new Size(drag_box_form.Size.Width, (int)dragbox_height_box.Value);
			drag_box_form.Size = new Size(drag_box_form.Size.Width, (int)dragbox_height_box.Value);
			
			config.DragBoxHeight = (int)dragbox_height_box.Value;
			
			dragbox_can_resize = true;
		}
	
		/// <summary>
		/// Changes only the width and keeps the current height, pinned the same way as in the
		/// height handler.
		/// </summary>
		private void dragbox_width_box_ValueChanged(object sender, System.EventArgs e)
		{
			dragbox_can_resize = false;
			
			drag_box_form.MaximumSize = new Size((int)dragbox_width_box.Value, drag_box_form.Size.Height);
			drag_box_form.MinimumSize = new Size((int)dragbox_width_box.Value, drag_box_form.Size.Height);
			drag_box_form.Size = new Size((int)dragbox_width_box.Value, drag_box_form.Size.Height);

			config.DragBoxWidth = (int)dragbox_width_box.Value;

			dragbox_can_resize = true;
		}

		/// <summary>
		/// Lowering the limit drops entries from the end of selection_history until its count
		/// equals the limit, then refreshes the drag box list. For example, 8 entries with a new
		/// value of 5 gives removeentries 3, and RemoveRange(5, 3) removes indices 5 to 7. Raising
		/// the limit leaves the history unchanged.
		/// </summary>
		private void entries_num_box_ValueChanged(object sender, System.EventArgs e)
		{
		   if (entries_num_box.Value < selection_history.Count)
		   {
		   		int removeentries = selection_history.Count - (int)entries_num_box.Value;
		   		
		      selection_history.RemoveRange(selection_history.Count-removeentries, removeentries);
			   drag_box_form.UpdateSelectionList(selection_history);
		   }
		   
   		selection_history_maximum = (int)entries_num_box.Value;
   		
   		config.DragBoxEntries = (int)entries_num_box.Value;
   		
		}
	
		/// <summary>
		/// With auto hide and the drag box both on, activating the main form hides the drag box,
		/// clears its TopMost and gives focus back to the main form. If dragbox_was_hidden is
		/// already set from the previous activation, this activation only clears the flag and
		/// leaves the drag box as it is.
		/// </summary>
		private void MainForm_Activated(object sender, System.EventArgs e)
		{
			if (auto_hide_dragbox_box.Checked == true && show_drag_form_box.Checked == true && !dragbox_was_hidden)
			{
				dragbox_was_hidden = true;
				drag_box_form.TopMost = false;
				drag_box_form.Hide();
				Focus();
			}
			else dragbox_was_hidden = false;
		}

		/// <summary>
		/// When the main form loses focus with auto hide and the drag box both on, the drag box
		/// comes back on top.
		/// </summary>
		private void MainForm_Deactivate(object sender, System.EventArgs e)
		{
			if (auto_hide_dragbox_box.Checked == true && show_drag_form_box.Checked == true)
			{
				drag_box_form.TopMost = true;
				drag_box_form.Show();
			}
		}

		/// <summary>
		/// Applies the current show setting at once (shown on top, or hidden) and saves the auto
		/// hide choice.
		/// </summary>
		private void auto_hide_dragbox_box_CheckedChanged(object sender, System.EventArgs e)
		{
		
			if (show_drag_form_box.Checked == true)
			{
				drag_box_form.TopMost = true;
				drag_box_form.Show();
			}
			else drag_box_form.Hide();
	
		   config.DragBoxAutoHide = auto_hide_dragbox_box.Checked;
		}

		/// <summary>
		/// Switches the drag box listing style and saves it.
		/// </summary>
		private void full_sized_song_listing_box_CheckedChanged(object sender, System.EventArgs e)
		{
			drag_box_form.SetListingStyle(full_sized_song_listing_box.Checked);
			config.DragBoxFullSized = full_sized_song_listing_box.Checked;
		}

		/// <summary>
		/// Rebuilds the drag box list from scratch. The history is emptied first; in bookmark mode
		/// each bookmark's song is then pushed in list order. Each bookmark's Tag must hold a Song,
		/// or the cast throws. With bookmark mode off, the drag box is left with an empty list.
		/// </summary>
		private void show_bookmarks_in_dragbox_box_CheckedChanged(object sender, System.EventArgs e)
		{
			selection_history.Clear();

		   if (show_bookmarks_in_dragbox_box.Checked == true)
		   {
		      foreach (ListViewItem item in listview_bookmarks.Items)
		      {
		      	Song song = (Song)item.Tag;
		      	
		      	PushBookmarkSong(song);
		      }
		   }
		   drag_box_form.UpdateSelectionList(selection_history);

		   config.ShowBookmarksInDragBox = show_bookmarks_in_dragbox_box.Checked;
		}

		/// <summary>
		/// Moves the drag box horizontally only, keeps its Y, and saves the new X.
		/// </summary>
		private void pos_x_box_ValueChanged(object sender, System.EventArgs e)
		{
			drag_box_form.Location = new Point((int)pos_x_box.Value, drag_box_form.Location.Y);
			config.DragBoxPosX = (int)pos_x_box.Value;
		}

		/// <summary>
		/// Moves the drag box vertically only, keeps its X, and saves the new Y.
		/// </summary>
		private void pos_y_box_ValueChanged(object sender, System.EventArgs e)
		{
			drag_box_form.Location = new Point(drag_box_form.Location.X, (int)pos_y_box.Value);
			config.DragBoxPosY = (int)pos_y_box.Value;
		}

		/// <summary>
		/// Adds a library folder, but not during a scan or load, so the list is not changed while
		/// it is being read. Only a folder chosen with OK is added.
		/// </summary>
		private void button15_Click(object sender, System.EventArgs e)
		{
			if (scanning || loading) return;
			
			folder_browser_dialog.Description = "";
			folder_browser_dialog.ShowNewFolderButton = false;
		   if (folder_browser_dialog.ShowDialog() == DialogResult.OK && folder_browser_dialog.SelectedPath != "") 
		      {
					listview_library_directories.Items.Add(new ListViewItem(folder_browser_dialog.SelectedPath));
		      	config.LibraryDirectories.Add(folder_browser_dialog.SelectedPath);
		      }	
		}

		/// <summary>
		/// Removes each selected folder from config and from the list, and is refused during a scan
		/// or a load. The config entry is matched by the item's text.
		/// </summary>
		private void button14_Click(object sender, System.EventArgs e)
		{
		   if (scanning || loading) return;

		   foreach (ListViewItem item in listview_library_directories.SelectedItems)
		   {
		   	config.LibraryDirectories.Remove(item.Text);
				listview_library_directories.Items.Remove(item);
		   }
		}

		/// <summary>
		/// Rescans files and then refreshes library info on a worker thread. It is refused during a
		/// result update or a load. A scan already running is aborted first, so the new scan
		/// replaces it.
		/// </summary>
		private void button10_Click(object sender, System.EventArgs e)
		{
		   if (updating_results == true || loading == true) return;
		   
		   if (scanning == true) scanning_thread.Abort();

		   scanning_thread = new Thread(delegate ()
		   {
				 buddy.RescanFiles(this);
				 buddy.UpdateLibraryInfo(this);

		   	
				 scanning = false;
			
		   });
		
			// Set before Start, and cleared by the thread at its end.
			scanning = true;	
			scanning_thread.Priority = ThreadPriority.BelowNormal;
			scanning_thread.Start();
		}

		/// <summary>
		/// Picks the home folder, but not during a load. Cancel or an empty selection leaves both
		/// the box and config unchanged.
		/// </summary>
		private void button11_Click(object sender, System.EventArgs e)
		{
			if (loading) return;
			
			folder_browser_dialog.Description = "";
			folder_browser_dialog.ShowNewFolderButton = false;
		   if (folder_browser_dialog.ShowDialog() == DialogResult.OK && folder_browser_dialog.SelectedPath != "") 
		      {
					vdj_home_directory_text_box.Text = folder_browser_dialog.SelectedPath;
		      	config.VdjHome = folder_browser_dialog.SelectedPath;
		      }
		}

		/// <summary>
		/// Reloads all song data on a worker thread. It is refused during a result update or a
		/// scan, and a load already running is aborted first. Songs are cleared, then each step
		/// enabled in config runs in this order: history with the intros and outros view, combos,
		/// database. After that, library info and the sessions box are refreshed, loading is
		/// cleared and the results view is updated.
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
		   if (updating_results == true || scanning == true) return;
		   
		   if (loading == true) loading_thread.Abort();

		   // The home folder is read from its text box here, on the thread that owns the box.
		   string vdj_home = vdj_home_directory_text_box.Text;
		   loading_thread = new Thread(delegate ()
		   {
		   buddy.ClearSongs();
		     
		   if (config.ReadVdjHistory == true) 
		   {
				// File names are joined with a backslash, so a home folder X gives X\history.txt,
				// and the database step below reads X\VirtualDJ Database.xml.
				buddy.ReadVDJHistory(vdj_home + "\\history.txt", this);
				buddy.UpdateIntroOutrosView(this);
			}
			
			if (config.CalcCombos == true)
			{
				 buddy.CompileCombos(this);
				 buddy.UpdateCombos(this);
			}
			
			if (config.ReadVdjDatabase == true)
			{
				 buddy.ReadVDJDatabase(vdj_home +"\\VirtualDJ Database.xml", this);
			}
			
			buddy.UpdateLibraryInfo(this);
			buddy.UpdateSessionsBox(this);
			
				// loading is cleared before UpdateResultsView runs, so the refresh sees the load
				// as finished.
				loading = false;
			
			UpdateResultsView();

		   });
         
		   // Set before Start, so a second click or a scan request made before the thread runs is
		   // already handled as a running load.
		   loading = true;
		   loading_thread.Priority = ThreadPriority.BelowNormal;
		   loading_thread.Start();
		}
				
		/// <summary>
		/// These three handlers only save the box state; button8_Click reads them on its next load.
		/// </summary>
		private void calc_combos_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.CalcCombos = calc_combos_box.Checked;
		}
		
		private void read_history_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.ReadVdjHistory = read_history_box.Checked;
		}
		
		private void read_database_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.ReadVdjDatabase = read_database_box.Checked;
		}
		
		private void check_drives_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.CheckForDrives = check_drives_box.Checked;
		}
		
		private void scan_library_for_mp3s_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.ScanLibraryForMp3s = scan_library_for_mp3s_box.Checked;
		}
		
		/// <summary>
		/// ItemCheck fires before the check state changes, so the new state is taken from
		/// e.NewValue. Checking adds the drive once, unchecking removes it, and an indeterminate
		/// state or an unchanged value does nothing. Items must be strings for the cast.
		/// </summary>
		void drives_check_list_box_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (e.NewValue != e.CurrentValue)
			{
				string drive = (string)drives_check_list_box.Items[e.Index];
				
				if (e.NewValue == CheckState.Checked)
				{
				  if (!config.LibraryDrives.Contains(drive))
				  config.LibraryDrives.Add(drive);
				}
				else if (e.NewValue == CheckState.Unchecked)
				 config.LibraryDrives.Remove(drive);
			}
			
		}

		/// <summary>
		/// Saves auto remove and passes it to the drag box.
		/// </summary>
		private void auto_remove_selection_after_drag_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.AutoRemoveFromDragBox = auto_remove_selection_after_drag_box.Checked;
			drag_box_form.AutoRemove = auto_remove_selection_after_drag_box.Checked;
		}

		/// <summary>
		/// Converts the percent value to the 0 to 1 range of Opacity; for example, 40 becomes 0.4.
		/// The percent is saved to config.
		/// </summary>
		private void dragbox_opacity_box_ValueChanged(object sender, System.EventArgs e)
		{
		   drag_box_form.Opacity = (float)dragbox_opacity_box.Value / (float)100;
   		config.DragBoxOpacity = (int)dragbox_opacity_box.Value;
		}

		/// <summary>
		/// Shows or hides the tray icon and saves the choice.
		/// </summary>
		private void show_systray_icon_box_CheckedChanged(object sender, System.EventArgs e)
		{
		   notify_icon.Visible = show_systray_icon_box.Checked;
		   config.ShowSystrayIcon = show_systray_icon_box.Checked;
		}
		
		private void notify_icon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
	
		}

		/// <summary>
		/// Restores the window from minimized or maximized state and brings it to the front.
		/// </summary>
		private void notify_icon_Click(object sender, System.EventArgs e)
		{
			WindowState = FormWindowState.Normal;
			Activate();
		}

		/// <summary>
		/// Recompiles the search tree on each change of text. The box turns green when CompileTree
		/// returns true and red when it returns false.
		/// </summary>
		private void search_box_TextChanged(object sender, System.EventArgs e)
		{
		   if (search.CompileTree(search_box.Text)) search_box.BackColor = Color.LightGreen;
		   else search_box.BackColor = Color.LightCoral;
		}

		/// <summary>
		/// Stops a running scan, but not while a load is running. Library info is refreshed after
		/// the abort, and the progress bar is reset.
		/// </summary>
		private void button9_Click(object sender, System.EventArgs e)
		{
			if (!loading && scanning)
			{
			   scanning_thread.Abort();
				buddy.UpdateLibraryInfo(this);
				scanning = false;
				status_progress.Value = 0;
			}
		}

		/// <summary>
		/// Loads the persistent store next to the executable and then deletes it.
		/// </summary>
		private void button24_Click(object sender, System.EventArgs e)
		{
			string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\velbevel_store.txt";

		   buddy.LoadPersistentStore(path, this);
		   buddy.DeletePersistentStore(path, this);
		}

		/// <summary>
		/// The persistent store handlers below only save their box state.
		/// </summary>
		private void persistent_locations_store_active_box_CheckedChanged(object sender, System.EventArgs e)
		{
		   config.PersistentLocationsStoreActivated = persistent_locations_store_active_box.Checked;
		}

		private void persistent_locations_store_mp3s_existance_check_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.PersistentLocationsStoreMp3ExistanceCheckActivated = persistent_locations_store_mp3s_existance_check_box.Checked;
		}

		private void update_session_selection_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.UpdateSessionSelectionOnSongChange = update_session_selection_box.Checked;
		}

		private void use_filters_on_calc_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.ApplyFiltersBeforeCalc = use_filters_on_calc_box.Checked;
		}
		
		
		private void immediate_mode_box_CheckedChanged(object sender, System.EventArgs e)
		{
			config.ImmediateViewing = immediate_mode_box.Checked;
		}

		private void combo_points_iterations_box_ValueChanged(object sender, System.EventArgs e)
		{
			config.ComboPointsIterations = (int)combo_points_iterations_box.Value;
		}

		/// <summary>
		/// Plots session length against an hour-of-week index: Monday is 1 through Sunday 7, so x
		/// is weekday times 24 plus the start hour. For example, a Wednesday session starting at
		/// 21:00 gives 3 times 24 plus 21, which is 93, and the full range is 24 to 191. Each point
		/// also carries the session date text as a third value, and the points are sorted on x
		/// before drawing.
		/// </summary>
		private void ShowGraph_SessionWeekDay_SessionLength()
		{
			lc = new LineChart();
			lc.Values = new ValueSets(2);
			// Leaves 60 pixels on the left and 20 on each other side. For example, a 500 by 300
			// box gives a region at 60,20 that is 420 wide and 260 high.
			lc.ChartRegion = new Rectangle(60, 20, chart_box.Size.Width-80, chart_box.Size.Height-40);
			lc.ShowScaleDescriptions = true;
			lc.ShowVerticalHelpLines = true;
			lc.ShowHorizontalHelpLines = true;
			lc.ShowScales = true;
			lc.ScaleSteps = 10;
			lc.ScaleWidth = 3;
			lc.LineWidth = 3;
			lc.LineColor = Color.FromArgb(128, Color.Green);
			lc.ScaleColor=Color.FromArgb(128, Color.WhiteSmoke);
			lc.ScaleStepsAbsolute = true;
			
			lc.Values.SetDimensionDescription(0, "Session weekday");
			lc.Values.SetDimensionDescription(1, "Session length");
			
			lc.Values.SetDimensionType(0, typeof(int));
			lc.Values.SetDimensionType(1, typeof(TimeSpan));
			
			foreach (Session session in buddy.Sessions)
			{
					int weekday = 0;
				
					switch(session.Date.DayOfWeek)
					{
						case DayOfWeek.Monday: weekday = 1; break;
						case DayOfWeek.Tuesday: weekday = 2; break;
						case DayOfWeek.Wednesday: weekday = 3; break;
						case DayOfWeek.Thursday: weekday = 4; break;
						case DayOfWeek.Friday: weekday = 5; break;
						case DayOfWeek.Saturday: weekday = 6; break;
						case DayOfWeek.Sunday: weekday = 7; break;
					}
				
					int x = weekday*24 + session.StartTime.Hour;
				
					lc.Values.AddValueSet(new object[]{x, session.Length, session.Date.ToShortDateString()});
			}
			
			
			lc.Values.Sort(0, true);
			
			lc.Size = chart_box.Size;
			chart_box.Image = lc.ChartImage;
			chart_box.Update();
			chart_box.Refresh();
			
		}
		
		/// <summary>
		/// Adds one point per playback of every song. The date is set to 1/1/0001 so that only the
		/// time of day remains and playbacks from different days fall together. Points are then
		/// counted in 30-minute steps.
		/// </summary>
		private void ShowGraph_SongPlaybackTimeOfDay_SongCount()
		{
			lc = new LineChart();
			lc.Values = new ValueSets(2);
			lc.ChartRegion = new Rectangle(60, 20, chart_box.Size.Width-80, chart_box.Size.Height-40);
			lc.ShowScaleDescriptions = true;
			lc.ShowVerticalHelpLines = true;
			lc.ShowHorizontalHelpLines = true;
			lc.ShowScales = true;
			lc.ScaleSteps = 10;
			lc.ScaleWidth = 3;
			lc.LineWidth = 3;
			lc.LineColor = Color.FromArgb(128, Color.Green);
			lc.ScaleColor=Color.FromArgb(128, Color.WhiteSmoke);
			lc.ScaleStepsAbsolute = true;
			
			lc.Values.SetDimensionDescription(0, "Song Playback Time of day");
			lc.Values.SetDimensionDescription(1, "Song Num");
			
			lc.Values.SetDimensionType(0, typeof(DateTime));
			lc.Values.SetDimensionType(1, typeof(int));
			
			foreach (Song song in buddy.Songs)
			{
				foreach (Song.PlaybackInformation playback in song.Playbacks)
				{
				   DateTime time = new DateTime(1, 1, 1, playback.StartTime.Hour, playback.StartTime.Minute, playback.StartTime.Second);
					lc.Values.AddValueSet(new object[]{time, song.BPM, song.Filename});
				}
			}
			
			lc.Values.CountPerStep(0, new TimeSpan(0, 30, 0));
			
			lc.Size = chart_box.Size;
			chart_box.Image = lc.ChartImage;
			chart_box.Update();
			chart_box.Refresh();
		}
		
		
		/// <summary>
		/// Plots each playback start time against the song's BPM. Songs with a BPM of 0 are
		/// skipped, as are playbacks older than 60 days before the moment the chart is drawn.
		/// Points are sorted by time.
		/// </summary>
		private void ShowGraph_SongPlaybackStartTimes_SongBpm()
		{
			lc = new LineChart();
			lc.Values = new ValueSets(2);
			lc.ChartRegion = new Rectangle(60, 20, chart_box.Size.Width-80, chart_box.Size.Height-40);
			lc.ShowScaleDescriptions = true;
			lc.ShowVerticalHelpLines = true;
			lc.ShowHorizontalHelpLines = true;
			lc.ShowScales = true;
			lc.ScaleSteps = 10;
			lc.ScaleWidth = 3;
			lc.LineWidth = 3;
			lc.LineColor = Color.FromArgb(128, Color.Green);
			lc.ScaleColor=Color.FromArgb(128, Color.WhiteSmoke);
			lc.ScaleStepsAbsolute = true;
			
			lc.Values.SetDimensionDescription(0, "Song Playback StartTime");
			lc.Values.SetDimensionDescription(1, "Song Bpm");
			
			lc.Values.SetDimensionType(0, typeof(DateTime));
			lc.Values.SetDimensionType(1, typeof(int));
			
			foreach (Song song in buddy.Songs)
			{
				if (song.BPM != 0)
				foreach (Song.PlaybackInformation playback in song.Playbacks)
				{
					if (playback.StartTime > DateTime.Now.AddDays(-60))
					lc.Values.AddValueSet(new object[]{playback.StartTime, song.BPM, song.Filename});
				}
			}
			
			lc.Values.Sort(0, true);
			
			lc.Size = chart_box.Size;
			chart_box.Image = lc.ChartImage;
			chart_box.Update();
			chart_box.Refresh();
		}
		
		/// <summary>
		/// Averages the BPM of songs per day of their first playback. This assumes Playbacks[0] is
		/// the earliest. The chart region leaves more room below than in the other charts.
		/// </summary>
		private void ShowGraph_SongFirstPlaybackDate_SongBpm()
		{
			 lc = new LineChart();
			 lc.Values = new ValueSets(2);
			 lc.ChartRegion = new Rectangle(60, 20, chart_box.Size.Width-80, chart_box.Size.Height-60);
			 lc.ShowScaleDescriptions = true;
			 lc.ShowVerticalHelpLines = true;
			 lc.ShowHorizontalHelpLines = true;
			 lc.ShowScales = true;
			 lc.ScaleSteps = 10;
			 lc.ScaleWidth = 3;
			 lc.LineWidth = 3;
			 lc.LineColor = Color.FromArgb(128, Color.Green);
			 lc.ScaleColor=Color.FromArgb(128, Color.WhiteSmoke);
			 lc.ScaleStepsAbsolute = true;
			
			 lc.Values.SetDimensionDescription(0, "Song First Playback Date");
			 lc.Values.SetDimensionDescription(1, "Song Bpm");
			
			 lc.Values.SetDimensionType(0, typeof(DateTime));
			 lc.Values.SetDimensionType(1, typeof(int));
			
			 foreach (Song song in buddy.Songs)
			 {
				 if (song.Playbacks.Count > 0 && song.BPM > 0)
				 lc.Values.AddValueSet(new object[]{song.Playbacks[0].StartTime, song.BPM, song.Filename});
			}
			 
			 lc.Values.AveragePerStep(0, new TimeSpan(1,0,0,0));
			
			 lc.Size = chart_box.Size;
			 chart_box.Image = lc.ChartImage;
			 chart_box.Update();
			 chart_box.Refresh();
		}
		
		/// <summary>
		/// Builds a BPM histogram. Each song with a nonzero BPM and at least one playback adds its
		/// BPM, with a running index as the second value, and the points are counted per single BPM
		/// step. This chart uses 20 scale steps, where the others use 10.
		/// </summary>
		private void ShowGraph_SongBpm_SongCount()
		{
			lc = new LineChart();
			lc.Values = new ValueSets(2);
			lc.ChartRegion = new Rectangle(60, 20, chart_box.Size.Width-80, chart_box.Size.Height-40);
			lc.ShowScaleDescriptions = true;
			lc.ShowVerticalHelpLines = true;
			lc.ShowHorizontalHelpLines = true;
			lc.ShowScales = true;
			lc.ScaleSteps = 20;
			lc.ScaleWidth = 3;
			lc.LineWidth = 3;
			lc.LineColor = Color.FromArgb(128, Color.Green);
			lc.ScaleColor=Color.FromArgb(128, Color.WhiteSmoke);
			lc.ScaleStepsAbsolute = true;
			
			lc.Values.SetDimensionDescription(0, "Song Bpm");
			lc.Values.SetDimensionDescription(1, "Song Count");
			
			lc.Values.SetDimensionType(0, typeof(int));
			lc.Values.SetDimensionType(1, typeof(int));
			
			int i=0;
			
			foreach (Song song in buddy.Songs)
			{
				if (song.BPM != 0 && song.Playbacks.Count > 0)
				{
			  		lc.Values.AddValueSet(new object[]{song.BPM, i, song.Filename});
					i++;
				}
			}
			
			lc.Values.CountPerStep(0, 1);
			
			lc.Size = chart_box.Size;
			chart_box.Image = lc.ChartImage;
			chart_box.Update();
			chart_box.Refresh();
		}
		
		/// <summary>
		/// Sums session lengths per calendar day, so two sessions on the same date appear as one
		/// point holding their total length.
		/// </summary>
		private void ShowGraph_SessionDate_SessionLength()
		{
			lc = new LineChart();
			lc.Values = new ValueSets(2);
			lc.ChartRegion = new Rectangle(60, 20, chart_box.Size.Width-80, chart_box.Size.Height-40);
			lc.ShowScaleDescriptions = true;
			lc.ShowVerticalHelpLines = true;
			lc.ShowHorizontalHelpLines = true;
			lc.ShowScales = true;
			lc.ScaleSteps = 10;
			lc.ScaleWidth = 3;
			lc.LineWidth = 3;
			lc.LineColor = Color.FromArgb(128, Color.Green);
			lc.ScaleColor=Color.FromArgb(128, Color.WhiteSmoke);
			lc.ScaleStepsAbsolute = true;
			
			lc.Values.SetDimensionDescription(0, "Session date");
			lc.Values.SetDimensionDescription(1, "Session length");
			
			lc.Values.SetDimensionType(0, typeof(DateTime));
			lc.Values.SetDimensionType(1, typeof(TimeSpan));
			
			foreach (Session session in buddy.Sessions)
			{
				lc.Values.AddValueSet(new object[]{session.Date, session.Length, session.Date.ToShortDateString()});
			}
		
			
			lc.Values.SumPerStep(0, new TimeSpan(1,0,0,0));
			
			lc.Size = chart_box.Size;
			chart_box.Image = lc.ChartImage;
			chart_box.Update();
			chart_box.Refresh();
		}
		
		/// <summary>
		/// Draws the chart chosen in comboBox1, with indices 0 to 5 mapping in the order listed.
		/// Any other index, including -1 when nothing is selected, draws nothing and leaves the
		/// last image in place.
		/// </summary>
		private void ShowGraph()
		{
			switch (comboBox1.SelectedIndex)
			{
				case 0: ShowGraph_SessionWeekDay_SessionLength(); break;
				case 1: ShowGraph_SongPlaybackTimeOfDay_SongCount(); break;
				case 2: ShowGraph_SongPlaybackStartTimes_SongBpm(); break;
				case 3: ShowGraph_SongFirstPlaybackDate_SongBpm(); break;
				case 4: ShowGraph_SongBpm_SongCount(); break;
				case 5: ShowGraph_SessionDate_SessionLength(); break;
			}
		}
		/// <summary>
		/// Redraws the selected chart from the current data.
		/// </summary>
		private void button16_Click(object sender, System.EventArgs e)
		{
			ShowGraph();
		}
		
		private void chart_box_SizeChanged(object sender, System.EventArgs e)
		{
			
		}
	}
	
}

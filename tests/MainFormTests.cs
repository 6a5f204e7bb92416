/*
 * Drives MainForm through its controls the way a user would, then checks the lists, labels and
 * colours that result. Each test writes a setup through Runner, sometimes with extra settings
 * lines, starts the form and keeps it in the form field, so the TearDown closes it even after a
 * failed assertion. Helpers read one column of a ListView, raise protected event methods by
 * reflection, and select a row on its page before waiting for the form. The song BPMs used below
 * are 120 for A, 125 for B and 128 for C.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace VelbeVel.Tests
{
	/// <summary>
	/// The songs, their pages and the options, each through MainForm as a user drives it. The
	/// history of Runner has two sessions: A, B, C, D on 2008/12/24 and E, B, C on 2009/01/10; F is
	/// only in the database.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class MainFormTests
	{
		/// <summary>
		/// Songs named under this folder show as not located (LightCoral), unlike the real files
		/// made by MakeMp3.
		/// </summary>
		const string Music = "C:\\Music\\";
		MainForm form;

		/// <summary>
		/// NUnit keeps one fixture instance, so clearing form stops a later test from closing the
		/// same form twice.
		/// </summary>
		[TearDown]
		public void CloseForm()
		{
			if (form != null)
				Runner.Close(form);
			form = null;
		}

		/// <summary>
		/// The settings text goes straight to Runner.WriteSetup, so callers pass whole XML element
		/// lines.
		/// </summary>
		MainForm Start(string settings = "")
		{
			Runner.WriteSetup(settings: settings);
			form = Runner.Start();
			return form;
		}

		/// <summary>
		/// Column 0 is the item's own text; the other columns are read from SubItems by index.
		/// </summary>
		static string[] Texts(ListView list, int column = 0)
		{
			string[] texts = new string[list.Items.Count];
			for (int i = 0; i < texts.Length; i++)
				texts[i] = list.Items[i].SubItems[column].Text;
			return texts;
		}

		void Search()
		{
			Runner.Click(form, "button1");
		}

		/// <summary>
		/// GetMethod finds the protected On... method by name among the non-public instance
		/// methods, and invoking it raises the event as the control would. A wrong name leaves
		/// GetMethod returning null, and the call then throws NullReferenceException.
		/// </summary>
		static void Raise(object target, Type type, string method, EventArgs e)
		{
			type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
		}

		/// <summary>
		/// The list's page is shown before selecting, and the form is waited on afterwards, so the
		/// form has handled the change before the test reads the result.
		/// </summary>
		void Select(ListView list, string text)
		{
			Runner.ShowPage(form, list);
			Runner.Find(list, text).Selected = true;
			Runner.Wait(form);
		}

		/// <summary>
		/// An empty file is enough for the scans and location colours here; CreateDirectory does
		/// nothing if the folder already exists.
		/// </summary>
		string MakeMp3(string folder, string name)
		{
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, name);
			File.WriteAllText(file, "");
			return file;
		}

		[Test]
		public void SongListSearchesAndFilters()
		{
			Start();
			// A pattern that fails to compile turns the box LightCoral and a valid one turns it
			// LightGreen. The two results below show that | means or.
			form.search_box.Text = "a(b";
			Assert.AreEqual(Color.LightCoral, form.search_box.BackColor);
			form.search_box.Text = "a.mp3|f.mp3";
			Assert.AreEqual(Color.LightGreen, form.search_box.BackColor);
			Search();
			CollectionAssert.AreEquivalent(new[] { "Song A.mp3", "Song F.mp3" }, Texts(form.listview_results));
			// Each filter box removes what it names: removing unplayed songs keeps A and drops F,
			// which appears only in the database.
			form.filter_unplayed_box.Checked = true;
			Search();
			CollectionAssert.AreEquivalent(new[] { "Song A.mp3" }, Texts(form.listview_results));
			form.search_box.Text = "";
			form.filter_unplayed_box.Checked = false;

			// The range 100 to 126 keeps A at 120 and B at 125, and drops C at 128.
			form.filter_bpm_box.Checked = true;
			form.lower_bpm_box.Value = 100;
			form.upper_bpm_box.Value = 126;
			Search();
			CollectionAssert.AreEquivalent(new[] { "Song A.mp3", "Song B.mp3" }, Texts(form.listview_results));
			form.filter_bpm_box.Checked = false;

			form.filter_sessions_activate_box.Checked = true;
			// After button4 no session stays checked, so nothing is found. Checking the second
			// session brings back its songs E, B and C, and button3 brings back all five played
			// songs.
			Runner.Click(form, "button4");
			Search();
			Assert.AreEqual(0, form.listview_results.Items.Count);
			form.filter_sessions_box.SetItemChecked(1, true);
			Search();
			CollectionAssert.AreEquivalent(new[] { "Song B.mp3", "Song C.mp3", "Song E.mp3" }, Texts(form.listview_results));
			Runner.Click(form, "button3");
			Search();
			Assert.AreEqual(5, form.listview_results.Items.Count);
			form.filter_sessions_activate_box.Checked = false;

			// Dropping a real file as a bookmark gives A a location. Removing unlocated songs then
			// leaves A alone, shown green, and removing located songs leaves the other five, led
			// by a coral one.
			string located = MakeMp3(Path.Combine(Runner.Home, "music"), "Song A.mp3");
			Runner.Drop(form.listview_bookmarks, located);
			form.filter_not_located_box.Checked = true;
			Search();
			CollectionAssert.AreEquivalent(new[] { "Song A.mp3" }, Texts(form.listview_results));
			Assert.AreEqual(Color.LightGreen, form.listview_results.Items[0].BackColor);
			form.filter_not_located_box.Checked = false;
			form.filter_located_box.Checked = true;
			Search();
			Assert.AreEqual(5, form.listview_results.Items.Count);
			Assert.AreEqual(Color.LightCoral, form.listview_results.Items[0].BackColor);
			form.filter_located_box.Checked = false;

			// Only A is bookmarked, so removing songs that are not bookmarks leaves A.
			form.filter_not_in_bookmarks_box.Checked = true;
			Search();
			CollectionAssert.AreEquivalent(new[] { "Song A.mp3" }, Texts(form.listview_results));
			form.filter_not_in_bookmarks_box.Checked = false;

			// With a limit of 2, the list holds two rows and the status counts only those rows.
			form.limit_results_box.Checked = true;
			form.results_box.Value = 2;
			form.immediate_mode_box.Checked = true;
			Search();
			Assert.AreEqual(2, form.listview_results.Items.Count);
			Assert.AreEqual("Found 2 Result(s)", form.status_label.Text);
		}

		[Test]
		public void AbortStopsARunningUpdate()
		{
			// Ten songs mixed in the same order in five sessions make combo points of ten
			// iterations take long.
			string history = "";
			for (int day = 1; day <= 5; day++)
			{
				history += "VirtualDJ History - 2009/03/0" + day + " 20:00\r\n";
				// Each session is written latest first, so Song 0 plays at 20:00 and Song 9 at
				// 20:45, in the same order every time. D2 keeps the minutes at two digits.
				for (int song = 9; song >= 0; song--)
					history += "20:" + (song * 5).ToString("D2") + " - " + Music + "Song " + song + ".mp3\r\n";
			}
			Runner.WriteSetup(history);
			form = Runner.Start();
			Select(form.listview_results, "Song 5.mp3");
			form.calc_combo_points_box.Checked = true;
			form.combo_points_iterations_box.Value = 10;
			Runner.ShowPage(form, form.listview_results);
			// PerformClick, followed by a pump of only 300 ms, lets the test see the update still
			// running before button2 aborts it.
			Runner.Field<Button>(form, "button1").PerformClick();
			Runner.Pump(300);
			Assert.IsTrue(Runner.Field<bool>(form, "updating_results"));
			Runner.Click(form, "button2");
			Assert.AreEqual("Aborted Viewing/Calculating", form.status_label.Text);
			Assert.IsFalse(Runner.Field<bool>(form, "updating_results"));
		}

		/// <summary>
		/// The column click is raised on the list itself, and a short pump lets queued messages run
		/// before the rows are read.
		/// </summary>
		void SortBy(ListView list, int column)
		{
			Raise(list, typeof(ListView), "OnColumnClick", new ColumnClickEventArgs(column));
			Runner.Pump(50);
		}

		[Test]
		public void ColumnClicksSortEveryListByValue()
		{
			// X is mixed into Y in ten sessions, Z in nine.
			string history = "";
			// Y closes each of 19 sessions at 21:00. X comes before it in days 10 to 19 and Z in
			// days 20 to 28, so X leads into Y ten times and Z nine times.
			for (int day = 10; day < 29; day++)
				history += "VirtualDJ History - 2009/03/" + day + " 20:00\r\n21:00 - " + Music + "Y.mp3\r\n20:50 - " + Music + (day < 20 ? "X" : "Z") + ".mp3\r\n";
			Runner.WriteSetup(history);
			form = Runner.Start();
			SortBy(form.listview_results, 3);
			// Values sort as numbers, not text: as text, 95 would come after 128. Clicking the
			// same column again reverses the order.
			CollectionAssert.AreEqual(new[] { "0", "0", "0", "95", "120", "125", "128" }, Texts(form.listview_results, 3));
			SortBy(form.listview_results, 3);
			CollectionAssert.AreEqual(new[] { "128", "125", "120", "95", "0", "0", "0" }, Texts(form.listview_results, 3));

			Select(form.listview_results, "Y.mp3");
			SortBy(form.listview_ins, 1);
			CollectionAssert.AreEqual(new[] { "9", "10" }, Texts(form.listview_ins, 1));
			SortBy(form.listview_ins, 1);
			CollectionAssert.AreEqual(new[] { "10", "9" }, Texts(form.listview_ins, 1));

			form.filter_sessions_box.SelectedIndex = 0;
			Runner.Wait(form);
			SortBy(form.listview_session, 1);
			CollectionAssert.AreEqual(new[] { "X.mp3", "Y.mp3" }, Texts(form.listview_session));
			SortBy(form.listview_session, 1);
			CollectionAssert.AreEqual(new[] { "Y.mp3", "X.mp3" }, Texts(form.listview_session));

			SortBy(form.listview_combos, 2);
			CollectionAssert.AreEqual(new[] { "17", "19" }, Texts(form.listview_combos, 2));
			SortBy(form.listview_combos, 2);
			CollectionAssert.AreEqual(new[] { "19", "17" }, Texts(form.listview_combos, 2));
		}

		[Test]
		public void SelectingASongShowsItsInsAndOutsAndSessions()
		{
			// This setting makes a change of song also check the sessions in which that song was
			// played.
			Start("<UpdateSessionSelectionOnSongChange>true</UpdateSessionSelectionOnSongChange>\r\n");
			Select(form.listview_results, "Song B.mp3");
			Assert.AreEqual("Song B.mp3", form.song_filename_textbox.Text);
			// B follows A in the first session and E in the second, and C follows B in both, so
			// C's count is 2.
			CollectionAssert.AreEquivalent(new[] { "Song A.mp3", "Song E.mp3" }, Texts(form.listview_ins));
			CollectionAssert.AreEqual(new[] { "Song C.mp3" }, Texts(form.listview_outs));
			Assert.AreEqual("2", form.listview_outs.Items[0].SubItems[1].Text);

			Select(form.listview_results, "Song A.mp3");
			// A was played only in the first session, so only that session stays checked.
			Assert.AreEqual(1, form.filter_sessions_box.CheckedItems.Count);
			Assert.AreEqual(form.filter_sessions_box.Items[0], form.filter_sessions_box.CheckedItems[0]);

			// The out is the latest selection once chosen; a double click follows it.
			Select(form.listview_outs, "Song B.mp3");
			Raise(form.listview_outs, typeof(Control), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
			Runner.Wait(form);
			Assert.AreEqual("Song B.mp3", form.song_filename_textbox.Text);
			CollectionAssert.AreEqual(new[] { "Song C.mp3" }, Texts(form.listview_outs));

			// While the drag box shows bookmarks no selection is recorded; a double click follows
			// the row all the same.
			Runner.Field<CheckBox>(form, "show_bookmarks_in_dragbox_box").Checked = true;
			Select(form.listview_ins, "Song A.mp3");
			Raise(form.listview_ins, typeof(Control), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
			Runner.Wait(form);
			Assert.AreEqual("Song A.mp3", form.song_filename_textbox.Text);
			// A is now the shown song, so its only out, B, fills the outs list.
			CollectionAssert.AreEqual(new[] { "Song B.mp3" }, Texts(form.listview_outs));
		}

		[Test]
		public void ChoosingASessionListsItsPlays()
		{
			Start();
			// Index 0 is the session of A, B, C and D, as its four plays show.
			form.filter_sessions_box.SelectedIndex = 0;
			Runner.Wait(form);
			CollectionAssert.AreEquivalent(new[] { "Song A.mp3", "Song B.mp3", "Song C.mp3", "Song D.mp3" }, Texts(form.listview_session));
			Assert.AreEqual("00:10:00", Runner.Find(form.listview_session, "Song A.mp3").SubItems[2].Text);
			StringAssert.Contains(" - 00:30:00) : 4 Song(s) played | Avg. BPM: +124.34 | Avg. Song Play-time: 00:07:30", form.session_label.Text);
		}

		[Test]
		public void CombosListPairsWithUsesAndTheSelectedSongsCombos()
		{
			Start();
			// The sessions give the pairs A-B, B-C, C-D, then E-B and B-C again. That makes four
			// distinct combos, with B-C used twice.
			Assert.AreEqual(4, form.listview_combos.Items.Count);
			Select(form.listview_combos, "Song C.mp3");
			Assert.AreEqual("Song C.mp3", form.song_filename_textbox.Text);

			Select(form.listview_results, "Song B.mp3");
			// button7 lists the combos of the selected song B: its ins A and E and its out C. The
			// combo filter box is left unchecked afterwards.
			Runner.ClickCheckingThreads(form, "button7");
			CollectionAssert.AreEquivalent(new[] { "Song A.mp3", "Song C.mp3", "Song E.mp3" }, Texts(form.listview_results));
			Assert.IsFalse(form.filter_not_a_combo_of_selected_song_box.Checked);

			// Requiring two uses leaves only B-C once button8 is clicked.
			form.min_uses_of_combo_box.Value = 2;
			Runner.Click(form, "button8");
			Assert.AreEqual(1, form.listview_combos.Items.Count);
			CollectionAssert.AreEquivalent(new[] { "Song B.mp3", "Song C.mp3" },
				new[] { form.listview_combos.Items[0].Text, form.listview_combos.Items[0].SubItems[1].Text });
		}

		[Test]
		public void ComboPointsRateEverySongAgainstTheLastSelection()
		{
			Start();
			Select(form.listview_results, "Song B.mp3");
			form.calc_combo_points_box.Checked = true;
			// With one iteration, points count direct combos with B: C follows B twice, A comes
			// before it once, and D, never next to B, gets none.
			Search();
			Assert.AreEqual("+2", Runner.Find(form.listview_results, "Song C.mp3").SubItems[5].Text);
			Assert.AreEqual("+1", Runner.Find(form.listview_results, "Song A.mp3").SubItems[5].Text);
			Assert.AreEqual("0", Runner.Find(form.listview_results, "Song D.mp3").SubItems[5].Text);

			form.combo_points_iterations_box.Value = 2;
			// A second iteration carries points one step further, so D, next to C, now scores and
			// C rises to +4.
			Search();
			Assert.AreEqual("+2", Runner.Find(form.listview_results, "Song D.mp3").SubItems[5].Text);
			Assert.AreEqual("+4", Runner.Find(form.listview_results, "Song C.mp3").SubItems[5].Text);

			form.filter_with_less_combo_points_box.Checked = true;
			// Songs under 3 points are removed: D with 2 goes and C with 4 stays.
			form.filter_minimum_combo_points_box.Value = 3;
			Search();
			Assert.IsNull(Runner.Find(form.listview_results, "Song D.mp3"));
			Assert.IsNotNull(Runner.Find(form.listview_results, "Song C.mp3"));
		}

		[Test]
		public void PathListsTheNumberedStepsOrSaysNoneWasFound()
		{
			Start();
			Runner.Drop(form.path_start_box, Music + "Song A.mp3");
			Runner.Drop(form.path_goal_box, Music + "Song E.mp3");
			Assert.AreEqual("Song A.mp3", form.path_start_box.Text);
			// A reaches E through B, because A-B and E-B are both combos, which gives three
			// numbered steps. The calculation leaves the path filter box unchecked.
			Runner.ClickCheckingThreads(form, "button12");
			Assert.AreEqual("Found Path(3 Step(s))", form.status_label.Text);
			CollectionAssert.AreEqual(new[] { "(001)Song A.mp3", "(002)Song B.mp3", "(003)Song E.mp3" }, Texts(form.listview_results));
			Assert.IsFalse(form.filter_calc_path_box.Checked);

			// F was never mixed with any song, so no path reaches it.
			Runner.Drop(form.path_goal_box, Music + "Song F.mp3");
			Runner.Click(form, "button12");
			Assert.AreEqual("Found no Path ;-(", form.status_label.Text);
		}

		[Test]
		public void BookmarksAreDroppedDraggedOutBinnedAndRestored()
		{
			Start();
			// Only A gets a real file, so A alone is green and the bookmarks under Music are
			// coral.
			string located = MakeMp3(Path.Combine(Runner.Home, "music"), "Song A.mp3");
			Runner.Drop(form.listview_bookmarks, located);
			Runner.Drop(form.listview_bookmarks, Music + "Song B.mp3");
			Runner.Drop(form.listview_bookmarks, Music + "Song C.mp3");
			CollectionAssert.AreEqual(new[] { "Song A.mp3", "Song B.mp3", "Song C.mp3" }, Texts(form.listview_bookmarks));
			Assert.AreEqual(Color.LightGreen, form.listview_bookmarks.Items[0].BackColor);
			Assert.AreEqual(Color.LightCoral, form.listview_bookmarks.Items[1].BackColor);

			// Without auto remove a drag keeps the bookmark; dropped on the bin during the drag it
			// goes.
			Runner.DragOut(form.listview_bookmarks, form.listview_bookmarks.Items[0]);
			Assert.AreEqual(3, form.listview_bookmarks.Items.Count);
			Runner.DragOutTo(form.listview_bookmarks, form.listview_bookmarks.Items[0], Runner.Field<Button>(form, "button5"), located);
			CollectionAssert.AreEqual(new[] { "Song B.mp3", "Song C.mp3" }, Texts(form.listview_bookmarks));

			form.auto_remove_box.Checked = true;
			// With auto remove on, a finished drag takes the bookmark out, and button6 puts it
			// back at the end.
			Runner.DragOut(form.listview_bookmarks, form.listview_bookmarks.Items[1]);
			CollectionAssert.AreEqual(new[] { "Song B.mp3" }, Texts(form.listview_bookmarks));
			Runner.Click(form, "button6");
			CollectionAssert.AreEqual(new[] { "Song B.mp3", "Song C.mp3" }, Texts(form.listview_bookmarks));
		}

		[Test]
		public void DragBoxShowsTheLatestSelectionsAsItsControlsSay()
		{
			Start("<DragBoxEntries>3</DragBoxEntries>\r\n");
			DragBoxForm box = form.DragBox;
			Runner.ShowPage(form, form.show_drag_form_box);
			form.show_drag_form_box.Checked = true;
			Assert.IsTrue(box.Visible);
			// The box lists the latest selections newest first and keeps as many as
			// DragBoxEntries, here 3, so A falls off.
			foreach (string song in new[] { "Song A.mp3", "Song B.mp3", "Song C.mp3", "Song D.mp3" })
				Select(form.listview_results, song);
			CollectionAssert.AreEqual(new[] { "Song D.mp3", "Song C.mp3", "Song B.mp3" }, Texts(box.listview_latest_selection));
			// Lowering the entry count trims the box straight away.
			Runner.Field<NumericUpDown>(form, "entries_num_box").Value = 2;
			CollectionAssert.AreEqual(new[] { "Song D.mp3", "Song C.mp3" }, Texts(box.listview_latest_selection));

			Runner.Field<NumericUpDown>(form, "dragbox_width_box").Value = 200;
			Runner.Field<NumericUpDown>(form, "dragbox_height_box").Value = 90;
			Runner.Field<NumericUpDown>(form, "pos_x_box").Value = 30;
			Runner.Field<NumericUpDown>(form, "pos_y_box").Value = 40;
			Runner.Field<NumericUpDown>(form, "dragbox_opacity_box").Value = 80;
			Runner.Field<CheckBox>(form, "lock_dragbox_position_box").Checked = true;
			Runner.Field<CheckBox>(form, "full_sized_song_listing_box").Checked = true;
			Runner.Pump(100);
			Assert.AreEqual(new Size(200, 90), box.Size);
			Assert.AreEqual(new Point(30, 40), box.Location);
			// An opacity of 80 percent becomes 0.8.
			Assert.AreEqual(0.8, box.Opacity, 0.01);
			Assert.IsTrue(box.LockPosition);
			// A full-sized listing puts the list at the box's top left corner.
			Assert.AreEqual(new Point(0, 0), box.listview_latest_selection.Location);

			// Auto hide: the box hides while the main window is active and shows when it is not.
			Runner.Field<CheckBox>(form, "auto_hide_dragbox_box").Checked = true;
			Raise(form, typeof(Form), "OnActivated", EventArgs.Empty);
			Assert.IsFalse(box.Visible);
			Raise(form, typeof(Form), "OnDeactivate", EventArgs.Empty);
			Assert.IsTrue(box.Visible);

			Runner.Field<CheckBox>(form, "auto_remove_selection_after_drag_box").Checked = true;
			// Dragging D out with auto remove on takes it from the box and also from the form's
			// selection history, which is left with one entry.
			Runner.DragOut(box.listview_latest_selection, box.listview_latest_selection.Items[0]);
			CollectionAssert.AreEqual(new[] { "Song C.mp3" }, Texts(box.listview_latest_selection));
			Assert.AreEqual(1, form.SelectionHistory.Count);

			Runner.Drop(form.listview_bookmarks, Music + "Song E.mp3");
			Runner.Field<CheckBox>(form, "show_bookmarks_in_dragbox_box").Checked = true;
			// In bookmark mode the box shows the bookmarks in place of the selections.
			CollectionAssert.AreEqual(new[] { "Song E.mp3" }, Texts(box.listview_latest_selection));

			form.show_drag_form_box.Checked = false;
			Assert.IsFalse(box.Visible);
		}

		[Test]
		public void LibraryFoldersAreAddedScannedRemovedAndReloaded()
		{
			// A unique folder under the temp path keeps runs apart. Song A lies one level down and
			// New Song at the top, so the scan has to reach both levels.
			string music = Path.Combine(Path.GetTempPath(), "velbevel_music_" + Guid.NewGuid().ToString("N"));
			MakeMp3(Path.Combine(music, "house"), "Song A.mp3");
			MakeMp3(music, "New Song.mp3");
			Start();
			// The drive list holds the root folder on this system.
			Assert.Contains("/", form.drives_check_list_box.Items);
			StringAssert.StartsWith("Virtual DJ History found : True", (string)form.library_info_box.Items[1]);

			FolderBrowserDialog dialog = Runner.Field<FolderBrowserDialog>(form, "folder_browser_dialog");
			dialog.SelectedPath = music;
			// Accepting the next dialog before button15 opens it makes the preset SelectedPath
			// become a library folder.
			Runner.AcceptNextDialog();
			Runner.Click(form, "button15");
			CollectionAssert.AreEqual(new[] { music }, Texts(form.listview_library_directories));

			Runner.Click(form, "button10");
			Search();
			// The scan gives the history's Song A the real file's location and adds New Song,
			// which no history names, so two mp3s are found.
			Assert.AreEqual(Path.Combine(music, "house", "Song A.mp3"), ((Buddy.Song)Runner.Find(form.listview_results, "Song A.mp3").Tag).Location);
			Assert.IsNotNull(Runner.Find(form.listview_results, "New Song.mp3"));
			CollectionAssert.Contains(form.library_info_box.Items, "Mp3s found : 2");

			// A scan of a large folder stops on button9.
			Runner.Field<MainForm.Configuration>(form, "config").LibraryDirectories.Add("/usr");
			Runner.ShowPage(form, Runner.Field<Button>(form, "button10"));
			Runner.Field<Button>(form, "button10").PerformClick();
			Runner.Pump(200);
			Assert.IsTrue(Runner.Field<bool>(form, "scanning"));
			Runner.Click(form, "button9");
			Assert.IsFalse(Runner.Field<bool>(form, "scanning"));
			Runner.Field<MainForm.Configuration>(form, "config").LibraryDirectories.Remove("/usr");

			form.listview_library_directories.Items[0].Selected = true;
			// button14 removes the selected library folder.
			Runner.Click(form, "button14");
			Assert.AreEqual(0, form.listview_library_directories.Items.Count);

			form.drives_check_list_box.SetItemChecked(form.drives_check_list_box.Items.IndexOf("/"), true);
			string home = Path.Combine(Path.GetTempPath(), "velbevel_home_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			// The new home holds a one-song history. With the database not read, the reload shows
			// only G and one session.
			File.WriteAllText(Path.Combine(home, "history.txt"), "VirtualDJ History - 2010/05/01 20:00\r\n------------------------------\r\n20:10 - " + Music + "Song G.mp3\r\n");
			dialog.SelectedPath = home;
			Runner.AcceptNextDialog();
			Runner.Click(form, "button11");
			Assert.AreEqual(home, form.vdj_home_directory_text_box.Text);
			form.read_database_box.Checked = false;
			Runner.Click(form, "button8");
			Search();
			CollectionAssert.AreEqual(new[] { "Song G.mp3" }, Texts(form.listview_results));
			Assert.AreEqual(1, form.filter_sessions_box.Items.Count);

			Runner.Close(form);
			// A restart reads the saved options back, so the home folder and the checked drive
			// remain.
			form = Runner.Start();
			Assert.AreEqual(home, form.vdj_home_directory_text_box.Text);
			Assert.IsTrue(form.drives_check_list_box.GetItemChecked(form.drives_check_list_box.Items.IndexOf("/")));
		}

		[Test]
		public void IntrosAndOutrosCountTheSessionsOpenersAndClosers()
		{
			Start();
			// Intros are the first songs of the two sessions, A and E, and outros are the last, D
			// and C, each counted once.
			CollectionAssert.AreEquivalent(new[] { "Song A.mp3", "Song E.mp3" }, Texts(form.listview_intros));
			CollectionAssert.AreEquivalent(new[] { "Song C.mp3", "Song D.mp3" }, Texts(form.listview_outros));
			Assert.AreEqual("1", form.listview_outros.Items[0].SubItems[1].Text);
		}

		[Test]
		public void ChangedOptionsAreSavedOnCloseAndShownAtTheNextStart()
		{
			Start();
			Runner.Field<NumericUpDown>(form, "dragbox_opacity_box").Value = 65;
			Runner.Field<CheckBox>(form, "show_systray_icon_box").Checked = true;
			form.use_filters_on_calc_box.Checked = true;
			// Closing writes the configuration file next to the program, and the next start reads
			// it back.
			Runner.Close(form);
			StringAssert.Contains("<DragBoxOpacity>65</DragBoxOpacity>", File.ReadAllText(Path.Combine(Runner.ExeDir, "velbevel_config.xml")));
			form = Runner.Start();
			Assert.AreEqual(65, Runner.Field<NumericUpDown>(form, "dragbox_opacity_box").Value);
			Assert.IsTrue(Runner.Field<CheckBox>(form, "show_systray_icon_box").Checked);
			Assert.IsTrue(form.use_filters_on_calc_box.Checked);
		}

		[Test]
		public void LocationsStoreKeepsFoundSongsBetweenStarts()
		{
			string music = Path.Combine(Path.GetTempPath(), "velbevel_music_" + Guid.NewGuid().ToString("N"));
			string song = MakeMp3(music, "Song B.mp3");
			// With the store on and the folder in LibraryDirectories, a scan finds B, and closing
			// the form writes B's path to the store file.
			Start("<PersistentLocationsStoreActivated>true</PersistentLocationsStoreActivated>\r\n" +
				"<LibraryDirectories>" + music + "</LibraryDirectories>\r\n");
			Runner.Click(form, "button10");
			Runner.Close(form);
			string store = Path.Combine(Runner.ExeDir, "velbevel_store.txt");
			Assert.AreEqual(song, File.ReadAllText(store).Trim());

			form = Runner.Start();
			// The next start takes B's location from the store without a scan, so B shows green.
			Assert.AreEqual(song, ((Buddy.Song)Runner.Find(form.listview_results, "Song B.mp3").Tag).Location);
			Assert.AreEqual(Color.LightGreen, Runner.Find(form.listview_results, "Song B.mp3").BackColor);
			// button24 deletes the store file.
			Runner.Click(form, "button24");
			Assert.IsFalse(File.Exists(store));
			Runner.Close(form);

			File.WriteAllText(store, song + "\n");
			File.Delete(song);
			string config = File.ReadAllText(Path.Combine(Runner.ExeDir, "velbevel_config.xml"));
			// This Replace only works because the saved configuration writes the existence check
			// out as false. With the check on, the stored path of the deleted file is dropped and
			// B's location comes back empty.
			File.WriteAllText(Path.Combine(Runner.ExeDir, "velbevel_config.xml"), config.Replace(
				"<PersistentLocationsStoreMp3ExistanceCheckActivated>false", "<PersistentLocationsStoreMp3ExistanceCheckActivated>true"));
			form = Runner.Start();
			Assert.AreEqual("", ((Buddy.Song)Runner.Find(form.listview_results, "Song B.mp3").Tag).Location);
		}

		[Test]
		public void TrayIconShowsAndAClickRestoresTheWindow()
		{
			Start();
			Runner.Field<CheckBox>(form, "show_systray_icon_box").Checked = true;
			Assert.IsTrue(form.notify_icon.Visible);
			form.WindowState = FormWindowState.Minimized;
			// Clicking the icon restores a minimized window to normal.
			Raise(form.notify_icon, typeof(NotifyIcon), "OnClick", EventArgs.Empty);
			Assert.AreEqual(FormWindowState.Normal, form.WindowState);
			Runner.Field<CheckBox>(form, "show_systray_icon_box").Checked = false;
			Assert.IsFalse(form.notify_icon.Visible);
		}
	}
}

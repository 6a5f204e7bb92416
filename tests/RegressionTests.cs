/*
 * Mixes direct checks of Search, Xml and PathFinding with tests that drive MainForm, started by
 * Runner from a short written history or settings. Each MainForm test closes its form in a finally
 * block, so a failed assertion does not leave a window open for the next test.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace VelbeVel.Tests
{
	/// <summary>
	/// Each of these gave a wrong result once; the program's own paths must keep them right.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class RegressionTests
	{
		const string Music = "C:\\Music\\";

		[Test]
		public void NotAppliesToItsOwnTermInsideAndOutsideBrackets()
		{
			Search s = new Search();
			// A ! applies only to the term right after it. "!remix house" needs house and no
			// remix, and "!a|b" means (not a) or b, so "a" fails and "a b" passes.
			Assert.IsTrue(s.CompileTree("!remix house"));
			Assert.IsTrue(s.Compare("house anthem.mp3"));
			Assert.IsFalse(s.Compare("techno.mp3"));
			Assert.IsFalse(s.Compare("house remix.mp3"));
			Assert.IsTrue(s.CompileTree("!a|b"));
			Assert.IsFalse(s.Compare("a"));
			Assert.IsTrue(s.Compare("a b"));
			// The same holds inside brackets: "b(!a)" needs b and no a.
			Assert.IsTrue(s.CompileTree("(!a)"));
			Assert.IsFalse(s.Compare("a"));
			Assert.IsTrue(s.Compare("b"));
			Assert.IsTrue(s.CompileTree("b(!a)"));
			Assert.IsFalse(s.Compare("a b"));
			Assert.IsTrue(s.Compare("b"));
		}

		[Test]
		public void XmlTextKeepsControlCharactersAndWhatItCannotRead()
		{
			string text = "a\u0010b\u001bc & <d>";
			// Control characters, & and < all come back unchanged after a round trip.
			Assert.AreEqual(text, Xml.FromXmlString(Xml.ToXmlString(text)));
			// A reference in range is decoded, while 70000, beyond what one char can hold, and the
			// negative -5 stay exactly as written.
			Assert.AreEqual("A x&#70000;y&#-5;", Xml.FromXmlString("&#65; x&#70000;y&#-5;"));
		}

		[Test]
		public void PathFindingMatchesTagsByValue()
		{
			PathFinding.NodeList list = new PathFinding.NodeList();
			list.StartNode = new PathFinding.Node();
			list.StartNode.Tag = 1;
			list.GoalNode = new PathFinding.Node();
			list.GoalNode.Tag = 3;
			// 1 leads to 2 and 2 to 3, each time as a new node with a newly boxed tag.
			list.GetNeighboursReply += delegate (PathFinding.Node node)
			{
				System.Collections.Generic.List<PathFinding.Node> next = new System.Collections.Generic.List<PathFinding.Node>();
				if ((int)node.Tag < 3)
				{
					next.Add(new PathFinding.Node());
					next[0].Tag = (int)node.Tag + 1;
				}
				return next;
			};
			PathFinding.BreadthFirstSearchWalker walker = new PathFinding.BreadthFirstSearchWalker();
			walker.SearchTree = list;
			// Every neighbour is a new node, so the goal is found only because its tag 3 is
			// compared with Equals, which compares boxed ints by value; == on object would compare
			// references.
			Assert.IsTrue(walker.WalkTree());
			// GetPath runs from start to goal.
			CollectionAssert.AreEqual(new object[] { 1, 2, 3 }, list.GetPath().ConvertAll(node => node.Tag));
		}

		[Test]
		public void PlayTimeCountsWholeGapsUpToTwoHours()
		{
			// Lines run latest first, so V plays from 19:10 to 20:10 and W from 20:10 to 23:15.
			// V's hour counts, but W's gap of 3 h 05 exceeds two hours and counts as zero.
			Runner.WriteSetup("VirtualDJ History - 2009/02/01 19:00\r\n------------------------------\r\n" +
				"23:15 - " + Music + "X.mp3\r\n20:10 - " + Music + "W.mp3\r\n19:10 - " + Music + "V.mp3\r\n");
			MainForm form = Runner.Start();
			try
			{
				Assert.AreEqual("01:00:00", Runner.Find(form.listview_results, "V.mp3").SubItems[2].Text);
				Assert.AreEqual("00:00:00", Runner.Find(form.listview_results, "W.mp3").SubItems[2].Text);
			}
			finally
			{
				Runner.Close(form);
			}
		}

		[Test]
		public void PathUsesFiltersOnlyWhenAskedAndNumbersOnlyAFoundPath()
		{
			Runner.WriteSetup();
			MainForm form = Runner.Start();
			try
			{
				Runner.Drop(form.path_start_box, Music + "Song A.mp3");
				Runner.Drop(form.path_goal_box, Music + "Song D.mp3");
				// The search hides B, which every path from A to D passes through.
				form.search_box.Text = "!(song b)";

				form.use_filters_on_calc_box.Checked = true;
				// With filters applied no path exists, and the results are left unnumbered rather
				// than showing part of a path.
				Runner.Click(form, "button12");
				Assert.AreEqual("Found no Path ;-(", form.status_label.Text);
				Assert.IsNotNull(Runner.Find(form.listview_results, "Song A.mp3"));
				Assert.IsNull(Runner.Find(form.listview_results, "(001)Song A.mp3"));

				form.use_filters_on_calc_box.Checked = false;
				// Without the filters, the path A, B, C, D is found.
				Runner.Click(form, "button12");
				Assert.AreEqual("Found Path(4 Step(s))", form.status_label.Text);
			}
			finally
			{
				Runner.Close(form);
			}
		}

		[Test]
		public void ReloadKeepsEachSessionOnce()
		{
			Runner.WriteSetup();
			MainForm form = Runner.Start();
			try
			{
				// Reloading must not add the sessions again: there are still two, and the second
				// still has its three plays.
				Runner.Click(form, "button8");
				Assert.AreEqual(2, form.filter_sessions_box.Items.Count);
				form.filter_sessions_box.SelectedIndex = 1;
				Runner.Wait(form);
				Assert.AreEqual(3, form.listview_session.Items.Count);
			}
			finally
			{
				Runner.Close(form);
			}
		}

		[Test]
		public void SettingsKeepAccentsAndSurviveAnUnreadableFile()
		{
			// A folder name with a non-ASCII letter is saved at the first close and must read back
			// unchanged at the second start.
			string folder = Path.Combine(Path.GetTempPath(), "Música");
			Runner.WriteSetup(settings: "<LibraryDirectories>" + folder + "</LibraryDirectories>\r\n");
			Runner.Close(Runner.Start());
			MainForm form = Runner.Start();
			try
			{
				Assert.AreEqual(folder, form.listview_library_directories.Items[0].Text);
			}
			finally
			{
				Runner.Close(form);
			}

			// A truncated configuration falls back to defaults, such as opacity 100, and the start
			// still finishes its first search.
			File.WriteAllText(Path.Combine(Runner.ExeDir, "velbevel_config.xml"), "<Configuration><DragBoxOpacity>x");
			form = Runner.Start();
			try
			{
				Assert.AreEqual(100, Runner.Field<NumericUpDown>(form, "dragbox_opacity_box").Value);
				Assert.AreEqual("Found 0 Result(s)", form.status_label.Text);
			}
			finally
			{
				Runner.Close(form);
			}
		}

		[Test]
		public void DragBoxFollowsTheBookmarks()
		{
			Runner.WriteSetup(settings: "<DragBoxEntries>5</DragBoxEntries>\r\n");
			MainForm form = Runner.Start();
			try
			{
				ListView box = form.DragBox.listview_latest_selection;
				form.listview_results.Items[0].Selected = true;
				Runner.Wait(form);
				Assert.AreEqual(1, box.Items.Count);

				// Bookmark mode with no bookmarks shows nothing.
				Runner.Field<CheckBox>(form, "show_bookmarks_in_dragbox_box").Checked = true;
				Assert.AreEqual(0, box.Items.Count);

				Runner.Drop(form.listview_bookmarks, Music + "Song A.mp3");
				Runner.Drop(form.listview_bookmarks, Music + "Song B.mp3");
				// Dropping B twice in a row adds one entry, but dropping A again after B adds a
				// third entry at the end.
				Runner.Drop(form.listview_bookmarks, Music + "Song B.mp3");
				Assert.AreEqual(2, box.Items.Count);
				Runner.Drop(form.listview_bookmarks, Music + "Song A.mp3");
				Assert.AreEqual(3, box.Items.Count);
				Assert.AreEqual("Song A.mp3", box.Items[2].Text);

				// A bookmark taken out by auto remove and restored comes back into the box too.
				form.auto_remove_box.Checked = true;
				// Items[1] is B. Taking it out removes it from the box too, and button6 brings it
				// back at the end.
				Runner.DragOut(form.listview_bookmarks, form.listview_bookmarks.Items[1]);
				Assert.AreEqual(2, box.Items.Count);
				Runner.Click(form, "button6");
				Assert.AreEqual(3, box.Items.Count);
				Assert.AreEqual("Song B.mp3", box.Items[2].Text);
			}
			finally
			{
				Runner.Close(form);
			}
		}

		[Test]
		public void CancelledFolderDialogsChangeNothing()
		{
			Runner.WriteSetup();
			MainForm form = Runner.Start();
			try
			{
				FolderBrowserDialog dialog = Runner.Field<FolderBrowserDialog>(form, "folder_browser_dialog");
				dialog.SelectedPath = Path.GetTempPath();
				string home = form.vdj_home_directory_text_box.Text;
				// Each dialog is cancelled before its button opens it, so neither the library list
				// nor the home folder may change.
				Runner.CancelNextDialog();
				Runner.Click(form, "button15");
				Runner.CancelNextDialog();
				Runner.Click(form, "button11");
				Assert.AreEqual(0, form.listview_library_directories.Items.Count);
				Assert.AreEqual(home, form.vdj_home_directory_text_box.Text);
			}
			finally
			{
				Runner.Close(form);
			}
		}

		[Test]
		public void FailedSubmissionCanBeSentAgain()
		{
			Runner.WriteSetup();
			MainForm form = Runner.Start();
			try
			{
				Runner.Field<TextBox>(form, "email_box").Text = "dj@example.org";
				Runner.Field<TextBox>(form, "topic_box").Text = "Charts";
				Runner.Field<RichTextBox>(form, "message_box").Text = "More charts please.";
				// Through a proxy where nothing listens, the send fails.
				IWebProxy proxy = WebRequest.DefaultWebProxy;
				// The default proxy is process-wide, so the old one is put back in finally for the
				// requests of later tests.
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
				try
				{
					Runner.Click(form, "button13");
					Runner.WaitFor(() => form.status_label.Text != "Submitting Message.");
				}
				finally
				{
					WebRequest.DefaultWebProxy = proxy;
				}
				Assert.AreEqual("Submission failed", form.status_label.Text);

				// The in-progress text appears at once, showing that the failed message was not
				// marked as sent. The pause lets this send finish before the form closes.
				Runner.Field<Button>(form, "button13").PerformClick();
				Assert.AreEqual("Submitting Message.", form.status_label.Text);
				Runner.Pump(500);
			}
			finally
			{
				Runner.Close(form);
			}
		}
	}
}

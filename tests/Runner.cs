using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace VelbeVel.Tests
{
	/// <summary>
	/// Starts MainForm the way Program.Main does, on a VirtualDJ home folder the test writes, and
	/// drives it through its controls. Private controls and busy flags are reached by reflection.
	/// </summary>
	public class Runner
	{
		public static string Home;
		public static string ExeDir { get { return Path.GetDirectoryName(typeof(MainForm).Assembly.Location); } }

		public const string History =
			"VirtualDJ History - 2008/12/24 22:00\r\n------------------------------\r\n" +
			"22:40 - C:\\Music\\Song D.mp3\r\n22:30 - C:\\Music\\Song C.mp3\r\n22:20 - C:\\Music\\Song B.mp3\r\n22:10 - C:\\Music\\Song A.mp3\r\n\r\n" +
			"VirtualDJ History - 2009/01/10 21:00\r\n------------------------------\r\n" +
			"21:30 - C:\\Music\\Song C.mp3\r\n21:20 - C:\\Music\\Song B.mp3\r\n21:10 - C:\\Music\\Song E.mp3\r\n\r\n";

		public const string Database =
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<VirtualDJ_Database Version=\"5\">\r\n" +
			" <Song FileName=\"C:\\Music\\Song A.mp3\"><Infos SongLength=\"264600\" /><BPM Bpm=\"22050\" /></Song>\r\n" +
			" <Song FileName=\"C:\\Music\\Song B.mp3\"><Infos SongLength=\"220500\" /><BPM Bpm=\"21167\" /></Song>\r\n" +
			" <Song FileName=\"C:\\Music\\Song C.mp3\"><Infos SongLength=\"308700\" /><BPM Bpm=\"20671\" /></Song>\r\n" +
			" <Song FileName=\"C:\\Music\\Song F.mp3\"><Infos SongLength=\"176400\" /><BPM Bpm=\"27852\" /></Song>\r\n" +
			"</VirtualDJ_Database>\r\n";

		/// <summary>
		/// Writes a home folder with the given history and database, and a settings file next to
		/// VelbeVel.exe that reads both and calculates combos, plus any further settings.
		/// </summary>
		public static void WriteSetup(string history = History, string database = Database, string settings = "")
		{
			Home = Path.Combine(Path.GetTempPath(), "velbevel_home_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Home);
			File.WriteAllText(Path.Combine(Home, "history.txt"), history);
			File.WriteAllText(Path.Combine(Home, "VirtualDJ Database.xml"), database);
			File.Delete(Path.Combine(ExeDir, "velbevel_store.txt"));
			File.WriteAllText(Path.Combine(ExeDir, "velbevel_config.xml"),
				"<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Configuration>\r\n<VdjHome>" + Home + "</VdjHome>\r\n" +
				"<ReadVdjHistory>true</ReadVdjHistory>\r\n<ReadVdjDatabase>true</ReadVdjDatabase>\r\n<CalcCombos>true</CalcCombos>\r\n" +
				settings + "</Configuration>\r\n");
		}

		public static MainForm Start()
		{
			MainForm form = new MainForm();
			form.Show();
			Wait(form);
			return form;
		}

		/// <summary>
		/// Closes the form and waits for the thread that saves the settings and the store.
		/// </summary>
		public static void Close(MainForm form)
		{
			form.Close();
			Thread saving = Field<Thread>(form, "loading_thread");
			if (saving != null)
				saving.Join(10000);
			Pump(100);
		}

		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>
		/// Shows the page that holds the control, as a user does before using it.
		/// </summary>
		public static void ShowPage(MainForm form, Control control)
		{
			while (!(control is TabPage))
				control = control.Parent;
			Field<TabControl>(form, "tabControl1").SelectedTab = (TabPage)control;
			Pump(50);
		}

		public static void Click(MainForm form, string button)
		{
			ShowPage(form, Field<Button>(form, button));
			Field<Button>(form, button).PerformClick();
			Wait(form);
		}

		/// <summary>
		/// Clicks as Click does, with a worker thread's use of a control reported as .NET reports
		/// it under a debugger, by an exception that ends the worker.
		/// </summary>
		public static void ClickCheckingThreads(MainForm form, string button)
		{
			Control.CheckForIllegalCrossThreadCalls = true;
			try
			{
				Click(form, button);
			}
			finally
			{
				Control.CheckForIllegalCrossThreadCalls = false;
			}
		}

		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Pumps messages until done says so, 20 seconds at the most.
		/// </summary>
		public static void WaitFor(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < end)
				Pump(50);
		}

		/// <summary>
		/// Pumps messages until none of the form's worker threads is busy.
		/// </summary>
		public static void Wait(MainForm form)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			do
			{
				Pump(50);
			} while (DateTime.Now < end && (Field<bool>(form, "loading") || Field<bool>(form, "scanning") ||
				Field<bool>(form, "updating_results") || Field<bool>(form, "updating_song_details") ||
				Field<bool>(form, "updating_session_view")));
			Pump(100);
		}

		/// <summary>
		/// Raises a control's DragDrop with a file drop list, as a drop from the file manager does.
		/// </summary>
		public static void Drop(Control target, string file)
		{
			DataObject data = new DataObject();
			System.Collections.Specialized.StringCollection files = new System.Collections.Specialized.StringCollection();
			files.Add(file);
			data.SetFileDropList(files);
			DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
		}

		/// <summary>
		/// Drags an item out of a list as a user does; the drag ends with Escape, sent to the display
		/// by xdotool, since nothing else ends it under Xvfb.
		/// </summary>
		public static void DragOut(ListView list, ListViewItem item)
		{
			System.Diagnostics.Process.Start("xdotool", "sleep 0.5 key Escape");
			typeof(ListView).GetMethod("OnItemDrag", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new ItemDragEventArgs(MouseButtons.Left, item) });
		}

		/// <summary>
		/// Drags an item out of a list as DragOut does, and drops the file on the target while the
		/// drag runs. Mono's drag loop runs no timers, so the drop is raised from another
		/// thread.
		/// </summary>
		public static void DragOutTo(ListView list, ListViewItem item, Control target, string file)
		{
			// A drag started right after another one ends at once.
			Pump(500);
			new Thread(delegate ()
			{
				Thread.Sleep(200);
				Drop(target, file);
			}).Start();
			DragOut(list, item);
		}

		/// <summary>
		/// Answers the next modal dialog, such as the folder browser, once it shows.
		/// </summary>
		public static void CancelNextDialog()
		{
			AnswerNextDialog(DialogResult.Cancel);
		}

		public static void AcceptNextDialog()
		{
			AnswerNextDialog(DialogResult.OK);
		}

		static void AnswerNextDialog(DialogResult answer)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.Modal)
					{
						timer.Stop();
						open.DialogResult = answer;
						return;
					}
				}
			};
			timer.Start();
		}

		public static ListViewItem Find(ListView list, string text)
		{
			foreach (ListViewItem item in list.Items)
				if (item.Text == text)
					return item;
			return null;
		}
	}

	[SetUpFixture]
	public class Display
	{
		/// <summary>
		/// xvfb-run can start the tests before Xvfb listens, and Windows Forms cannot open a display
		/// later in the same process, so the tests wait for the display's socket first.
		/// </summary>
		[OneTimeSetUp]
		public void WaitForDisplay()
		{
			string display = Environment.GetEnvironmentVariable("DISPLAY") ?? "";
			string socket = "/tmp/.X11-unix/X" + display.TrimStart(':').Split('.')[0];
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!File.Exists(socket) && DateTime.Now < end)
				Thread.Sleep(100);
		}
	}

	[TestFixture, Apartment(ApartmentState.STA)]
	public class StartTest
	{
		[Test]
		public void StartListsTheSongsAndSessions()
		{
			Runner.WriteSetup();
			MainForm form = Runner.Start();
			try
			{
				Assert.AreEqual(6, form.listview_results.Items.Count);
				Assert.IsNotNull(Runner.Find(form.listview_results, "Song F.mp3"));
				Assert.AreEqual("120", Runner.Find(form.listview_results, "Song A.mp3").SubItems[3].Text);
				Assert.AreEqual(2, form.filter_sessions_box.Items.Count);
				DateTime start = new DateTime(2008, 12, 24, 22, 10, 0);
				Assert.AreEqual(start.ToLongDateString() + " - " + start.ToShortTimeString(), form.filter_sessions_box.Items[0]);
			}
			finally
			{
				Runner.Close(form);
			}
		}
	}
}

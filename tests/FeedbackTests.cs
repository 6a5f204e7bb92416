/*
 * Drives the feedback and upload pages of MainForm and checks each result twice: in the status
 * label and in the server's store folder. Store locates that folder through an environment
 * variable. Submissions counts the saved messages, so a test compares the counts before and after
 * a click. Unique Guid texts let a test find its own file among those left by earlier runs.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace VelbeVel.Tests
{
	/// <summary>
	/// Feedback and online storage against the stand-in server (stubs/start.sh), as the program
	/// reaches it: by its own addresses, which /etc/hosts points at this machine.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class FeedbackTests
	{
		/// <summary>
		/// When VELBEVEL_STUB_DIR is not set, a fixed temporary folder is used instead.
		/// </summary>
		static string Store
		{
			get { return Path.Combine(Environment.GetEnvironmentVariable("VELBEVEL_STUB_DIR") ?? "/tmp/velbevel-stub", "store"); }
		}

		static int Submissions()
		{
			string folder = Path.Combine(Store, "submissions");
			// A missing folder counts as zero, so a count taken before any submission has ever
			// been made still works.
			return Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
		}

		[Test]
		public void StatusAtStartSaysSubmissionIsPossible()
		{
			Runner.WriteSetup();
			MainForm form = Runner.Start();
			try
			{
				Label status = Runner.Field<Label>(form, "submit_status_label");
				// The status starts as unknown and changes later, so the test waits for any other
				// text before comparing.
				Runner.WaitFor(() => status.Text != "Status: unknown");
				Assert.AreEqual("Status: Submission is possible", status.Text);
			}
			finally
			{
				Runner.Close(form);
			}
		}

		[Test]
		public void FeedbackIsSentOnceAndNeedsAnEmail()
		{
			Runner.WriteSetup();
			MainForm form = Runner.Start();
			try
			{
				string message = "Feedback " + Guid.NewGuid();
				Runner.Field<TextBox>(form, "email_box").Text = "dj@example.org";
				Runner.Field<TextBox>(form, "topic_box").Text = "Charts";
				Runner.Field<RichTextBox>(form, "message_box").Text = message;
				Runner.Field<RadioButton>(form, "submit_type_suggestion_box").Checked = true;
				int before = Submissions();
				Runner.Click(form, "button13");
				// The status passes through an in-progress text first; waiting for it to change
				// gives the final result.
				Runner.WaitFor(() => form.status_label.Text != "Submitting Message.");
				Assert.AreEqual("Submission completed", form.status_label.Text);
				Assert.AreEqual(before + 1, Submissions());
				string kept = null;
				foreach (string file in Directory.GetFiles(Path.Combine(Store, "submissions")))
					if (File.ReadAllText(file).Contains(message))
						kept = File.ReadAllText(file);
				StringAssert.Contains("type: Suggestion", kept);

				// A second click with the same message is refused without sending.
				Runner.Click(form, "button13");
				Assert.AreEqual("Your message has already been submitted.", form.status_label.Text);

				Runner.Field<TextBox>(form, "email_box").Text = "";
				Runner.Click(form, "button13");
				Assert.AreEqual("Submission not possible ,no email was entered.", form.status_label.Text);
				// The pause gives any late send time to arrive, so an unchanged count shows the
				// empty email stopped it.
				Runner.Pump(500);
				Assert.AreEqual(before + 1, Submissions());
			}
			finally
			{
				Runner.Close(form);
			}
		}

		[Test]
		public void UploadKeepsTheHistoryAndNeedsAPassword()
		{
			Runner.WriteSetup();
			MainForm form = Runner.Start();
			try
			{
				string user = "dj" + Guid.NewGuid().ToString("N");
				Runner.Field<TextBox>(form, "upload_username_box").Text = user;
				Runner.Field<RadioButton>(form, "upload_type_history_box").Checked = true;
				Runner.Click(form, "button17");
				// The password check happens before anything is stored, so the user's folder must
				// still be absent after the pause.
				Assert.AreEqual("Upload not possible ,no password was entered.", form.status_label.Text);
				Runner.Pump(500);
				string folder = Path.Combine(Store, "storage", user);
				Assert.IsFalse(Directory.Exists(folder));

				Runner.Field<TextBox>(form, "upload_password_box").Text = "secret";
				Runner.Click(form, "button17");
				Runner.WaitFor(() => form.status_label.Text != "Uploading to Online Storage.");
				Assert.AreEqual("Upload completed", form.status_label.Text);
				// The stored copy has the same text as history.txt in Runner.Home, and it is the
				// only file stored for this user.
				Assert.AreEqual(File.ReadAllText(Path.Combine(Runner.Home, "history.txt")), File.ReadAllText(Path.Combine(folder, "history.txt")));
				Assert.AreEqual(1, Directory.GetFiles(folder).Length);
			}
			finally
			{
				Runner.Close(form);
			}
		}
	}
}

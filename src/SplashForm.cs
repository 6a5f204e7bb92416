/*
 * Shows a borderless window, kept out of the taskbar, with the name in large bold type filling it.
 * It stays open until SetTimeOut starts its timer, and the timer's first tick stops the timer and
 * closes the form.
 */
using System;
using System.Windows.Forms;

namespace VelbeVel
{
	/// <summary>
	/// Shows the program's name while the main window loads, and closes itself once the time
	/// given to SetTimeOut has passed.
	/// </summary>
	public class SplashForm : Form
	{
		public SplashForm()
		{
			InitializeComponent();
		}

		public void SetTimeOut(int milliseconds)
		{
			close_timer.Interval = milliseconds;
			close_timer.Start();
		}

		/// <summary>
		/// Stopping the timer first means the form closes on the first tick only.
		/// </summary>
		private void close_timer_Tick(object sender, EventArgs e)
		{
			close_timer.Stop();
			Close();
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.close_timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
			this.label1.Name = "label1";
			this.label1.Text = "VelbeVel";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// close_timer
			// 
			this.close_timer.Tick += new System.EventHandler(this.close_timer_Tick);
			// 
			// SplashForm
			// 
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.Text = "VelbeVel";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer close_timer;
		#endregion
	}
}

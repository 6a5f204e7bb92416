/*
 * Shows a borderless, always-on-top box listing recently selected songs, from which the user drags
 * a song out as a file drop. The caller fills the list with UpdateSelectionList. Dragging an item
 * hands its path to the drop target, then, if AutoRemove is set, removes the item and raises
 * RemoveSelection. WndProc lets the user drag the form by its body unless LockPosition is set, and
 * Resize and Move re-raise as BoxResized and BoxMoved. SetListingStyle switches the list between
 * filling the whole form and its inset spot below the label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Specialized;

namespace VelbeVel
{
	public class DragBoxForm : Form
	{
		/// <summary>
		/// When true, WndProc leaves hit-test results unchanged, so the form can't be dragged by
		/// its body.
		/// </summary>
		private bool lock_position = false;
		private bool show_bookmarks = false;
		/// <summary>
		/// When true, a dragged song leaves the list once DoDragDrop returns, and RemoveSelection
		/// fires with it.
		/// </summary>
		private bool auto_remove = false;

		/// <summary>
		/// These are the Win32 hit-test message and its client and caption results. LVM_SCROLL
		/// scrolls a list view by the pixel amounts in wParam (horizontal) and lParam (vertical).
		/// </summary>
		private const Int32 WM_NCHITTEST = 0x0084;
		private const Int32 HTCLIENT = 1;
		private const Int32 HTCAPTION = 2;
		private const Int32 LVM_FIRST = 0x1000;
		private const Int32 LVM_SCROLL = LVM_FIRST + 20;

		public delegate void RemoveSelectionEventHandler(Buddy.Song removed_song);
		public event RemoveSelectionEventHandler RemoveSelection;

		public delegate void DragBoxResizedEventHandler();
		public event DragBoxResizedEventHandler BoxResized;

		public delegate void DragBoxMovedEventHandler();
		public event DragBoxMovedEventHandler BoxMoved;

		/// <summary>
		/// full_listing is true while the list covers the whole form. listing_org_loc and
		/// listing_org_size keep the inset layout saved on entering that mode.
		/// </summary>
		bool full_listing = false;
		Size listing_org_size = new Size();
		Point listing_org_loc = new Point();

		#region Init

		public DragBoxForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Public Functions

		public bool LockPosition
		{
			get { return lock_position; }
			set { lock_position = value; }
		}

		public bool ShowBookmarks
		{
			get { return show_bookmarks; }
			set { show_bookmarks = value; }
		}

		public bool AutoRemove
		{
			get { return auto_remove; }
			set { auto_remove = value; }
		}

		#endregion

		#region Listing collapse

		public void SetListingStyle(bool use_full_listing)
		{
			// The call does nothing when the requested style is already active, so the saved inset
			// layout is never overwritten by the full-form one.
			if (full_listing != use_full_listing)
			{
				if (use_full_listing)
				{
					listing_org_loc = listview_latest_selection.Location;
					listing_org_size = listview_latest_selection.Size;

					listview_latest_selection.Location = new Point(0, 0);
					listview_latest_selection.Size = this.Size;
					// Scrolling left by the whole width returns the view to its leftmost position
					// after the size change.
					ScrollH(listview_latest_selection, -(listview_latest_selection.Size.Width));
				}
				else
				{
					// The inset size comes from the current form size, not from listing_org_size.
					// The margin is X on each side, Y above and Y/2 below. Example: location
					// (12,28) on a 150x121 form gives 126 by 121-28-14=79.
					listview_latest_selection.Size = new Size(this.Size.Width - listing_org_loc.X * 2, this.Size.Height - listing_org_loc.Y - (listing_org_loc.Y / 2));
					listview_latest_selection.Location = listing_org_loc;
					ScrollH(listview_latest_selection, -(listview_latest_selection.Size.Width));
				}
				full_listing = use_full_listing;
			}
		}

		#endregion

		#region Overrides

		protected override void WndProc(ref Message m)
		{
			// Listen for operating system messages. 
			// This allows us to give the user a way to drag this
			// form around on the desktop.
			base.WndProc(ref m);

			// The base call runs first so m.Result holds the default hit-test answer. Reporting
			// client hits as caption hits makes Windows move the form as if its title bar were
			// dragged.
			if (!this.lock_position && m.Msg == WM_NCHITTEST)
			{
				if ((int)m.Result == HTCLIENT)
					m.Result = new System.IntPtr(HTCAPTION);
			}
		}

		#endregion

		private void listview_latest_selection_ItemDrag(object sender, ItemDragEventArgs e)
		{
			DataObject data = new DataObject();

			StringCollection file_collection = new StringCollection();
			// Tag holds the Buddy.Song set by UpdateSelectionList. Its Location is used, or its
			// Filename when Location is empty.
			string song_string = ((Buddy.Song)((ListViewItem)e.Item).Tag).Location;
			if (song_string == "")
			{
				song_string =((Buddy.Song)((ListViewItem)e.Item).Tag).Filename;
			}

			file_collection.Add(song_string);

			data.SetFileDropList(file_collection);

			// DoDragDrop blocks until the drop finishes. Its returned effect isn't checked, so the
			// removal below happens whatever the outcome.
			DoDragDrop(data, DragDropEffects.Copy);

			// now, remove it from the list, if that option's turned on, and raise
			// our song removed event handler
			if (this.auto_remove)
			{
				// The item is removed before the event is raised, so handlers see the list without
				// it. The song is still read from e.Item's Tag.
				this.listview_latest_selection.Items.Remove((ListViewItem)e.Item);
				if (RemoveSelection != null)
					RemoveSelection(((Buddy.Song)((ListViewItem)e.Item).Tag));
			}

		}

		/// <summary>
		/// Rebuilds the list from scratch in the history's order. Each row shows the file name and
		/// carries the song in Tag for dragging.
		/// </summary>
		public void UpdateSelectionList(List<Buddy.Song> selection_history)
		{
			listview_latest_selection.Items.Clear();

			ListViewItem new_item;

			foreach (Buddy.Song song in selection_history)
			{
				new_item = new ListViewItem(song.Filename);
				new_item.Tag = song;
				listview_latest_selection.Items.Add(new_item);
			}
		}

		private void listview_latest_selection_Resize(object sender, EventArgs e)
		{
			// Keeps the only column 4 pixels narrower than the list.
			columnHeader1.Width = this.listview_latest_selection.Size.Width - 4;
		}

		/// <summary>
		/// A negative distance scrolls left.
		/// </summary>
		protected void ScrollH(ListView lv, int distance)
		{
			SendMessage(lv.Handle, LVM_SCROLL, (IntPtr)distance, IntPtr.Zero);
		}

		[DllImport("user32", EntryPoint = "SendMessage")]
		private static extern IntPtr SendMessage(IntPtr Handle, int msg, IntPtr wParam, IntPtr lParam);

		private void DragBoxForm_Resize(object sender, EventArgs e)
		{
			// In full mode the list follows the form's size. The same growth is added to the saved
			// inset size: widening the form from 150 to 170 moves a saved width of 126 to 146.
			if (full_listing)
			{
				int width_diff, height_diff;

				width_diff = this.Size.Width - listview_latest_selection.Size.Width;
				height_diff = this.Size.Height - listview_latest_selection.Size.Height;

				listview_latest_selection.Size = this.Size;

				listing_org_size = new Size(listing_org_size.Width + width_diff, listing_org_size.Height + height_diff);
			}
			ScrollH(this.listview_latest_selection, -(this.listview_latest_selection.Size.Width));

			// raise our resized event
			if (BoxResized != null)
				BoxResized();
		}

		private void DragBoxForm_Move(object sender, EventArgs e)
		{
			if (BoxMoved != null)
				BoxMoved();
		}

		// WINDOWS FORM DESIGNER GENERATED CODE
		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.listview_latest_selection = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoEllipsis = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label1.Location = new System.Drawing.Point(17, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(117, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "Latest Songs selected";
			// 
			// listview_latest_selection
			// 
			this.listview_latest_selection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listview_latest_selection.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.listview_latest_selection.FullRowSelect = true;
			this.listview_latest_selection.GridLines = true;
			this.listview_latest_selection.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listview_latest_selection.LabelWrap = false;
			this.listview_latest_selection.Location = new System.Drawing.Point(12, 28);
			this.listview_latest_selection.MultiSelect = false;
			this.listview_latest_selection.Name = "listview_latest_selection";
			this.listview_latest_selection.Scrollable = false;
			this.listview_latest_selection.Size = new System.Drawing.Size(126, 81);
			this.listview_latest_selection.TabIndex = 3;
			this.listview_latest_selection.UseCompatibleStateImageBehavior = false;
			this.listview_latest_selection.View = System.Windows.Forms.View.Details;
			this.listview_latest_selection.Resize += new System.EventHandler(this.listview_latest_selection_Resize);
			this.listview_latest_selection.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listview_latest_selection_ItemDrag);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Song Filename";
			this.columnHeader1.Width = 122;
			// 
			// DragBoxForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::VelbeVel.Properties.Resources.vp_icon;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(150, 121);
			this.Controls.Add(this.listview_latest_selection);
			this.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DragBoxForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Selection Drag Window";
			this.TopMost = true;
			this.Move += new System.EventHandler(this.DragBoxForm_Move);
			this.Resize += new System.EventHandler(this.DragBoxForm_Resize);
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ListView listview_latest_selection;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		#endregion
		// END WINDOWS FORM DESIGNER GENERATED CODE
	}
}

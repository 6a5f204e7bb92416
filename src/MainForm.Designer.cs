namespace VelbeVel
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.search_box = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.immediate_mode_box = new System.Windows.Forms.CheckBox();
			this.filter_unplayed_box = new System.Windows.Forms.CheckBox();
			this.filter_bpm_box = new System.Windows.Forms.CheckBox();
			this.lower_bpm_box = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.upper_bpm_box = new System.Windows.Forms.NumericUpDown();
			this.limit_results_box = new System.Windows.Forms.CheckBox();
			this.results_box = new System.Windows.Forms.NumericUpDown();
			this.filter_located_box = new System.Windows.Forms.CheckBox();
			this.filter_not_located_box = new System.Windows.Forms.CheckBox();
			this.filter_not_in_bookmarks_box = new System.Windows.Forms.CheckBox();
			this.filter_not_a_combo_of_selected_song_box = new System.Windows.Forms.CheckBox();
			this.calc_combo_points_box = new System.Windows.Forms.CheckBox();
			this.label28 = new System.Windows.Forms.Label();
			this.combo_points_iterations_box = new System.Windows.Forms.NumericUpDown();
			this.filter_with_less_combo_points_box = new System.Windows.Forms.CheckBox();
			this.filter_minimum_combo_points_box = new System.Windows.Forms.NumericUpDown();
			this.label30 = new System.Windows.Forms.Label();
			this.button7 = new System.Windows.Forms.Button();
			this.listview_results = new VelbeVel.MainForm.ListViewNonFlicker();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.label5 = new System.Windows.Forms.Label();
			this.song_filename_textbox = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.listview_ins = new System.Windows.Forms.ListView();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.listview_outs = new System.Windows.Forms.ListView();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.label10 = new System.Windows.Forms.Label();
			this.listview_bookmarks = new System.Windows.Forms.ListView();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.auto_remove_box = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.path_start_box = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.path_goal_box = new System.Windows.Forms.TextBox();
			this.button12 = new System.Windows.Forms.Button();
			this.use_filters_on_calc_box = new System.Windows.Forms.CheckBox();
			this.filter_calc_path_box = new System.Windows.Forms.CheckBox();
			this.filter_sessions_activate_box = new System.Windows.Forms.CheckBox();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.update_session_selection_box = new System.Windows.Forms.CheckBox();
			this.filter_sessions_box = new System.Windows.Forms.CheckedListBox();
			this.session_label = new System.Windows.Forms.Label();
			this.listview_session = new System.Windows.Forms.ListView();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.label11 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.min_uses_of_combo_box = new System.Windows.Forms.NumericUpDown();
			this.listview_combos = new System.Windows.Forms.ListView();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.listview_intros = new System.Windows.Forms.ListView();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.listview_outros = new System.Windows.Forms.ListView();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.vdj_home_directory_text_box = new System.Windows.Forms.TextBox();
			this.button11 = new System.Windows.Forms.Button();
			this.read_history_box = new System.Windows.Forms.CheckBox();
			this.read_database_box = new System.Windows.Forms.CheckBox();
			this.calc_combos_box = new System.Windows.Forms.CheckBox();
			this.button8 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listview_library_directories = new System.Windows.Forms.ListView();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.button15 = new System.Windows.Forms.Button();
			this.button14 = new System.Windows.Forms.Button();
			this.scan_library_for_mp3s_box = new System.Windows.Forms.CheckBox();
			this.button10 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.check_drives_box = new System.Windows.Forms.CheckBox();
			this.drives_check_list_box = new System.Windows.Forms.CheckedListBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.library_info_box = new System.Windows.Forms.ListBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.show_drag_form_box = new System.Windows.Forms.CheckBox();
			this.show_bookmarks_in_dragbox_box = new System.Windows.Forms.CheckBox();
			this.lock_dragbox_position_box = new System.Windows.Forms.CheckBox();
			this.full_sized_song_listing_box = new System.Windows.Forms.CheckBox();
			this.auto_hide_dragbox_box = new System.Windows.Forms.CheckBox();
			this.auto_remove_selection_after_drag_box = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.dragbox_width_box = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.dragbox_height_box = new System.Windows.Forms.NumericUpDown();
			this.label23 = new System.Windows.Forms.Label();
			this.pos_x_box = new System.Windows.Forms.NumericUpDown();
			this.label24 = new System.Windows.Forms.Label();
			this.pos_y_box = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.dragbox_opacity_box = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.entries_num_box = new System.Windows.Forms.NumericUpDown();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.persistent_locations_store_active_box = new System.Windows.Forms.CheckBox();
			this.persistent_locations_store_mp3s_existance_check_box = new System.Windows.Forms.CheckBox();
			this.button24 = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.show_systray_icon_box = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button16 = new System.Windows.Forms.Button();
			this.chart_box = new System.Windows.Forms.PictureBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.email_box = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.topic_box = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.message_box = new System.Windows.Forms.RichTextBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.submission_type_other_box = new System.Windows.Forms.RadioButton();
			this.submit_type_bug_report_box = new System.Windows.Forms.RadioButton();
			this.submit_type_suggestion_box = new System.Windows.Forms.RadioButton();
			this.submit_type_testimonial_box = new System.Windows.Forms.RadioButton();
			this.button13 = new System.Windows.Forms.Button();
			this.submit_status_label = new System.Windows.Forms.Label();
			this.button23 = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.upload_username_box = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.upload_password_box = new System.Windows.Forms.TextBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.upload_type_history_box = new System.Windows.Forms.RadioButton();
			this.upload_type_database_box = new System.Windows.Forms.RadioButton();
			this.upload_type_both_box = new System.Windows.Forms.RadioButton();
			this.button17 = new System.Windows.Forms.Button();
			this.online_storage_status_label = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.label26 = new System.Windows.Forms.Label();
			this.download_source_global_box = new System.Windows.Forms.RadioButton();
			this.download_source_specific_box = new System.Windows.Forms.RadioButton();
			this.download_username_label = new System.Windows.Forms.Label();
			this.download_username_box = new System.Windows.Forms.TextBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.download_type_history_box = new System.Windows.Forms.RadioButton();
			this.download_type_database_box = new System.Windows.Forms.RadioButton();
			this.download_type_both_box = new System.Windows.Forms.RadioButton();
			this.button19 = new System.Windows.Forms.Button();
			this.button21 = new System.Windows.Forms.Button();
			this.status_strip = new System.Windows.Forms.StatusStrip();
			this.status_progress = new System.Windows.Forms.ToolStripProgressBar();
			this.status_label = new System.Windows.Forms.ToolStripStatusLabel();
			this.folder_browser_dialog = new System.Windows.Forms.FolderBrowserDialog();
			this.notify_icon = new System.Windows.Forms.NotifyIcon(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.status_strip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lower_bpm_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upper_bpm_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.results_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_points_iterations_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filter_minimum_combo_points_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.min_uses_of_combo_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dragbox_width_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dragbox_height_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pos_x_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pos_y_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dragbox_opacity_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.entries_num_box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart_box)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1008, 698);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.listview_outros);
			this.tabPage1.Controls.Add(this.listview_intros);
			this.tabPage1.Controls.Add(this.label21);
			this.tabPage1.Controls.Add(this.label20);
			this.tabPage1.Controls.Add(this.listview_combos);
			this.tabPage1.Controls.Add(this.min_uses_of_combo_box);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.listview_session);
			this.tabPage1.Controls.Add(this.session_label);
			this.tabPage1.Controls.Add(this.filter_sessions_box);
			this.tabPage1.Controls.Add(this.update_session_selection_box);
			this.tabPage1.Controls.Add(this.button4);
			this.tabPage1.Controls.Add(this.button3);
			this.tabPage1.Controls.Add(this.filter_sessions_activate_box);
			this.tabPage1.Controls.Add(this.filter_calc_path_box);
			this.tabPage1.Controls.Add(this.use_filters_on_calc_box);
			this.tabPage1.Controls.Add(this.button12);
			this.tabPage1.Controls.Add(this.path_goal_box);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.path_start_box);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.auto_remove_box);
			this.tabPage1.Controls.Add(this.button6);
			this.tabPage1.Controls.Add(this.button5);
			this.tabPage1.Controls.Add(this.listview_bookmarks);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.listview_outs);
			this.tabPage1.Controls.Add(this.listview_ins);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.song_filename_textbox);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.listview_results);
			this.tabPage1.Controls.Add(this.button7);
			this.tabPage1.Controls.Add(this.label30);
			this.tabPage1.Controls.Add(this.filter_minimum_combo_points_box);
			this.tabPage1.Controls.Add(this.filter_with_less_combo_points_box);
			this.tabPage1.Controls.Add(this.combo_points_iterations_box);
			this.tabPage1.Controls.Add(this.label28);
			this.tabPage1.Controls.Add(this.calc_combo_points_box);
			this.tabPage1.Controls.Add(this.filter_not_a_combo_of_selected_song_box);
			this.tabPage1.Controls.Add(this.filter_not_in_bookmarks_box);
			this.tabPage1.Controls.Add(this.filter_not_located_box);
			this.tabPage1.Controls.Add(this.filter_located_box);
			this.tabPage1.Controls.Add(this.results_box);
			this.tabPage1.Controls.Add(this.limit_results_box);
			this.tabPage1.Controls.Add(this.upper_bpm_box);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.lower_bpm_box);
			this.tabPage1.Controls.Add(this.filter_bpm_box);
			this.tabPage1.Controls.Add(this.filter_unplayed_box);
			this.tabPage1.Controls.Add(this.immediate_mode_box);
			this.tabPage1.Controls.Add(this.button2);
			this.tabPage1.Controls.Add(this.button1);
			this.tabPage1.Controls.Add(this.search_box);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(1000, 672);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Songs";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox6);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(1000, 672);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Options";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.chart_box);
			this.tabPage3.Controls.Add(this.button16);
			this.tabPage3.Controls.Add(this.comboBox1);
			this.tabPage3.Controls.Add(this.label22);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(1000, 672);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Statistics";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox10);
			this.tabPage4.Controls.Add(this.groupBox9);
			this.tabPage4.Controls.Add(this.groupBox7);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(1000, 672);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Feedback and online storage";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Search:";
			// 
			// search_box
			// 
			this.search_box.Location = new System.Drawing.Point(56, 6);
			this.search_box.Name = "search_box";
			this.search_box.Size = new System.Drawing.Size(250, 20);
			this.search_box.TabIndex = 1;
			this.search_box.TextChanged += new System.EventHandler(this.search_box_TextChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(312, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "Search";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(392, 4);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 3;
			this.button2.Text = "Abort";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// immediate_mode_box
			// 
			this.immediate_mode_box.AutoSize = true;
			this.immediate_mode_box.Location = new System.Drawing.Point(476, 8);
			this.immediate_mode_box.Name = "immediate_mode_box";
			this.immediate_mode_box.Size = new System.Drawing.Size(101, 17);
			this.immediate_mode_box.TabIndex = 4;
			this.immediate_mode_box.Text = "Immediate mode";
			this.immediate_mode_box.UseVisualStyleBackColor = true;
			this.immediate_mode_box.CheckedChanged += new System.EventHandler(this.immediate_mode_box_CheckedChanged);
			// 
			// filter_unplayed_box
			// 
			this.filter_unplayed_box.AutoSize = true;
			this.filter_unplayed_box.Location = new System.Drawing.Point(6, 32);
			this.filter_unplayed_box.Name = "filter_unplayed_box";
			this.filter_unplayed_box.Size = new System.Drawing.Size(121, 17);
			this.filter_unplayed_box.TabIndex = 5;
			this.filter_unplayed_box.Text = "Hide unplayed songs";
			this.filter_unplayed_box.UseVisualStyleBackColor = true;
			// 
			// filter_bpm_box
			// 
			this.filter_bpm_box.AutoSize = true;
			this.filter_bpm_box.Location = new System.Drawing.Point(136, 32);
			this.filter_bpm_box.Name = "filter_bpm_box";
			this.filter_bpm_box.Size = new System.Drawing.Size(88, 17);
			this.filter_bpm_box.TabIndex = 6;
			this.filter_bpm_box.Text = "BPM between";
			this.filter_bpm_box.UseVisualStyleBackColor = true;
			// 
			// lower_bpm_box
			// 
			this.lower_bpm_box.Location = new System.Drawing.Point(226, 30);
			this.lower_bpm_box.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.lower_bpm_box.Name = "lower_bpm_box";
			this.lower_bpm_box.Size = new System.Drawing.Size(50, 20);
			this.lower_bpm_box.TabIndex = 7;
			this.lower_bpm_box.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(280, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "and";
			// 
			// upper_bpm_box
			// 
			this.upper_bpm_box.Location = new System.Drawing.Point(308, 30);
			this.upper_bpm_box.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.upper_bpm_box.Name = "upper_bpm_box";
			this.upper_bpm_box.Size = new System.Drawing.Size(50, 20);
			this.upper_bpm_box.TabIndex = 9;
			this.upper_bpm_box.Value = new decimal(new int[] {
            140,
            0,
            0,
            0});
			// 
			// limit_results_box
			// 
			this.limit_results_box.AutoSize = true;
			this.limit_results_box.Location = new System.Drawing.Point(370, 32);
			this.limit_results_box.Name = "limit_results_box";
			this.limit_results_box.Size = new System.Drawing.Size(98, 17);
			this.limit_results_box.TabIndex = 10;
			this.limit_results_box.Text = "Limit results to";
			this.limit_results_box.UseVisualStyleBackColor = true;
			// 
			// results_box
			// 
			this.results_box.Location = new System.Drawing.Point(470, 30);
			this.results_box.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.results_box.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.results_box.Name = "results_box";
			this.results_box.Size = new System.Drawing.Size(70, 20);
			this.results_box.TabIndex = 11;
			this.results_box.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// filter_located_box
			// 
			this.filter_located_box.AutoSize = true;
			this.filter_located_box.Location = new System.Drawing.Point(6, 56);
			this.filter_located_box.Name = "filter_located_box";
			this.filter_located_box.Size = new System.Drawing.Size(128, 17);
			this.filter_located_box.TabIndex = 12;
			this.filter_located_box.Text = "Hide located songs";
			this.filter_located_box.UseVisualStyleBackColor = true;
			// 
			// filter_not_located_box
			// 
			this.filter_not_located_box.AutoSize = true;
			this.filter_not_located_box.Location = new System.Drawing.Point(136, 56);
			this.filter_not_located_box.Name = "filter_not_located_box";
			this.filter_not_located_box.Size = new System.Drawing.Size(148, 17);
			this.filter_not_located_box.TabIndex = 13;
			this.filter_not_located_box.Text = "Hide not located songs";
			this.filter_not_located_box.UseVisualStyleBackColor = true;
			// 
			// filter_not_in_bookmarks_box
			// 
			this.filter_not_in_bookmarks_box.AutoSize = true;
			this.filter_not_in_bookmarks_box.Location = new System.Drawing.Point(290, 56);
			this.filter_not_in_bookmarks_box.Name = "filter_not_in_bookmarks_box";
			this.filter_not_in_bookmarks_box.Size = new System.Drawing.Size(140, 17);
			this.filter_not_in_bookmarks_box.TabIndex = 14;
			this.filter_not_in_bookmarks_box.Text = "Only bookmarked songs";
			this.filter_not_in_bookmarks_box.UseVisualStyleBackColor = true;
			// 
			// filter_not_a_combo_of_selected_song_box
			// 
			this.filter_not_a_combo_of_selected_song_box.AutoSize = true;
			this.filter_not_a_combo_of_selected_song_box.Location = new System.Drawing.Point(436, 56);
			this.filter_not_a_combo_of_selected_song_box.Name = "filter_not_a_combo_of_selected_song_box";
			this.filter_not_a_combo_of_selected_song_box.Size = new System.Drawing.Size(164, 17);
			this.filter_not_a_combo_of_selected_song_box.TabIndex = 15;
			this.filter_not_a_combo_of_selected_song_box.Text = "Only combos of selected song";
			this.filter_not_a_combo_of_selected_song_box.UseVisualStyleBackColor = true;
			// 
			// calc_combo_points_box
			// 
			this.calc_combo_points_box.AutoSize = true;
			this.calc_combo_points_box.Location = new System.Drawing.Point(6, 80);
			this.calc_combo_points_box.Name = "calc_combo_points_box";
			this.calc_combo_points_box.Size = new System.Drawing.Size(88, 17);
			this.calc_combo_points_box.TabIndex = 16;
			this.calc_combo_points_box.Text = "Combo points";
			this.calc_combo_points_box.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(96, 81);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(53, 13);
			this.label28.TabIndex = 17;
			this.label28.Text = "Iterations:";
			// 
			// combo_points_iterations_box
			// 
			this.combo_points_iterations_box.Location = new System.Drawing.Point(150, 78);
			this.combo_points_iterations_box.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.combo_points_iterations_box.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.combo_points_iterations_box.Name = "combo_points_iterations_box";
			this.combo_points_iterations_box.Size = new System.Drawing.Size(40, 20);
			this.combo_points_iterations_box.TabIndex = 18;
			this.combo_points_iterations_box.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.combo_points_iterations_box.ValueChanged += new System.EventHandler(this.combo_points_iterations_box_ValueChanged);
			// 
			// filter_with_less_combo_points_box
			// 
			this.filter_with_less_combo_points_box.AutoSize = true;
			this.filter_with_less_combo_points_box.Location = new System.Drawing.Point(198, 80);
			this.filter_with_less_combo_points_box.Name = "filter_with_less_combo_points_box";
			this.filter_with_less_combo_points_box.Size = new System.Drawing.Size(97, 17);
			this.filter_with_less_combo_points_box.TabIndex = 19;
			this.filter_with_less_combo_points_box.Text = "Hide less than";
			this.filter_with_less_combo_points_box.UseVisualStyleBackColor = true;
			// 
			// filter_minimum_combo_points_box
			// 
			this.filter_minimum_combo_points_box.Location = new System.Drawing.Point(296, 78);
			this.filter_minimum_combo_points_box.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.filter_minimum_combo_points_box.Name = "filter_minimum_combo_points_box";
			this.filter_minimum_combo_points_box.Size = new System.Drawing.Size(60, 20);
			this.filter_minimum_combo_points_box.TabIndex = 20;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(358, 81);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(35, 13);
			this.label30.TabIndex = 21;
			this.label30.Text = "points";
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(436, 76);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(164, 23);
			this.button7.TabIndex = 22;
			this.button7.Text = "Combos of selected song";
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// listview_results
			// 
			this.listview_results.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader4});
			this.listview_results.FullRowSelect = true;
			this.listview_results.HideSelection = false;
			this.listview_results.Location = new System.Drawing.Point(6, 104);
			this.listview_results.MultiSelect = false;
			this.listview_results.Name = "listview_results";
			this.listview_results.Size = new System.Drawing.Size(594, 280);
			this.listview_results.TabIndex = 23;
			this.listview_results.UseCompatibleStateImageBehavior = false;
			this.listview_results.View = System.Windows.Forms.View.Details;
			this.listview_results.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listview_results_ColumnClick);
			this.listview_results.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listview_results_ItemDrag);
			this.listview_results.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listview_results_ItemSelectionChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "File name";
			this.columnHeader1.Width = 300;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Plays";
			this.columnHeader2.Width = 50;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Play time";
			this.columnHeader3.Width = 65;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "BPM";
			this.columnHeader6.Width = 45;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Length";
			this.columnHeader7.Width = 60;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Combo points";
			this.columnHeader4.Width = 50;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 393);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 13);
			this.label5.TabIndex = 24;
			this.label5.Text = "Selected song:";
			// 
			// song_filename_textbox
			// 
			this.song_filename_textbox.Location = new System.Drawing.Point(86, 390);
			this.song_filename_textbox.Name = "song_filename_textbox";
			this.song_filename_textbox.ReadOnly = true;
			this.song_filename_textbox.Size = new System.Drawing.Size(514, 20);
			this.song_filename_textbox.TabIndex = 25;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 414);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(52, 13);
			this.label8.TabIndex = 26;
			this.label8.Text = "Mixed in:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(306, 414);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(59, 13);
			this.label9.TabIndex = 27;
			this.label9.Text = "Mixed out:";
			// 
			// listview_ins
			// 
			this.listview_ins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9});
			this.listview_ins.FullRowSelect = true;
			this.listview_ins.HideSelection = false;
			this.listview_ins.Location = new System.Drawing.Point(6, 430);
			this.listview_ins.MultiSelect = false;
			this.listview_ins.Name = "listview_ins";
			this.listview_ins.Size = new System.Drawing.Size(294, 120);
			this.listview_ins.TabIndex = 28;
			this.listview_ins.UseCompatibleStateImageBehavior = false;
			this.listview_ins.View = System.Windows.Forms.View.Details;
			this.listview_ins.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listview_ins_ColumnClick);
			this.listview_ins.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listview_ins_ItemDrag);
			this.listview_ins.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listview_ins_ItemSelectionChanged);
			this.listview_ins.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listview_ins_MouseDoubleClick);
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "File name";
			this.columnHeader8.Width = 220;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Count";
			this.columnHeader9.Width = 50;
			// 
			// listview_outs
			// 
			this.listview_outs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11});
			this.listview_outs.FullRowSelect = true;
			this.listview_outs.HideSelection = false;
			this.listview_outs.Location = new System.Drawing.Point(306, 430);
			this.listview_outs.MultiSelect = false;
			this.listview_outs.Name = "listview_outs";
			this.listview_outs.Size = new System.Drawing.Size(294, 120);
			this.listview_outs.TabIndex = 29;
			this.listview_outs.UseCompatibleStateImageBehavior = false;
			this.listview_outs.View = System.Windows.Forms.View.Details;
			this.listview_outs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listview_outs_ColumnClick);
			this.listview_outs.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listview_outs_ItemDrag);
			this.listview_outs.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listview_outs_ItemSelectionChanged);
			this.listview_outs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listview_outs_MouseDoubleClick);
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "File name";
			this.columnHeader10.Width = 220;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Count";
			this.columnHeader11.Width = 50;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 556);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(141, 13);
			this.label10.TabIndex = 30;
			this.label10.Text = "Bookmarks (drop files here):";
			// 
			// listview_bookmarks
			// 
			this.listview_bookmarks.AllowDrop = true;
			this.listview_bookmarks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15});
			this.listview_bookmarks.FullRowSelect = true;
			this.listview_bookmarks.HideSelection = false;
			this.listview_bookmarks.Location = new System.Drawing.Point(6, 572);
			this.listview_bookmarks.MultiSelect = false;
			this.listview_bookmarks.Name = "listview_bookmarks";
			this.listview_bookmarks.Size = new System.Drawing.Size(200, 92);
			this.listview_bookmarks.TabIndex = 31;
			this.listview_bookmarks.UseCompatibleStateImageBehavior = false;
			this.listview_bookmarks.View = System.Windows.Forms.View.Details;
			this.listview_bookmarks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listview_bookmarks_ColumnClick);
			this.listview_bookmarks.DragDrop += new System.Windows.Forms.DragEventHandler(this.listview_bookmarks_DragDrop);
			this.listview_bookmarks.DragEnter += new System.Windows.Forms.DragEventHandler(this.listview_bookmarks_DragEnter);
			this.listview_bookmarks.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listview_bookmarks_ItemDrag);
			this.listview_bookmarks.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listview_bookmarks_ItemSelectionChanged);
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "File name";
			this.columnHeader15.Width = 180;
			// 
			// button5
			// 
			this.button5.AllowDrop = true;
			this.button5.Location = new System.Drawing.Point(212, 572);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(88, 23);
			this.button5.TabIndex = 32;
			this.button5.Text = "Bin (drop here)";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.DragDrop += new System.Windows.Forms.DragEventHandler(this.button5_DragDrop);
			this.button5.DragEnter += new System.Windows.Forms.DragEventHandler(this.button5_DragEnter);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(212, 600);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(88, 23);
			this.button6.TabIndex = 33;
			this.button6.Text = "Restore last";
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// auto_remove_box
			// 
			this.auto_remove_box.AutoSize = true;
			this.auto_remove_box.Location = new System.Drawing.Point(212, 630);
			this.auto_remove_box.Name = "auto_remove_box";
			this.auto_remove_box.Size = new System.Drawing.Size(84, 17);
			this.auto_remove_box.TabIndex = 34;
			this.auto_remove_box.Text = "Auto remove";
			this.auto_remove_box.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(306, 559);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(57, 13);
			this.label12.TabIndex = 35;
			this.label12.Text = "Path start:";
			// 
			// path_start_box
			// 
			this.path_start_box.AllowDrop = true;
			this.path_start_box.Location = new System.Drawing.Point(370, 556);
			this.path_start_box.Name = "path_start_box";
			this.path_start_box.ReadOnly = true;
			this.path_start_box.Size = new System.Drawing.Size(230, 20);
			this.path_start_box.TabIndex = 36;
			this.path_start_box.DragDrop += new System.Windows.Forms.DragEventHandler(this.path_start_box_DragDrop);
			this.path_start_box.DragEnter += new System.Windows.Forms.DragEventHandler(this.path_start_box_DragEnter);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(306, 585);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(56, 13);
			this.label13.TabIndex = 37;
			this.label13.Text = "Path goal:";
			// 
			// path_goal_box
			// 
			this.path_goal_box.AllowDrop = true;
			this.path_goal_box.Location = new System.Drawing.Point(370, 582);
			this.path_goal_box.Name = "path_goal_box";
			this.path_goal_box.ReadOnly = true;
			this.path_goal_box.Size = new System.Drawing.Size(230, 20);
			this.path_goal_box.TabIndex = 38;
			this.path_goal_box.DragDrop += new System.Windows.Forms.DragEventHandler(this.path_goal_box_DragDrop);
			this.path_goal_box.DragEnter += new System.Windows.Forms.DragEventHandler(this.path_goal_box_DragEnter);
			// 
			// button12
			// 
			this.button12.Location = new System.Drawing.Point(306, 608);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(80, 23);
			this.button12.TabIndex = 39;
			this.button12.Text = "Find path";
			this.button12.UseVisualStyleBackColor = true;
			this.button12.Click += new System.EventHandler(this.button12_Click);
			// 
			// use_filters_on_calc_box
			// 
			this.use_filters_on_calc_box.AutoSize = true;
			this.use_filters_on_calc_box.Location = new System.Drawing.Point(392, 612);
			this.use_filters_on_calc_box.Name = "use_filters_on_calc_box";
			this.use_filters_on_calc_box.Size = new System.Drawing.Size(115, 17);
			this.use_filters_on_calc_box.TabIndex = 40;
			this.use_filters_on_calc_box.Text = "Use filters on calc";
			this.use_filters_on_calc_box.UseVisualStyleBackColor = true;
			this.use_filters_on_calc_box.CheckedChanged += new System.EventHandler(this.use_filters_on_calc_box_CheckedChanged);
			// 
			// filter_calc_path_box
			// 
			this.filter_calc_path_box.AutoSize = true;
			this.filter_calc_path_box.Location = new System.Drawing.Point(306, 638);
			this.filter_calc_path_box.Name = "filter_calc_path_box";
			this.filter_calc_path_box.Size = new System.Drawing.Size(120, 17);
			this.filter_calc_path_box.TabIndex = 41;
			this.filter_calc_path_box.Text = "Calculate path";
			this.filter_calc_path_box.UseVisualStyleBackColor = true;
			// 
			// filter_sessions_activate_box
			// 
			this.filter_sessions_activate_box.AutoSize = true;
			this.filter_sessions_activate_box.Location = new System.Drawing.Point(610, 8);
			this.filter_sessions_activate_box.Name = "filter_sessions_activate_box";
			this.filter_sessions_activate_box.Size = new System.Drawing.Size(151, 17);
			this.filter_sessions_activate_box.TabIndex = 42;
			this.filter_sessions_activate_box.Text = "Only checked sessions";
			this.filter_sessions_activate_box.UseVisualStyleBackColor = true;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(790, 4);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(60, 23);
			this.button3.TabIndex = 43;
			this.button3.Text = "All";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(856, 4);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(60, 23);
			this.button4.TabIndex = 44;
			this.button4.Text = "None";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// update_session_selection_box
			// 
			this.update_session_selection_box.AutoSize = true;
			this.update_session_selection_box.Location = new System.Drawing.Point(610, 32);
			this.update_session_selection_box.Name = "update_session_selection_box";
			this.update_session_selection_box.Size = new System.Drawing.Size(250, 17);
			this.update_session_selection_box.TabIndex = 45;
			this.update_session_selection_box.Text = "Check the sessions of the selected song";
			this.update_session_selection_box.UseVisualStyleBackColor = true;
			this.update_session_selection_box.CheckedChanged += new System.EventHandler(this.update_session_selection_box_CheckedChanged);
			// 
			// filter_sessions_box
			// 
			this.filter_sessions_box.FormattingEnabled = true;
			this.filter_sessions_box.Location = new System.Drawing.Point(610, 54);
			this.filter_sessions_box.Name = "filter_sessions_box";
			this.filter_sessions_box.Size = new System.Drawing.Size(384, 124);
			this.filter_sessions_box.TabIndex = 46;
			this.filter_sessions_box.SelectedValueChanged += new System.EventHandler(this.filter_sessions_box_SelectedValueChanged);
			// 
			// session_label
			// 
			this.session_label.Location = new System.Drawing.Point(610, 182);
			this.session_label.Name = "session_label";
			this.session_label.Size = new System.Drawing.Size(384, 28);
			this.session_label.TabIndex = 47;
			this.session_label.Text = "Session Details";
			// 
			// listview_session
			// 
			this.listview_session.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
			this.listview_session.FullRowSelect = true;
			this.listview_session.HideSelection = false;
			this.listview_session.Location = new System.Drawing.Point(610, 212);
			this.listview_session.MultiSelect = false;
			this.listview_session.Name = "listview_session";
			this.listview_session.Size = new System.Drawing.Size(384, 150);
			this.listview_session.TabIndex = 48;
			this.listview_session.UseCompatibleStateImageBehavior = false;
			this.listview_session.View = System.Windows.Forms.View.Details;
			this.listview_session.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listview_session_ColumnClick);
			this.listview_session.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listview_session_ItemDrag);
			this.listview_session.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listview_session_ItemSelectionChanged);
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "File name";
			this.columnHeader12.Width = 200;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "Start";
			this.columnHeader13.Width = 110;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "Play time";
			this.columnHeader14.Width = 60;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(610, 370);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(45, 13);
			this.label11.TabIndex = 49;
			this.label11.Text = "Combos:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(700, 370);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 13);
			this.label2.TabIndex = 50;
			this.label2.Text = "Minimum uses:";
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// min_uses_of_combo_box
			// 
			this.min_uses_of_combo_box.Location = new System.Drawing.Point(780, 367);
			this.min_uses_of_combo_box.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.min_uses_of_combo_box.Name = "min_uses_of_combo_box";
			this.min_uses_of_combo_box.Size = new System.Drawing.Size(60, 20);
			this.min_uses_of_combo_box.TabIndex = 51;
			this.min_uses_of_combo_box.ValueChanged += new System.EventHandler(this.min_uses_of_combo_box_ValueChanged);
			// 
			// listview_combos
			// 
			this.listview_combos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18});
			this.listview_combos.FullRowSelect = true;
			this.listview_combos.HideSelection = false;
			this.listview_combos.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
			this.listview_combos.Location = new System.Drawing.Point(610, 392);
			this.listview_combos.MultiSelect = false;
			this.listview_combos.Name = "listview_combos";
			this.listview_combos.Size = new System.Drawing.Size(384, 140);
			this.listview_combos.TabIndex = 52;
			this.listview_combos.UseCompatibleStateImageBehavior = false;
			this.listview_combos.View = System.Windows.Forms.View.Details;
			this.listview_combos.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listview_combos_ColumnClick);
			this.listview_combos.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listview_combos_ItemDrag);
			this.listview_combos.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listview_combos_ItemSelectionChanged);
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "Song A";
			this.columnHeader16.Width = 160;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "Song B";
			this.columnHeader17.Width = 160;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "Uses";
			this.columnHeader18.Width = 50;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(610, 540);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(37, 13);
			this.label20.TabIndex = 53;
			this.label20.Text = "Intros:";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(804, 540);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(42, 13);
			this.label21.TabIndex = 54;
			this.label21.Text = "Outros:";
			// 
			// listview_intros
			// 
			this.listview_intros.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22});
			this.listview_intros.FullRowSelect = true;
			this.listview_intros.HideSelection = false;
			this.listview_intros.Location = new System.Drawing.Point(610, 556);
			this.listview_intros.MultiSelect = false;
			this.listview_intros.Name = "listview_intros";
			this.listview_intros.Size = new System.Drawing.Size(188, 108);
			this.listview_intros.TabIndex = 55;
			this.listview_intros.UseCompatibleStateImageBehavior = false;
			this.listview_intros.View = System.Windows.Forms.View.Details;
			this.listview_intros.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listview_intros_ColumnClick);
			this.listview_intros.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listview_intros_ItemSelectionChanged);
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "File name";
			this.columnHeader21.Width = 130;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "Count";
			this.columnHeader22.Width = 40;
			// 
			// listview_outros
			// 
			this.listview_outros.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader19,
            this.columnHeader20});
			this.listview_outros.FullRowSelect = true;
			this.listview_outros.HideSelection = false;
			this.listview_outros.Location = new System.Drawing.Point(804, 556);
			this.listview_outros.MultiSelect = false;
			this.listview_outros.Name = "listview_outros";
			this.listview_outros.Size = new System.Drawing.Size(190, 108);
			this.listview_outros.TabIndex = 56;
			this.listview_outros.UseCompatibleStateImageBehavior = false;
			this.listview_outros.View = System.Windows.Forms.View.Details;
			this.listview_outros.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listview_outros_ColumnClick);
			this.listview_outros.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listview_outros_ItemSelectionChanged);
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "File name";
			this.columnHeader19.Width = 130;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "Count";
			this.columnHeader20.Width = 40;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button8);
			this.groupBox1.Controls.Add(this.calc_combos_box);
			this.groupBox1.Controls.Add(this.read_database_box);
			this.groupBox1.Controls.Add(this.read_history_box);
			this.groupBox1.Controls.Add(this.button11);
			this.groupBox1.Controls.Add(this.vdj_home_directory_text_box);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(490, 110);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = "VirtualDJ";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Home folder:";
			// 
			// vdj_home_directory_text_box
			// 
			this.vdj_home_directory_text_box.Location = new System.Drawing.Point(80, 21);
			this.vdj_home_directory_text_box.Name = "vdj_home_directory_text_box";
			this.vdj_home_directory_text_box.Size = new System.Drawing.Size(310, 20);
			this.vdj_home_directory_text_box.TabIndex = 1;
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(396, 19);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(85, 23);
			this.button11.TabIndex = 2;
			this.button11.Text = "Browse...";
			this.button11.UseVisualStyleBackColor = true;
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// read_history_box
			// 
			this.read_history_box.AutoSize = true;
			this.read_history_box.Location = new System.Drawing.Point(8, 50);
			this.read_history_box.Name = "read_history_box";
			this.read_history_box.Size = new System.Drawing.Size(86, 17);
			this.read_history_box.TabIndex = 3;
			this.read_history_box.Text = "Read history";
			this.read_history_box.UseVisualStyleBackColor = true;
			this.read_history_box.CheckedChanged += new System.EventHandler(this.read_history_box_CheckedChanged);
			// 
			// read_database_box
			// 
			this.read_database_box.AutoSize = true;
			this.read_database_box.Location = new System.Drawing.Point(130, 50);
			this.read_database_box.Name = "read_database_box";
			this.read_database_box.Size = new System.Drawing.Size(97, 17);
			this.read_database_box.TabIndex = 4;
			this.read_database_box.Text = "Read database";
			this.read_database_box.UseVisualStyleBackColor = true;
			this.read_database_box.CheckedChanged += new System.EventHandler(this.read_database_box_CheckedChanged);
			// 
			// calc_combos_box
			// 
			this.calc_combos_box.AutoSize = true;
			this.calc_combos_box.Location = new System.Drawing.Point(260, 50);
			this.calc_combos_box.Name = "calc_combos_box";
			this.calc_combos_box.Size = new System.Drawing.Size(108, 17);
			this.calc_combos_box.TabIndex = 5;
			this.calc_combos_box.Text = "Calculate combos";
			this.calc_combos_box.UseVisualStyleBackColor = true;
			this.calc_combos_box.CheckedChanged += new System.EventHandler(this.calc_combos_box_CheckedChanged);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(8, 76);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(100, 23);
			this.button8.TabIndex = 6;
			this.button8.Text = "Reload";
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.drives_check_list_box);
			this.groupBox2.Controls.Add(this.check_drives_box);
			this.groupBox2.Controls.Add(this.button9);
			this.groupBox2.Controls.Add(this.button10);
			this.groupBox2.Controls.Add(this.scan_library_for_mp3s_box);
			this.groupBox2.Controls.Add(this.button14);
			this.groupBox2.Controls.Add(this.button15);
			this.groupBox2.Controls.Add(this.listview_library_directories);
			this.groupBox2.Location = new System.Drawing.Point(6, 122);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(490, 300);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.Text = "Library";
			// 
			// listview_library_directories
			// 
			this.listview_library_directories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23});
			this.listview_library_directories.FullRowSelect = true;
			this.listview_library_directories.HideSelection = false;
			this.listview_library_directories.Location = new System.Drawing.Point(8, 20);
			this.listview_library_directories.MultiSelect = false;
			this.listview_library_directories.Name = "listview_library_directories";
			this.listview_library_directories.Size = new System.Drawing.Size(380, 120);
			this.listview_library_directories.TabIndex = 0;
			this.listview_library_directories.UseCompatibleStateImageBehavior = false;
			this.listview_library_directories.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "Folder";
			this.columnHeader23.Width = 360;
			// 
			// button15
			// 
			this.button15.Location = new System.Drawing.Point(396, 20);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(85, 23);
			this.button15.TabIndex = 1;
			this.button15.Text = "Add folder";
			this.button15.UseVisualStyleBackColor = true;
			this.button15.Click += new System.EventHandler(this.button15_Click);
			// 
			// button14
			// 
			this.button14.Location = new System.Drawing.Point(396, 48);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(85, 23);
			this.button14.TabIndex = 2;
			this.button14.Text = "Remove folder";
			this.button14.UseVisualStyleBackColor = true;
			this.button14.Click += new System.EventHandler(this.button14_Click);
			// 
			// scan_library_for_mp3s_box
			// 
			this.scan_library_for_mp3s_box.AutoSize = true;
			this.scan_library_for_mp3s_box.Location = new System.Drawing.Point(8, 146);
			this.scan_library_for_mp3s_box.Name = "scan_library_for_mp3s_box";
			this.scan_library_for_mp3s_box.Size = new System.Drawing.Size(161, 17);
			this.scan_library_for_mp3s_box.TabIndex = 3;
			this.scan_library_for_mp3s_box.Text = "Scan the folders at start";
			this.scan_library_for_mp3s_box.UseVisualStyleBackColor = true;
			this.scan_library_for_mp3s_box.CheckedChanged += new System.EventHandler(this.scan_library_for_mp3s_box_CheckedChanged);
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(396, 142);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(85, 23);
			this.button10.TabIndex = 4;
			this.button10.Text = "Rescan";
			this.button10.UseVisualStyleBackColor = true;
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(396, 170);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(85, 23);
			this.button9.TabIndex = 5;
			this.button9.Text = "Stop scan";
			this.button9.UseVisualStyleBackColor = true;
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// check_drives_box
			// 
			this.check_drives_box.AutoSize = true;
			this.check_drives_box.Location = new System.Drawing.Point(8, 170);
			this.check_drives_box.Name = "check_drives_box";
			this.check_drives_box.Size = new System.Drawing.Size(87, 17);
			this.check_drives_box.TabIndex = 6;
			this.check_drives_box.Text = "Check drives";
			this.check_drives_box.UseVisualStyleBackColor = true;
			this.check_drives_box.CheckedChanged += new System.EventHandler(this.check_drives_box_CheckedChanged);
			// 
			// drives_check_list_box
			// 
			this.drives_check_list_box.FormattingEnabled = true;
			this.drives_check_list_box.Location = new System.Drawing.Point(8, 192);
			this.drives_check_list_box.Name = "drives_check_list_box";
			this.drives_check_list_box.Size = new System.Drawing.Size(380, 94);
			this.drives_check_list_box.TabIndex = 7;
			this.drives_check_list_box.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.drives_check_list_box_ItemCheck);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.library_info_box);
			this.groupBox4.Location = new System.Drawing.Point(6, 428);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(490, 236);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.Text = "Library info";
			// 
			// library_info_box
			// 
			this.library_info_box.FormattingEnabled = true;
			this.library_info_box.Location = new System.Drawing.Point(8, 20);
			this.library_info_box.Name = "library_info_box";
			this.library_info_box.Size = new System.Drawing.Size(474, 208);
			this.library_info_box.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.entries_num_box);
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.dragbox_opacity_box);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.pos_y_box);
			this.groupBox3.Controls.Add(this.label24);
			this.groupBox3.Controls.Add(this.pos_x_box);
			this.groupBox3.Controls.Add(this.label23);
			this.groupBox3.Controls.Add(this.dragbox_height_box);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.dragbox_width_box);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.auto_remove_selection_after_drag_box);
			this.groupBox3.Controls.Add(this.auto_hide_dragbox_box);
			this.groupBox3.Controls.Add(this.full_sized_song_listing_box);
			this.groupBox3.Controls.Add(this.lock_dragbox_position_box);
			this.groupBox3.Controls.Add(this.show_bookmarks_in_dragbox_box);
			this.groupBox3.Controls.Add(this.show_drag_form_box);
			this.groupBox3.Location = new System.Drawing.Point(502, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(490, 172);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.Text = "Drag box";
			// 
			// show_drag_form_box
			// 
			this.show_drag_form_box.AutoSize = true;
			this.show_drag_form_box.Location = new System.Drawing.Point(8, 20);
			this.show_drag_form_box.Name = "show_drag_form_box";
			this.show_drag_form_box.Size = new System.Drawing.Size(99, 17);
			this.show_drag_form_box.TabIndex = 0;
			this.show_drag_form_box.Text = "Show drag box";
			this.show_drag_form_box.UseVisualStyleBackColor = true;
			this.show_drag_form_box.CheckedChanged += new System.EventHandler(this.show_drag_form_box_CheckedChanged);
			// 
			// show_bookmarks_in_dragbox_box
			// 
			this.show_bookmarks_in_dragbox_box.AutoSize = true;
			this.show_bookmarks_in_dragbox_box.Location = new System.Drawing.Point(8, 44);
			this.show_bookmarks_in_dragbox_box.Name = "show_bookmarks_in_dragbox_box";
			this.show_bookmarks_in_dragbox_box.Size = new System.Drawing.Size(110, 17);
			this.show_bookmarks_in_dragbox_box.TabIndex = 1;
			this.show_bookmarks_in_dragbox_box.Text = "List the bookmarks";
			this.show_bookmarks_in_dragbox_box.UseVisualStyleBackColor = true;
			this.show_bookmarks_in_dragbox_box.CheckedChanged += new System.EventHandler(this.show_bookmarks_in_dragbox_box_CheckedChanged);
			// 
			// lock_dragbox_position_box
			// 
			this.lock_dragbox_position_box.AutoSize = true;
			this.lock_dragbox_position_box.Location = new System.Drawing.Point(8, 68);
			this.lock_dragbox_position_box.Name = "lock_dragbox_position_box";
			this.lock_dragbox_position_box.Size = new System.Drawing.Size(92, 17);
			this.lock_dragbox_position_box.TabIndex = 2;
			this.lock_dragbox_position_box.Text = "Lock position";
			this.lock_dragbox_position_box.UseVisualStyleBackColor = true;
			this.lock_dragbox_position_box.CheckedChanged += new System.EventHandler(this.lock_dragbox_position_box_CheckedChanged);
			// 
			// full_sized_song_listing_box
			// 
			this.full_sized_song_listing_box.AutoSize = true;
			this.full_sized_song_listing_box.Location = new System.Drawing.Point(8, 92);
			this.full_sized_song_listing_box.Name = "full_sized_song_listing_box";
			this.full_sized_song_listing_box.Size = new System.Drawing.Size(113, 17);
			this.full_sized_song_listing_box.TabIndex = 3;
			this.full_sized_song_listing_box.Text = "Full-size listing";
			this.full_sized_song_listing_box.UseVisualStyleBackColor = true;
			this.full_sized_song_listing_box.CheckedChanged += new System.EventHandler(this.full_sized_song_listing_box_CheckedChanged);
			// 
			// auto_hide_dragbox_box
			// 
			this.auto_hide_dragbox_box.AutoSize = true;
			this.auto_hide_dragbox_box.Location = new System.Drawing.Point(8, 116);
			this.auto_hide_dragbox_box.Name = "auto_hide_dragbox_box";
			this.auto_hide_dragbox_box.Size = new System.Drawing.Size(71, 17);
			this.auto_hide_dragbox_box.TabIndex = 4;
			this.auto_hide_dragbox_box.Text = "Auto hide";
			this.auto_hide_dragbox_box.UseVisualStyleBackColor = true;
			this.auto_hide_dragbox_box.CheckedChanged += new System.EventHandler(this.auto_hide_dragbox_box_CheckedChanged);
			// 
			// auto_remove_selection_after_drag_box
			// 
			this.auto_remove_selection_after_drag_box.AutoSize = true;
			this.auto_remove_selection_after_drag_box.Location = new System.Drawing.Point(8, 140);
			this.auto_remove_selection_after_drag_box.Name = "auto_remove_selection_after_drag_box";
			this.auto_remove_selection_after_drag_box.Size = new System.Drawing.Size(140, 17);
			this.auto_remove_selection_after_drag_box.TabIndex = 5;
			this.auto_remove_selection_after_drag_box.Text = "Auto remove after drag";
			this.auto_remove_selection_after_drag_box.UseVisualStyleBackColor = true;
			this.auto_remove_selection_after_drag_box.CheckedChanged += new System.EventHandler(this.auto_remove_selection_after_drag_box_CheckedChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(240, 22);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(38, 13);
			this.label14.TabIndex = 6;
			this.label14.Text = "Width:";
			// 
			// dragbox_width_box
			// 
			this.dragbox_width_box.Location = new System.Drawing.Point(320, 20);
			this.dragbox_width_box.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.dragbox_width_box.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dragbox_width_box.Name = "dragbox_width_box";
			this.dragbox_width_box.Size = new System.Drawing.Size(80, 20);
			this.dragbox_width_box.TabIndex = 7;
			this.dragbox_width_box.Value = new decimal(new int[] {
            149,
            0,
            0,
            0});
			this.dragbox_width_box.ValueChanged += new System.EventHandler(this.dragbox_width_box_ValueChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(240, 46);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(41, 13);
			this.label15.TabIndex = 8;
			this.label15.Text = "Height:";
			// 
			// dragbox_height_box
			// 
			this.dragbox_height_box.Location = new System.Drawing.Point(320, 44);
			this.dragbox_height_box.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.dragbox_height_box.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dragbox_height_box.Name = "dragbox_height_box";
			this.dragbox_height_box.Size = new System.Drawing.Size(80, 20);
			this.dragbox_height_box.TabIndex = 9;
			this.dragbox_height_box.Value = new decimal(new int[] {
            57,
            0,
            0,
            0});
			this.dragbox_height_box.ValueChanged += new System.EventHandler(this.dragbox_height_box_ValueChanged);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(240, 70);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(57, 13);
			this.label23.TabIndex = 10;
			this.label23.Text = "Position X:";
			// 
			// pos_x_box
			// 
			this.pos_x_box.Location = new System.Drawing.Point(320, 68);
			this.pos_x_box.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.pos_x_box.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
			this.pos_x_box.Name = "pos_x_box";
			this.pos_x_box.Size = new System.Drawing.Size(80, 20);
			this.pos_x_box.TabIndex = 11;
			this.pos_x_box.ValueChanged += new System.EventHandler(this.pos_x_box_ValueChanged);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(240, 94);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(57, 13);
			this.label24.TabIndex = 12;
			this.label24.Text = "Position Y:";
			// 
			// pos_y_box
			// 
			this.pos_y_box.Location = new System.Drawing.Point(320, 92);
			this.pos_y_box.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.pos_y_box.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
			this.pos_y_box.Name = "pos_y_box";
			this.pos_y_box.Size = new System.Drawing.Size(80, 20);
			this.pos_y_box.TabIndex = 13;
			this.pos_y_box.ValueChanged += new System.EventHandler(this.pos_y_box_ValueChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(240, 118);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(58, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "Opacity %:";
			// 
			// dragbox_opacity_box
			// 
			this.dragbox_opacity_box.Location = new System.Drawing.Point(320, 116);
			this.dragbox_opacity_box.Name = "dragbox_opacity_box";
			this.dragbox_opacity_box.Size = new System.Drawing.Size(80, 20);
			this.dragbox_opacity_box.TabIndex = 15;
			this.dragbox_opacity_box.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.dragbox_opacity_box.ValueChanged += new System.EventHandler(this.dragbox_opacity_box_ValueChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(240, 142);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(42, 13);
			this.label18.TabIndex = 16;
			this.label18.Text = "Entries:";
			// 
			// entries_num_box
			// 
			this.entries_num_box.Location = new System.Drawing.Point(320, 140);
			this.entries_num_box.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.entries_num_box.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.entries_num_box.Name = "entries_num_box";
			this.entries_num_box.Size = new System.Drawing.Size(80, 20);
			this.entries_num_box.TabIndex = 17;
			this.entries_num_box.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.entries_num_box.ValueChanged += new System.EventHandler(this.entries_num_box_ValueChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.button24);
			this.groupBox5.Controls.Add(this.persistent_locations_store_mp3s_existance_check_box);
			this.groupBox5.Controls.Add(this.persistent_locations_store_active_box);
			this.groupBox5.Location = new System.Drawing.Point(502, 184);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(490, 100);
			this.groupBox5.TabIndex = 4;
			this.groupBox5.Text = "Locations store";
			// 
			// persistent_locations_store_active_box
			// 
			this.persistent_locations_store_active_box.AutoSize = true;
			this.persistent_locations_store_active_box.Location = new System.Drawing.Point(8, 20);
			this.persistent_locations_store_active_box.Name = "persistent_locations_store_active_box";
			this.persistent_locations_store_active_box.Size = new System.Drawing.Size(250, 17);
			this.persistent_locations_store_active_box.TabIndex = 0;
			this.persistent_locations_store_active_box.Text = "Save found locations on close, load them at start";
			this.persistent_locations_store_active_box.UseVisualStyleBackColor = true;
			this.persistent_locations_store_active_box.CheckedChanged += new System.EventHandler(this.persistent_locations_store_active_box_CheckedChanged);
			// 
			// persistent_locations_store_mp3s_existance_check_box
			// 
			this.persistent_locations_store_mp3s_existance_check_box.AutoSize = true;
			this.persistent_locations_store_mp3s_existance_check_box.Location = new System.Drawing.Point(8, 44);
			this.persistent_locations_store_mp3s_existance_check_box.Name = "persistent_locations_store_mp3s_existance_check_box";
			this.persistent_locations_store_mp3s_existance_check_box.Size = new System.Drawing.Size(250, 17);
			this.persistent_locations_store_mp3s_existance_check_box.TabIndex = 1;
			this.persistent_locations_store_mp3s_existance_check_box.Text = "Check that the stored files exist";
			this.persistent_locations_store_mp3s_existance_check_box.UseVisualStyleBackColor = true;
			this.persistent_locations_store_mp3s_existance_check_box.CheckedChanged += new System.EventHandler(this.persistent_locations_store_mp3s_existance_check_box_CheckedChanged);
			// 
			// button24
			// 
			this.button24.Location = new System.Drawing.Point(8, 68);
			this.button24.Name = "button24";
			this.button24.Size = new System.Drawing.Size(200, 23);
			this.button24.TabIndex = 2;
			this.button24.Text = "Load the store and delete it";
			this.button24.UseVisualStyleBackColor = true;
			this.button24.Click += new System.EventHandler(this.button24_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.show_systray_icon_box);
			this.groupBox6.Location = new System.Drawing.Point(502, 290);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(490, 48);
			this.groupBox6.TabIndex = 5;
			this.groupBox6.Text = "Tray";
			// 
			// show_systray_icon_box
			// 
			this.show_systray_icon_box.AutoSize = true;
			this.show_systray_icon_box.Location = new System.Drawing.Point(8, 20);
			this.show_systray_icon_box.Name = "show_systray_icon_box";
			this.show_systray_icon_box.Size = new System.Drawing.Size(99, 17);
			this.show_systray_icon_box.TabIndex = 0;
			this.show_systray_icon_box.Text = "Show tray icon";
			this.show_systray_icon_box.UseVisualStyleBackColor = true;
			this.show_systray_icon_box.CheckedChanged += new System.EventHandler(this.show_systray_icon_box_CheckedChanged);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(6, 9);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(35, 13);
			this.label22.TabIndex = 0;
			this.label22.Text = "Chart:";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
            "Session weekday / Session length",
            "Song Playback Time of day / Song Num",
            "Song Playback StartTime / Song Bpm",
            "Song First Playback Date / Song Bpm",
            "Song Bpm / Song Count",
            "Session date / Session length"});
			this.comboBox1.Location = new System.Drawing.Point(48, 6);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(350, 21);
			this.comboBox1.TabIndex = 1;
			// 
			// button16
			// 
			this.button16.Location = new System.Drawing.Point(404, 4);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(75, 23);
			this.button16.TabIndex = 2;
			this.button16.Text = "Show";
			this.button16.UseVisualStyleBackColor = true;
			this.button16.Click += new System.EventHandler(this.button16_Click);
			// 
			// chart_box
			// 
			this.chart_box.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.chart_box.BackColor = System.Drawing.Color.Black;
			this.chart_box.Location = new System.Drawing.Point(6, 34);
			this.chart_box.Name = "chart_box";
			this.chart_box.Size = new System.Drawing.Size(988, 630);
			this.chart_box.TabIndex = 3;
			this.chart_box.TabStop = false;
			this.chart_box.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart_box_MouseClick);
			this.chart_box.SizeChanged += new System.EventHandler(this.chart_box_SizeChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.linkLabel1);
			this.groupBox7.Controls.Add(this.button23);
			this.groupBox7.Controls.Add(this.submit_status_label);
			this.groupBox7.Controls.Add(this.button13);
			this.groupBox7.Controls.Add(this.groupBox8);
			this.groupBox7.Controls.Add(this.message_box);
			this.groupBox7.Controls.Add(this.label25);
			this.groupBox7.Controls.Add(this.topic_box);
			this.groupBox7.Controls.Add(this.label29);
			this.groupBox7.Controls.Add(this.email_box);
			this.groupBox7.Controls.Add(this.label16);
			this.groupBox7.Location = new System.Drawing.Point(6, 6);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(490, 400);
			this.groupBox7.TabIndex = 0;
			this.groupBox7.Text = "Feedback";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 24);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(38, 13);
			this.label16.TabIndex = 0;
			this.label16.Text = "E-mail:";
			// 
			// email_box
			// 
			this.email_box.Location = new System.Drawing.Point(80, 21);
			this.email_box.Name = "email_box";
			this.email_box.Size = new System.Drawing.Size(400, 20);
			this.email_box.TabIndex = 1;
			this.email_box.TextChanged += new System.EventHandler(this.email_box_TextChanged);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(8, 50);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(37, 13);
			this.label29.TabIndex = 2;
			this.label29.Text = "Topic:";
			// 
			// topic_box
			// 
			this.topic_box.Location = new System.Drawing.Point(80, 47);
			this.topic_box.Name = "topic_box";
			this.topic_box.Size = new System.Drawing.Size(400, 20);
			this.topic_box.TabIndex = 3;
			this.topic_box.TextChanged += new System.EventHandler(this.topic_box_TextChanged);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(8, 76);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(53, 13);
			this.label25.Text = "Message:";
			// 
			// message_box
			// 
			this.message_box.Location = new System.Drawing.Point(80, 74);
			this.message_box.Name = "message_box";
			this.message_box.Size = new System.Drawing.Size(400, 200);
			this.message_box.TabIndex = 4;
			this.message_box.TextChanged += new System.EventHandler(this.message_box_TextChanged);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.submit_type_testimonial_box);
			this.groupBox8.Controls.Add(this.submit_type_suggestion_box);
			this.groupBox8.Controls.Add(this.submit_type_bug_report_box);
			this.groupBox8.Controls.Add(this.submission_type_other_box);
			this.groupBox8.Location = new System.Drawing.Point(8, 280);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(472, 48);
			this.groupBox8.TabIndex = 5;
			this.groupBox8.Text = "Type";
			// 
			// submission_type_other_box
			// 
			this.submission_type_other_box.AutoSize = true;
			this.submission_type_other_box.Location = new System.Drawing.Point(8, 20);
			this.submission_type_other_box.Name = "submission_type_other_box";
			this.submission_type_other_box.Size = new System.Drawing.Size(51, 17);
			this.submission_type_other_box.TabIndex = 0;
			this.submission_type_other_box.Text = "Other";
			this.submission_type_other_box.UseVisualStyleBackColor = true;
			this.submission_type_other_box.CheckedChanged += new System.EventHandler(this.submission_type_other_box_CheckedChanged);
			// 
			// submit_type_bug_report_box
			// 
			this.submit_type_bug_report_box.AutoSize = true;
			this.submit_type_bug_report_box.Location = new System.Drawing.Point(100, 20);
			this.submit_type_bug_report_box.Name = "submit_type_bug_report_box";
			this.submit_type_bug_report_box.Size = new System.Drawing.Size(76, 17);
			this.submit_type_bug_report_box.TabIndex = 1;
			this.submit_type_bug_report_box.Text = "Bug report";
			this.submit_type_bug_report_box.UseVisualStyleBackColor = true;
			this.submit_type_bug_report_box.CheckedChanged += new System.EventHandler(this.submit_type_bug_report_box_CheckedChanged);
			// 
			// submit_type_suggestion_box
			// 
			this.submit_type_suggestion_box.AutoSize = true;
			this.submit_type_suggestion_box.Location = new System.Drawing.Point(220, 20);
			this.submit_type_suggestion_box.Name = "submit_type_suggestion_box";
			this.submit_type_suggestion_box.Size = new System.Drawing.Size(75, 17);
			this.submit_type_suggestion_box.TabIndex = 2;
			this.submit_type_suggestion_box.Text = "Suggestion";
			this.submit_type_suggestion_box.UseVisualStyleBackColor = true;
			this.submit_type_suggestion_box.CheckedChanged += new System.EventHandler(this.submit_type_suggestion_box_CheckedChanged);
			// 
			// submit_type_testimonial_box
			// 
			this.submit_type_testimonial_box.AutoSize = true;
			this.submit_type_testimonial_box.Location = new System.Drawing.Point(340, 20);
			this.submit_type_testimonial_box.Name = "submit_type_testimonial_box";
			this.submit_type_testimonial_box.Size = new System.Drawing.Size(80, 17);
			this.submit_type_testimonial_box.TabIndex = 3;
			this.submit_type_testimonial_box.Text = "Testimonial";
			this.submit_type_testimonial_box.UseVisualStyleBackColor = true;
			this.submit_type_testimonial_box.CheckedChanged += new System.EventHandler(this.submit_type_testimonial_box_CheckedChanged);
			// 
			// button13
			// 
			this.button13.Location = new System.Drawing.Point(8, 336);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(90, 23);
			this.button13.TabIndex = 6;
			this.button13.Text = "Submit";
			this.button13.UseVisualStyleBackColor = true;
			this.button13.Click += new System.EventHandler(this.button13_Click);
			// 
			// submit_status_label
			// 
			this.submit_status_label.AutoSize = true;
			this.submit_status_label.Location = new System.Drawing.Point(104, 341);
			this.submit_status_label.Name = "submit_status_label";
			this.submit_status_label.Size = new System.Drawing.Size(80, 13);
			this.submit_status_label.TabIndex = 7;
			this.submit_status_label.Text = "Status: unknown";
			// 
			// button23
			// 
			this.button23.Location = new System.Drawing.Point(8, 366);
			this.button23.Name = "button23";
			this.button23.Size = new System.Drawing.Size(90, 23);
			this.button23.TabIndex = 8;
			this.button23.Text = "Website";
			this.button23.UseVisualStyleBackColor = true;
			this.button23.Click += new System.EventHandler(this.button23_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(104, 371);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(78, 13);
			this.linkLabel1.TabIndex = 9;
			this.linkLabel1.Text = "euros4click.de";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.online_storage_status_label);
			this.groupBox9.Controls.Add(this.button17);
			this.groupBox9.Controls.Add(this.groupBox15);
			this.groupBox9.Controls.Add(this.upload_password_box);
			this.groupBox9.Controls.Add(this.label27);
			this.groupBox9.Controls.Add(this.upload_username_box);
			this.groupBox9.Controls.Add(this.label17);
			this.groupBox9.Location = new System.Drawing.Point(502, 6);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(490, 164);
			this.groupBox9.TabIndex = 1;
			this.groupBox9.Text = "Online storage";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(61, 13);
			this.label17.TabIndex = 0;
			this.label17.Text = "User name:";
			// 
			// upload_username_box
			// 
			this.upload_username_box.Location = new System.Drawing.Point(80, 21);
			this.upload_username_box.Name = "upload_username_box";
			this.upload_username_box.Size = new System.Drawing.Size(200, 20);
			this.upload_username_box.TabIndex = 1;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(8, 50);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(56, 13);
			this.label27.TabIndex = 2;
			this.label27.Text = "Password:";
			// 
			// upload_password_box
			// 
			this.upload_password_box.Location = new System.Drawing.Point(80, 47);
			this.upload_password_box.Name = "upload_password_box";
			this.upload_password_box.Size = new System.Drawing.Size(200, 20);
			this.upload_password_box.TabIndex = 3;
			this.upload_password_box.UseSystemPasswordChar = true;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.upload_type_both_box);
			this.groupBox15.Controls.Add(this.upload_type_database_box);
			this.groupBox15.Controls.Add(this.upload_type_history_box);
			this.groupBox15.Location = new System.Drawing.Point(8, 74);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(472, 48);
			this.groupBox15.TabIndex = 4;
			this.groupBox15.Text = "Upload";
			// 
			// upload_type_history_box
			// 
			this.upload_type_history_box.AutoSize = true;
			this.upload_type_history_box.Checked = true;
			this.upload_type_history_box.Location = new System.Drawing.Point(8, 20);
			this.upload_type_history_box.Name = "upload_type_history_box";
			this.upload_type_history_box.Size = new System.Drawing.Size(57, 17);
			this.upload_type_history_box.TabIndex = 0;
			this.upload_type_history_box.Text = "History";
			this.upload_type_history_box.UseVisualStyleBackColor = true;
			// 
			// upload_type_database_box
			// 
			this.upload_type_database_box.AutoSize = true;
			this.upload_type_database_box.Location = new System.Drawing.Point(120, 20);
			this.upload_type_database_box.Name = "upload_type_database_box";
			this.upload_type_database_box.Size = new System.Drawing.Size(71, 17);
			this.upload_type_database_box.TabIndex = 1;
			this.upload_type_database_box.Text = "Database";
			this.upload_type_database_box.UseVisualStyleBackColor = true;
			// 
			// upload_type_both_box
			// 
			this.upload_type_both_box.AutoSize = true;
			this.upload_type_both_box.Location = new System.Drawing.Point(240, 20);
			this.upload_type_both_box.Name = "upload_type_both_box";
			this.upload_type_both_box.Size = new System.Drawing.Size(47, 17);
			this.upload_type_both_box.TabIndex = 2;
			this.upload_type_both_box.Text = "Both";
			this.upload_type_both_box.UseVisualStyleBackColor = true;
			// 
			// button17
			// 
			this.button17.Location = new System.Drawing.Point(8, 130);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(90, 23);
			this.button17.TabIndex = 5;
			this.button17.Text = "Upload";
			this.button17.UseVisualStyleBackColor = true;
			this.button17.Click += new System.EventHandler(this.button17_Click);
			// 
			// online_storage_status_label
			// 
			this.online_storage_status_label.AutoSize = true;
			this.online_storage_status_label.Location = new System.Drawing.Point(104, 135);
			this.online_storage_status_label.Name = "online_storage_status_label";
			this.online_storage_status_label.Size = new System.Drawing.Size(80, 13);
			this.online_storage_status_label.TabIndex = 6;
			this.online_storage_status_label.Text = "Status: unknown";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.button21);
			this.groupBox10.Controls.Add(this.button19);
			this.groupBox10.Controls.Add(this.groupBox13);
			this.groupBox10.Controls.Add(this.download_username_box);
			this.groupBox10.Controls.Add(this.download_username_label);
			this.groupBox10.Controls.Add(this.download_source_specific_box);
			this.groupBox10.Controls.Add(this.download_source_global_box);
			this.groupBox10.Controls.Add(this.label26);
			this.groupBox10.Enabled = false;
			this.groupBox10.Location = new System.Drawing.Point(502, 176);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(490, 164);
			this.groupBox10.TabIndex = 2;
			this.groupBox10.Text = "Download";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(8, 24);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(44, 13);
			this.label26.TabIndex = 0;
			this.label26.Text = "Source:";
			// 
			// download_source_global_box
			// 
			this.download_source_global_box.AutoSize = true;
			this.download_source_global_box.Location = new System.Drawing.Point(80, 22);
			this.download_source_global_box.Name = "download_source_global_box";
			this.download_source_global_box.Size = new System.Drawing.Size(66, 17);
			this.download_source_global_box.TabIndex = 1;
			this.download_source_global_box.Text = "All users";
			this.download_source_global_box.UseVisualStyleBackColor = true;
			this.download_source_global_box.CheckedChanged += new System.EventHandler(this.download_source_global_box_CheckedChanged);
			// 
			// download_source_specific_box
			// 
			this.download_source_specific_box.AutoSize = true;
			this.download_source_specific_box.Location = new System.Drawing.Point(180, 22);
			this.download_source_specific_box.Name = "download_source_specific_box";
			this.download_source_specific_box.Size = new System.Drawing.Size(70, 17);
			this.download_source_specific_box.TabIndex = 2;
			this.download_source_specific_box.Text = "One user";
			this.download_source_specific_box.UseVisualStyleBackColor = true;
			this.download_source_specific_box.CheckedChanged += new System.EventHandler(this.download_source_specific_box_CheckedChanged);
			// 
			// download_username_label
			// 
			this.download_username_label.AutoSize = true;
			this.download_username_label.Location = new System.Drawing.Point(8, 50);
			this.download_username_label.Name = "download_username_label";
			this.download_username_label.Size = new System.Drawing.Size(61, 13);
			this.download_username_label.TabIndex = 3;
			this.download_username_label.Text = "User name:";
			// 
			// download_username_box
			// 
			this.download_username_box.Location = new System.Drawing.Point(80, 47);
			this.download_username_box.Name = "download_username_box";
			this.download_username_box.Size = new System.Drawing.Size(200, 20);
			this.download_username_box.TabIndex = 4;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.download_type_both_box);
			this.groupBox13.Controls.Add(this.download_type_database_box);
			this.groupBox13.Controls.Add(this.download_type_history_box);
			this.groupBox13.Location = new System.Drawing.Point(8, 74);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(472, 48);
			this.groupBox13.TabIndex = 5;
			this.groupBox13.Text = "Download";
			// 
			// download_type_history_box
			// 
			this.download_type_history_box.AutoSize = true;
			this.download_type_history_box.Location = new System.Drawing.Point(8, 20);
			this.download_type_history_box.Name = "download_type_history_box";
			this.download_type_history_box.Size = new System.Drawing.Size(57, 17);
			this.download_type_history_box.TabIndex = 0;
			this.download_type_history_box.Text = "History";
			this.download_type_history_box.UseVisualStyleBackColor = true;
			// 
			// download_type_database_box
			// 
			this.download_type_database_box.AutoSize = true;
			this.download_type_database_box.Location = new System.Drawing.Point(120, 20);
			this.download_type_database_box.Name = "download_type_database_box";
			this.download_type_database_box.Size = new System.Drawing.Size(71, 17);
			this.download_type_database_box.TabIndex = 1;
			this.download_type_database_box.Text = "Database";
			this.download_type_database_box.UseVisualStyleBackColor = true;
			// 
			// download_type_both_box
			// 
			this.download_type_both_box.AutoSize = true;
			this.download_type_both_box.Location = new System.Drawing.Point(240, 20);
			this.download_type_both_box.Name = "download_type_both_box";
			this.download_type_both_box.Size = new System.Drawing.Size(47, 17);
			this.download_type_both_box.TabIndex = 2;
			this.download_type_both_box.Text = "Both";
			this.download_type_both_box.UseVisualStyleBackColor = true;
			// 
			// button19
			// 
			this.button19.Location = new System.Drawing.Point(8, 130);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(90, 23);
			this.button19.TabIndex = 6;
			this.button19.Text = "Download";
			this.button19.UseVisualStyleBackColor = true;
			this.button19.Click += new System.EventHandler(this.button19_Click);
			// 
			// button21
			// 
			this.button21.Location = new System.Drawing.Point(104, 130);
			this.button21.Name = "button21";
			this.button21.Size = new System.Drawing.Size(90, 23);
			this.button21.TabIndex = 7;
			this.button21.Text = "Refresh";
			this.button21.UseVisualStyleBackColor = true;
			this.button21.Click += new System.EventHandler(this.button21_Click);
			// 
			// status_strip
			// 
			this.status_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status_progress,
            this.status_label});
			this.status_strip.Location = new System.Drawing.Point(0, 698);
			this.status_strip.Name = "status_strip";
			this.status_strip.Size = new System.Drawing.Size(1008, 22);
			this.status_strip.TabIndex = 1;
			// 
			// status_progress
			// 
			this.status_progress.Name = "status_progress";
			this.status_progress.Size = new System.Drawing.Size(200, 16);
			// 
			// status_label
			// 
			this.status_label.Name = "status_label";
			this.status_label.Size = new System.Drawing.Size(39, 17);
			this.status_label.Text = "Ready";
			// 
			// notify_icon
			// 
			this.notify_icon.Icon = ((System.Drawing.Icon)(resources.GetObject("notify_icon.Icon")));
			this.notify_icon.Text = "VelbeVel";
			this.notify_icon.Click += new System.EventHandler(this.notify_icon_Click);
			this.notify_icon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notify_icon_MouseClick);
			// 
			// MainForm
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 720);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.status_strip);
			this.Name = "MainForm";
			this.Text = "VelbeVel";
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.status_strip.ResumeLayout(false);
			this.status_strip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lower_bpm_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upper_bpm_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.results_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combo_points_iterations_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filter_minimum_combo_points_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.min_uses_of_combo_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dragbox_width_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dragbox_height_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pos_x_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pos_y_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dragbox_opacity_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.entries_num_box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart_box)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public MainForm.ListViewNonFlicker listview_results;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox search_box;
		public System.Windows.Forms.CheckBox filter_unplayed_box;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.NumericUpDown upper_bpm_box;
		public System.Windows.Forms.NumericUpDown lower_bpm_box;
		public System.Windows.Forms.CheckBox filter_bpm_box;
		public System.Windows.Forms.CheckedListBox filter_sessions_box;
		public System.Windows.Forms.CheckBox filter_not_located_box;
		public System.Windows.Forms.CheckBox filter_sessions_activate_box;
		private System.Windows.Forms.SplitContainer splitContainer2;
		public System.Windows.Forms.Label session_label;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.CheckBox filter_located_box;
		public System.Windows.Forms.CheckBox limit_results_box;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.NumericUpDown results_box;
		private System.Windows.Forms.SplitContainer splitContainer4;
		public System.Windows.Forms.StatusStrip status_strip;
		public System.Windows.Forms.ToolStripProgressBar status_progress;
		public System.Windows.Forms.ToolStripStatusLabel status_label;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button3;
		public System.Windows.Forms.ListView listview_outs;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.ListView listview_ins;
		public System.Windows.Forms.ListView listview_session;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		public System.Windows.Forms.ListView listview_bookmarks;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.CheckBox auto_remove_box;
		public System.Windows.Forms.CheckBox filter_not_in_bookmarks_box;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button7;
		public System.Windows.Forms.CheckBox filter_not_a_combo_of_selected_song_box;
		public System.Windows.Forms.CheckBox calc_combo_points_box;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		public System.Windows.Forms.ListView listview_combos;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.CheckBox show_bookmarks_in_dragbox_box;
		public System.Windows.Forms.CheckBox show_drag_form_box;
		public System.Windows.Forms.ListBox library_info_box;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.CheckBox lock_dragbox_position_box;
		private System.Windows.Forms.NumericUpDown dragbox_width_box;
		private System.Windows.Forms.NumericUpDown dragbox_height_box;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button10;
		public System.Windows.Forms.CheckBox calc_combos_box;
		public System.Windows.Forms.CheckBox read_history_box;
		public System.Windows.Forms.CheckBox read_database_box;
		public System.Windows.Forms.TextBox vdj_home_directory_text_box;
		private System.Windows.Forms.Button button11;
		public System.Windows.Forms.CheckBox scan_library_for_mp3s_box;
		public System.Windows.Forms.CheckBox checkBox2;
		public System.Windows.Forms.CheckBox check_drives_box;
		private System.Windows.Forms.Button button14;
		private System.Windows.Forms.Button button15;
		public System.Windows.Forms.ListView listview_library_directories;
		private System.Windows.Forms.SplitContainer splitContainer7;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.NumericUpDown entries_num_box;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.CheckBox auto_hide_dragbox_box;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		public System.Windows.Forms.ListView listview_outros;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		public System.Windows.Forms.ListView listview_intros;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.Windows.Forms.ColumnHeader columnHeader22;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.CheckBox full_sized_song_listing_box;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.NumericUpDown pos_y_box;
		private System.Windows.Forms.NumericUpDown pos_x_box;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.FolderBrowserDialog folder_browser_dialog;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox auto_remove_selection_after_drag_box;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox show_systray_icon_box;
		public System.Windows.Forms.NotifyIcon notify_icon;
		public System.Windows.Forms.CheckedListBox drives_check_list_box;
		private System.Windows.Forms.ColumnHeader columnHeader23;
		private System.Windows.Forms.NumericUpDown dragbox_opacity_box;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.TextBox song_filename_textbox;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.SplitContainer splitContainer5;
		private System.Windows.Forms.SplitContainer splitContainer6;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.NumericUpDown min_uses_of_combo_box;
		private System.Windows.Forms.SplitContainer splitContainer9;
		private System.Windows.Forms.Button button12;
		public System.Windows.Forms.TextBox path_goal_box;
		public System.Windows.Forms.TextBox path_start_box;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.CheckBox filter_calc_path_box;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.RadioButton submission_type_other_box;
		private System.Windows.Forms.RadioButton submit_type_testimonial_box;
		private System.Windows.Forms.RadioButton submit_type_bug_report_box;
		private System.Windows.Forms.RadioButton submit_type_suggestion_box;
		private System.Windows.Forms.TextBox email_box;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.RichTextBox message_box;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.RadioButton download_source_specific_box;
		private System.Windows.Forms.RadioButton download_source_global_box;
		private System.Windows.Forms.Button button20;
		private System.Windows.Forms.Button button19;
		private System.Windows.Forms.TextBox upload_username_box;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button button18;
		private System.Windows.Forms.Button button17;
		public System.Windows.Forms.CheckBox immediate_mode_box;
		private System.Windows.Forms.Button button22;
		private System.Windows.Forms.Button button21;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox download_username_box;
		private System.Windows.Forms.Label download_username_label;
		public System.Windows.Forms.CheckBox use_filters_on_calc_box;
		private System.Windows.Forms.Button button23;
		private System.Windows.Forms.Label online_storage_status_label;
		private System.Windows.Forms.Label submit_status_label;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.CheckBox checkBox4;
		public System.Windows.Forms.CheckBox persistent_locations_store_mp3s_existance_check_box;
		public System.Windows.Forms.CheckBox persistent_locations_store_active_box;
		public System.Windows.Forms.CheckBox update_session_selection_box;
		private System.Windows.Forms.Button button24;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.RadioButton download_type_both_box;
		private System.Windows.Forms.RadioButton download_type_database_box;
		private System.Windows.Forms.RadioButton download_type_history_box;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.RadioButton upload_type_both_box;
		private System.Windows.Forms.RadioButton upload_type_history_box;
		private System.Windows.Forms.RadioButton upload_type_database_box;
		private System.Windows.Forms.TextBox topic_box;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox upload_password_box;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Button button16;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.PictureBox chart_box;
		private System.Windows.Forms.Label label25;
		public System.Windows.Forms.NumericUpDown filter_minimum_combo_points_box;
		public System.Windows.Forms.CheckBox filter_with_less_combo_points_box;
		public System.Windows.Forms.NumericUpDown combo_points_iterations_box;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.RichTextBox richTextBox1;

		private Buddy buddy;
		private System.Threading.Thread loading_thread;
		private bool loading;
		private System.Threading.Thread scanning_thread;
		private bool scanning;
		private System.Threading.Thread updating_results_thread;
		private bool updating_results;
		private System.Threading.Thread updating_song_details_thread;
		private bool updating_song_details;
		private System.Threading.Thread updating_session_view_thread;
		private bool updating_session_view;
		private MainForm.Configuration config;
		private Buddy.Song auto_removed_song;
		private bool dropped_to_bin;
		private bool dragbox_was_hidden;
		private System.Net.WebClient submit_check_wc;
		private bool already_submitted;
		private bool submitting;
		private System.Net.WebClient submit_wc;
		private System.Net.WebClient online_storage_check_wc;
		private bool uploading;
		private System.Net.WebClient upload_wc;
	}
}

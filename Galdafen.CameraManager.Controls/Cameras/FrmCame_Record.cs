/*
 * Edits a camera recording schedule in a dialog. Setting RecordEntity loads the entity through
 * Came_Record and copies its fields into the pickers, checkboxes and numeric boxes. The OK handler
 * reads the controls back, checks the path and the duration, saves the entity and the per-device
 * alert flag, then closes with DialogResult.OK. The constructor sets default times and disables
 * the repeat and weekday controls until their checkboxes are ticked. The two checkbox handlers
 * share endAt, which stays enabled while either box is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Blue.Windows.Controls;

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// Summary description for FrmCame_Record.
	/// </summary>
	public class FrmCame_Record : Blue.Windows.Controls.XPFormBase
	{
		private PinkieControls.ButtonXP tbnCancel;
		private PinkieControls.ButtonXP tbnOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private PinkieControls.ButtonXP btnBrowse;
		private System.Windows.Forms.NumericUpDown intRepeatBy;
		private System.Windows.Forms.RadioButton rbnWeek;
		private System.Windows.Forms.RadioButton rbnDay;
		private System.Windows.Forms.RadioButton rbnHour;
		private System.Windows.Forms.DateTimePicker endAt;
		private System.Windows.Forms.CheckBox cbxSun;
		private System.Windows.Forms.CheckBox cbxWen;
		private System.Windows.Forms.CheckBox cbxThu;
		private System.Windows.Forms.CheckBox cbxFri;
		private System.Windows.Forms.CheckBox cbxSat;
		private System.Windows.Forms.CheckBox cbxTue;
		private System.Windows.Forms.CheckBox cbxMon;
		private System.Windows.Forms.CheckBox cbxRepeatByWeekDay;
		private mdobler.XPCommonControls.XPTextBox tbPath;
		private System.Windows.Forms.DateTimePicker startDate;
		private System.Windows.Forms.DateTimePicker endTime;
		private System.Windows.Forms.DateTimePicker endDate;
		private System.Windows.Forms.DateTimePicker startTime;
		private System.Windows.Forms.NumericUpDown intFrameRate;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox cbxEnalbleRepeat;
		private System.Windows.Forms.CheckBox cbxNewAlert;
		/// <summary>
		/// Null until RecordEntity is set with a non-null value; while it is null, OK only runs the
		/// path check and then returns.
		/// </summary>
		private Came_RecordEntity _RecordEntity = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmCame_Record()
		{
			InitializeComponent();

			// Defaults are start now and end one hour later; the RecordEntity setter replaces them
			// only for an entity whose Id is above -1.
			this.startDate.Value = this.startTime.Value = DateTime.Now;
			this.endDate.Value = this.endTime.Value = DateTime.Now.AddHours(1);
			this.endAt.Value = DateTime.Now.AddDays(3);

			// Matches the unchecked Enable Repeat and Repeat By Weekday boxes; their click
			// handlers turn these controls back on.
			this.EnableWeekday(false);
			this.EnableRepeat(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbnCancel = new PinkieControls.ButtonXP();
			this.tbnOK = new PinkieControls.ButtonXP();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnBrowse = new PinkieControls.ButtonXP();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.intRepeatBy = new System.Windows.Forms.NumericUpDown();
			this.rbnWeek = new System.Windows.Forms.RadioButton();
			this.rbnDay = new System.Windows.Forms.RadioButton();
			this.rbnHour = new System.Windows.Forms.RadioButton();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.cbxEnalbleRepeat = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbxSun = new System.Windows.Forms.CheckBox();
			this.cbxWen = new System.Windows.Forms.CheckBox();
			this.cbxThu = new System.Windows.Forms.CheckBox();
			this.cbxFri = new System.Windows.Forms.CheckBox();
			this.cbxSat = new System.Windows.Forms.CheckBox();
			this.cbxTue = new System.Windows.Forms.CheckBox();
			this.cbxMon = new System.Windows.Forms.CheckBox();
			this.cbxRepeatByWeekDay = new System.Windows.Forms.CheckBox();
			this.endAt = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.tbPath = new mdobler.XPCommonControls.XPTextBox();
			this.startDate = new System.Windows.Forms.DateTimePicker();
			this.endTime = new System.Windows.Forms.DateTimePicker();
			this.endDate = new System.Windows.Forms.DateTimePicker();
			this.startTime = new System.Windows.Forms.DateTimePicker();
			this.intFrameRate = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.cbxNewAlert = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.intRepeatBy.BeginInit();
			this.groupBox2.SuspendLayout();
			this.intFrameRate.BeginInit();
			this.SuspendLayout();
			// 
			// tbnCancel
			// 
			this.tbnCancel.BackColor = System.Drawing.Color.FromArgb(0,192,192,192);
			this.tbnCancel.DefaultScheme = true;
			this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tbnCancel.Hint = "";
			this.tbnCancel.Location = new System.Drawing.Point(232, 456);
			this.tbnCancel.Name = "tbnCancel";
			this.tbnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnCancel.Size = new System.Drawing.Size(80, 24);
			this.tbnCancel.TabIndex = 43;
			this.tbnCancel.Text = "Cancel";
			this.tbnCancel.Click += new EventHandler(this.tbnCancel_Click);
			this.tbnOK.BackColor = System.Drawing.Color.FromArgb(0,192,192,192);
			this.tbnOK.DefaultScheme = true;
			this.tbnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.tbnOK.Hint = "";
			this.tbnOK.Location = new System.Drawing.Point(88, 456);
			this.tbnOK.Name = "tbnOK";
			this.tbnOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.tbnOK.Size = new System.Drawing.Size(80, 24);
			this.tbnOK.TabIndex = 42;
			this.tbnOK.Text = "OK";
			this.tbnOK.Click += new EventHandler(this.tbnOK_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 70);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 23);
			this.label1.TabIndex = 45;
			this.label1.Text = "Save To";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 102);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 23);
			this.label2.TabIndex = 46;
			this.label2.Text = "Time From";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 134);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 23);
			this.label3.TabIndex = 47;
			this.label3.Text = "Time To";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnBrowse
			// 
			this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(0,192,192,192);
			this.btnBrowse.DefaultScheme = true;
			this.btnBrowse.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnBrowse.Hint = "";
			this.btnBrowse.Location = new System.Drawing.Point(288, 70);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnBrowse.Size = new System.Drawing.Size(80, 24);
			this.btnBrowse.TabIndex = 48;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 160);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 23);
			this.label4.TabIndex = 49;
			this.label4.Text = "Frame Rate";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.intRepeatBy);
			this.groupBox1.Controls.Add(this.rbnWeek);
			this.groupBox1.Controls.Add(this.rbnDay);
			this.groupBox1.Controls.Add(this.rbnHour);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.cbxEnalbleRepeat);
			this.groupBox1.Location = new System.Drawing.Point(8, 200);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 112);
			this.groupBox1.TabIndex = 50;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Schedule Repeat";
			// 
			// intRepeatBy
			// 
			this.intRepeatBy.Location = new System.Drawing.Point(104, 56);
			this.intRepeatBy.Name = "intRepeatBy";
			this.intRepeatBy.Size = new System.Drawing.Size(72, 21);
			this.intRepeatBy.TabIndex = 55;
			this.intRepeatBy.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			// 
			// rbnWeek
			// 
			this.rbnWeek.Location = new System.Drawing.Point(264, 88);
			this.rbnWeek.Name = "rbnWeek";
			this.rbnWeek.Size = new System.Drawing.Size(56, 16);
			this.rbnWeek.TabIndex = 54;
			this.rbnWeek.Tag = "3";
			this.rbnWeek.Text = "Week";
			// 
			// rbnDay
			// 
			this.rbnDay.Location = new System.Drawing.Point(184, 88);
			this.rbnDay.Name = "rbnDay";
			this.rbnDay.Size = new System.Drawing.Size(56, 16);
			this.rbnDay.TabIndex = 53;
			this.rbnDay.Tag = "2";
			this.rbnDay.Text = "Days";
			// 
			// rbnHour
			// 
			this.rbnHour.Checked = true;
			this.rbnHour.Location = new System.Drawing.Point(104, 88);
			this.rbnHour.Name = "rbnHour";
			this.rbnHour.Size = new System.Drawing.Size(56, 16);
			this.rbnHour.TabIndex = 52;
			this.rbnHour.TabStop = true;
			this.rbnHour.Tag = "1";
			this.rbnHour.Text = "Hours";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 88);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 51;
			this.label8.Text = "Unit";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 23);
			this.label7.TabIndex = 50;
			this.label7.Text = "Repeat By";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxEnalbleRepeat
			// 
			this.cbxEnalbleRepeat.Location = new System.Drawing.Point(16, 16);
			this.cbxEnalbleRepeat.Name = "cbxEnalbleRepeat";
			this.cbxEnalbleRepeat.TabIndex = 59;
			this.cbxEnalbleRepeat.Text = "Enable Repeat";
			this.cbxEnalbleRepeat.Click += new EventHandler(this.cbxEnalbleRepeat_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbxSun);
			this.groupBox2.Controls.Add(this.cbxWen);
			this.groupBox2.Controls.Add(this.cbxThu);
			this.groupBox2.Controls.Add(this.cbxFri);
			this.groupBox2.Controls.Add(this.cbxSat);
			this.groupBox2.Controls.Add(this.cbxTue);
			this.groupBox2.Controls.Add(this.cbxMon);
			this.groupBox2.Controls.Add(this.cbxRepeatByWeekDay);
			this.groupBox2.Location = new System.Drawing.Point(8, 328);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 80);
			this.groupBox2.TabIndex = 51;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Repeat By Weekday";
			// 
			// cbxSun
			// 
			this.cbxSun.Location = new System.Drawing.Point(296, 48);
			this.cbxSun.Name = "cbxSun";
			this.cbxSun.Size = new System.Drawing.Size(48, 24);
			this.cbxSun.TabIndex = 55;
			this.cbxSun.Text = "Sun";
			// 
			// cbxWen
			// 
			this.cbxWen.Location = new System.Drawing.Point(104, 48);
			this.cbxWen.Name = "cbxWen";
			this.cbxWen.Size = new System.Drawing.Size(48, 24);
			this.cbxWen.TabIndex = 54;
			this.cbxWen.Text = "Wen";
			// 
			// cbxThu
			// 
			this.cbxThu.Location = new System.Drawing.Point(152, 48);
			this.cbxThu.Name = "cbxThu";
			this.cbxThu.Size = new System.Drawing.Size(48, 24);
			this.cbxThu.TabIndex = 53;
			this.cbxThu.Text = "Thu";
			// 
			// cbxFri
			// 
			this.cbxFri.Location = new System.Drawing.Point(200, 48);
			this.cbxFri.Name = "cbxFri";
			this.cbxFri.Size = new System.Drawing.Size(48, 24);
			this.cbxFri.TabIndex = 52;
			this.cbxFri.Text = "Fri";
			// 
			// cbxSat
			// 
			this.cbxSat.Location = new System.Drawing.Point(248, 48);
			this.cbxSat.Name = "cbxSat";
			this.cbxSat.Size = new System.Drawing.Size(48, 24);
			this.cbxSat.TabIndex = 51;
			this.cbxSat.Text = "Sat";
			// 
			// cbxTue
			// 
			this.cbxTue.Location = new System.Drawing.Point(56, 48);
			this.cbxTue.Name = "cbxTue";
			this.cbxTue.Size = new System.Drawing.Size(48, 24);
			this.cbxTue.TabIndex = 50;
			this.cbxTue.Text = "Tue";
			// 
			// cbxMon
			// 
			this.cbxMon.Location = new System.Drawing.Point(8, 48);
			this.cbxMon.Name = "cbxMon";
			this.cbxMon.Size = new System.Drawing.Size(48, 24);
			this.cbxMon.TabIndex = 49;
			this.cbxMon.Text = "Mon";
			// 
			// cbxRepeatByWeekDay
			// 
			this.cbxRepeatByWeekDay.Location = new System.Drawing.Point(8, 16);
			this.cbxRepeatByWeekDay.Name = "cbxRepeatByWeekDay";
			this.cbxRepeatByWeekDay.Size = new System.Drawing.Size(136, 24);
			this.cbxRepeatByWeekDay.TabIndex = 0;
			this.cbxRepeatByWeekDay.Text = "Repeat By Weekday";
			this.cbxRepeatByWeekDay.Click += new EventHandler(this.cbxRepeatByWeekDay_Click);
			// 
			// endAt
			// 
			this.endAt.Location = new System.Drawing.Point(192, 424);
			this.endAt.Name = "endAt";
			this.endAt.Size = new System.Drawing.Size(160, 21);
			this.endAt.TabIndex = 57;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 424);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(152, 23);
			this.label6.TabIndex = 56;
			this.label6.Text = "Schedule will end on";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbPath
			// 
			this.tbPath.BackColor = System.Drawing.Color.White;
			this.tbPath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tbPath.Location = new System.Drawing.Point(112, 70);
			this.tbPath.Name = "tbPath";
			this.tbPath.PasswortChar = '\0';
			this.tbPath.Size = new System.Drawing.Size(150, 24);
			this.tbPath.TabIndex = 52;
			this.tbPath.Text = "C:\\";
			// 
			// startDate
			// 
			this.startDate.CustomFormat = "hh:mm:ss dddd MMMM dd, yyyy";
			this.startDate.Location = new System.Drawing.Point(112, 102);
			this.startDate.Name = "startDate";
			this.startDate.Size = new System.Drawing.Size(120, 21);
			this.startDate.TabIndex = 53;
			// 
			// endTime
			// 
			this.endTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.endTime.Location = new System.Drawing.Point(240, 134);
			this.endTime.Name = "endTime";
			this.endTime.Size = new System.Drawing.Size(120, 21);
			this.endTime.TabIndex = 54;
			// 
			// endDate
			// 
			this.endDate.Location = new System.Drawing.Point(112, 134);
			this.endDate.Name = "endDate";
			this.endDate.Size = new System.Drawing.Size(120, 21);
			this.endDate.TabIndex = 55;
			// 
			// startTime
			// 
			this.startTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.startTime.Location = new System.Drawing.Point(240, 102);
			this.startTime.Name = "startTime";
			this.startTime.Size = new System.Drawing.Size(120, 21);
			this.startTime.TabIndex = 56;
			// 
			// intFrameRate
			// 
			this.intFrameRate.Location = new System.Drawing.Point(112, 160);
			this.intFrameRate.Maximum = new System.Decimal(new int[] {
																		 25,
																		 0,
																		 0,
																		 0});
			this.intFrameRate.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.intFrameRate.Name = "intFrameRate";
			this.intFrameRate.Size = new System.Drawing.Size(88, 21);
			this.intFrameRate.TabIndex = 57;
			this.intFrameRate.Value = new System.Decimal(new int[] {
																	   25,
																	   0,
																	   0,
																	   0});
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(208, 160);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(128, 23);
			this.label9.TabIndex = 58;
			this.label9.Text = "(frames per second)";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxNewAlert
			// 
			this.cbxNewAlert.Location = new System.Drawing.Point(8, 32);
			this.cbxNewAlert.Name = "cbxNewAlert";
			this.cbxNewAlert.Size = new System.Drawing.Size(224, 24);
			this.cbxNewAlert.TabIndex = 60;
			this.cbxNewAlert.Text = "Need Alert?";
			// 
			// FrmCame_Record
			// 
			this.AcceptButton = this.tbnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.tbnCancel;
			this.ClientSize = new System.Drawing.Size(392, 496);
			this.Controls.Add(this.cbxNewAlert);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.intFrameRate);
			this.Controls.Add(this.startTime);
			this.Controls.Add(this.endDate);
			this.Controls.Add(this.endTime);
			this.Controls.Add(this.startDate);
			this.Controls.Add(this.tbPath);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbnCancel);
			this.Controls.Add(this.tbnOK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.endAt);
			this.Controls.Add(this.label6);
			this.Name = "FrmCame_Record";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Camera Recorder Settings";
			this.groupBox1.ResumeLayout(false);
			this.intRepeatBy.EndInit();
			this.groupBox2.ResumeLayout(false);
			this.intFrameRate.EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void tbnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

	
		/// <summary>
		/// Null is ignored. Otherwise the setter loads the entity, keeps it, and fills the controls
		/// only when Id is above -1. An Id of -1 just gets the save path C:\ and keeps the
		/// constructor's defaults on screen.
		/// </summary>
		public Came_RecordEntity RecordEntity 
		{
			get { return this._RecordEntity;}
			set 
			{
				if(value == null) 
				{
					return;
				}

				Came_Record entity = new Came_Record(Settings.CS);
				// Load takes the entity by ref, so value may refer to a different object
				// afterwards; the field is assigned only after this call.
				entity.Load(ref value);

				this._RecordEntity = value;

				if(value.Id == -1)
				{
					value.RecordSavePath = "C:\\";
				}

				if(this._RecordEntity.Id > -1)
				{
					// The alert flag is read by DeviceId rather than per record, matching
					// SetIsAlert in OK.
					cbxNewAlert.Checked = entity.GetIsAlert(value.DeviceId);

					this.tbPath.Text = value.RecordSavePath;

					this.startDate.Value = value.SchduleDate;
					this.startTime.Value = value.SchduleTime;
					// Both end pickers get the start (the date of SchduleDate at the time of
					// SchduleTime, as OK computes it) plus RecordLength seconds; a RecordLength of
					// 3600 puts the end one hour after the start.
					this.endDate.Value = this.endTime.Value = value.SchduleDate.Date.Add(value.SchduleTime.TimeOfDay).AddSeconds(value.RecordLength);
					this.endAt.Value = value.Endat;

					// NumericUpDown.Value throws ArgumentOutOfRangeException outside
					// Minimum..Maximum; intFrameRate allows 1 to 25 and intRepeatBy has the
					// default 0 to 100.
					this.intFrameRate.Value = value.FPS;
					this.intRepeatBy.Value	= value.RepeatLength;
					
					// OK saves RepeatLength 0 when repeat is unchecked, so a positive value is
					// what marks repeat as enabled here.
					if(value.RepeatLength > 0)
					{
						this.EnableRepeat(true);
						this.cbxEnalbleRepeat.Checked = true;
					}

					// For RepeatType None or any other value, rbnHour stays checked from the
					// designer.
					switch(value.RepeatType)
					{
						case ERepeatType.Day	:
							this.rbnDay.Checked = true;
							break;
						case ERepeatType.Hour	:
							this.rbnHour.Checked = true;
							break;
						case ERepeatType.Week	:
							this.rbnWeek.Checked = true;
							break;
					}

					// The format is the comma-separated list that OK writes, with 1 as Mon through
					// 7 as Sun; "1,3,7" ticks Mon, Wen and Sun. Entries that fail to parse are
					// dropped by the empty catch, and numbers outside 1..7 match no case.
					if(value.RepeatByWeekDay.Trim().Length > 0)
					{
						this.cbxRepeatByWeekDay.Checked = true;
						this.EnableWeekday(true);

						string[] wds = value.RepeatByWeekDay.Split(",".ToCharArray());
						foreach(string wd in wds)
						{
							try
							{
								int d = int.Parse(wd.Trim());
								switch(d)
								{
									case 1:
										this.cbxMon.Checked = true;
										break;
									case 2:
										this.cbxTue.Checked = true;
										break;
									case 3:
										this.cbxWen.Checked = true;
										break;
									case 4:
										this.cbxThu.Checked = true;
										break;
									case 5:
										this.cbxFri.Checked = true;
										break;
									case 6:
										this.cbxSat.Checked = true;
										break;
									case 7:
										this.cbxSun.Checked = true;
										break;
								}
							}
							catch
							{
							}
						}
					}
				}
			}
		}

		private void tbnOK_Click(object sender, EventArgs e)
		{
			// The path check runs before the null-entity check, so the message can appear even
			// when no entity is set.
			if(this.tbPath.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please input correct path!");
				return;
			}
			else if(this._RecordEntity == null) 
			{
				return;
			}

			this.Cursor = Cursors.WaitCursor;

			// These fields are written before the duration check, so a rejected duration still
			// leaves the path and start values changed on the entity.
			this._RecordEntity.RecordSavePath = this.tbPath.Text.Trim();
			this._RecordEntity.SchduleDate = this.startDate.Value;
			this._RecordEntity.SchduleTime = this.startTime.Value;

			// MaxSize is fixed at 50 on every save.
			this._RecordEntity.MaxSize = 50;
			this._RecordEntity.RepeatLength	= 0;

			// The date part of one picker is joined with the time part of its partner, and
			// milliseconds are dropped; the end is built the same way.
			DateTime dt = new DateTime(_RecordEntity.SchduleDate.Year,_RecordEntity.SchduleDate.Month,_RecordEntity.SchduleDate.Day,_RecordEntity.SchduleTime.Hour,_RecordEntity.SchduleTime.Minute,_RecordEntity.SchduleTime.Second);			
			DateTime dt2 = new DateTime(this.endDate.Value.Year,this.endDate.Value.Month,this.endDate.Value.Day,this.endTime.Value.Hour,this.endTime.Value.Minute,this.endTime.Value.Second);			
			
			// A tick is 100 ns, so dividing by 10,000,000 gives whole seconds; 10:00:00 to
			// 11:30:00 is 54,000,000,000 ticks, which gives 5400.
			_RecordEntity.RecordLength = (int)((dt2.Ticks - dt.Ticks) / 10000000L);

			// A zero or negative length means the end is not after the start; the cursor is reset
			// here because this exit skips the one at the end.
			if(_RecordEntity.RecordLength <= 0)
			{
				MessageBox.Show("The endDate must > the startDate!");
				this.Cursor = Cursors.Default;
				return;
			}

			this._RecordEntity.FPS = (int)intFrameRate.Value;
			// The repeat fields are cleared first, so an unchecked repeat box saves 0, None and an
			// empty weekday string, which the setter reads as no repeat.
			this._RecordEntity.RepeatLength	= 0;
			this._RecordEntity.RepeatType = ERepeatType.None;
			_RecordEntity.RepeatByWeekDay = "";
			if(this.cbxEnalbleRepeat.Checked)
			{
				_RecordEntity.RepeatLength	= (int)this.intRepeatBy.Value;

				if(this.rbnHour.Checked)
				{
					_RecordEntity.RepeatType = ERepeatType.Hour;
				}
				else if(this.rbnDay.Checked)
				{
					_RecordEntity.RepeatType = ERepeatType.Day;
				}
				else if(this.rbnWeek.Checked)
				{
					_RecordEntity.RepeatType = ERepeatType.Week;
				}

				// Weekdays are saved only when Enable Repeat is also checked. Each ticked day puts
				// its number 1..7 in its own slot, and the other slots stay 0.
				if(this.cbxRepeatByWeekDay.Checked)
				{
					int[] tempWeekDay = {0, 0, 0, 0, 0, 0, 0};

					if(this.cbxMon.Checked){tempWeekDay[0] = 1;}
					if(this.cbxTue.Checked){tempWeekDay[1] = 2;}
					if(this.cbxWen.Checked){tempWeekDay[2] = 3;}
					if(this.cbxThu.Checked){tempWeekDay[3] = 4;}
					if(this.cbxFri.Checked){tempWeekDay[4] = 5;}
					if(this.cbxSat.Checked){tempWeekDay[5] = 6;}
					if(this.cbxSun.Checked){tempWeekDay[6] = 7;}

					// Counts the ticked days so that temp has one slot for each.
					int count = 0;
					for(int i=0; i<tempWeekDay.Length; i++)
					{
						if(tempWeekDay[i] > 0)
						{
							count ++;
						}
					}

					string[] temp = new string[count];
					for(int i=0; i<temp.Length; i++)
					{
						temp[i] = "";
					}

					// Each nonzero day fills the first empty slot, so the list stays in Mon..Sun
					// order; Mon, Thu and Sun give {1,0,0,4,0,0,7}, then temp {"1","4","7"}, then
					// "1,4,7". With no day ticked the result is "".
					for(int i=0; i<tempWeekDay.Length; i++)
					{
						if(tempWeekDay[i] > 0)
						{
							for(int j=0; j<temp.Length; j++)
							{
								if(temp[j].Length == 0)
								{
									temp[j] = tempWeekDay[i].ToString();
									break;
								}
							}
						}
					}

					string s = "";
					for(int i=0; i<temp.Length; i++)
					{
						if(i != 0)
						{
							s += ",";
						}
						s += temp[i];
					}
					_RecordEntity.RepeatByWeekDay = s;
				}
			}

			_RecordEntity.Endat = this.endAt.Value;
			
			// The entity is saved first, then the alert flag is stored against its DeviceId.
			Came_Record record = new Came_Record(Settings.CS);
			record.Save(_RecordEntity);
			record.SetIsAlert(_RecordEntity.DeviceId, cbxNewAlert.Checked);

			this.Cursor = Cursors.Default;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			// tbPath changes only when the folder dialog returns OK; the dialog is disposed either
			// way.
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				this.tbPath.Text = dlg.SelectedPath;
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Covers only the repeat count and unit buttons; endAt is handled by the click handlers
		/// because two checkboxes share it.
		/// </summary>
		private void EnableRepeat(bool enable)
		{
			this.intRepeatBy.Enabled = this.rbnHour.Enabled = this.rbnDay.Enabled = this.rbnWeek.Enabled = enable;
		}

		/// <summary>
		/// endAt is disabled only when both Enable Repeat and Repeat By Weekday are unchecked.
		/// </summary>
		private void cbxEnalbleRepeat_Click(object sender, EventArgs e)
		{
			if(this.cbxEnalbleRepeat.Checked)
			{
				this.EnableRepeat(true);
				this.endAt.Enabled = true;
			}
			else
			{
				this.EnableRepeat(false);
				if(!this.cbxRepeatByWeekDay.Checked)
				{
					this.endAt.Enabled = false;
				}
			}
		}

		private void EnableWeekday(bool enable)
		{
			this.cbxMon.Enabled = this.cbxTue.Enabled = this.cbxWen.Enabled 
				= this.cbxThu.Enabled = this.cbxFri.Enabled 
				= this.cbxSat.Enabled = this.cbxSun.Enabled = enable;
		}

		/// <summary>
		/// Mirrors cbxEnalbleRepeat_Click for the weekday boxes, using the same shared rule for
		/// endAt.
		/// </summary>
		private void cbxRepeatByWeekDay_Click(object sender, EventArgs e)
		{
			if(this.cbxRepeatByWeekDay.Checked)
			{
				this.EnableWeekday(true);
				this.endAt.Enabled = true;
			}
			else
			{
				this.EnableWeekday(false);
				if(!this.cbxEnalbleRepeat.Checked)
				{
					this.endAt.Enabled = false;
				}
			}
		}
	}
}

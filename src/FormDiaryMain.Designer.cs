namespace TeltaRex
{
	partial class FormDiaryMain
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBoxBg = new System.Windows.Forms.PictureBox();
			this.labelPrevMonth = new System.Windows.Forms.Label();
			this.labelTitleYear = new System.Windows.Forms.Label();
			this.labelTitleMonth = new System.Windows.Forms.Label();
			this.labelNextMonth = new System.Windows.Forms.Label();
			this.labelSetCalendar = new System.Windows.Forms.Label();
			this.checkBoxShowLunar = new System.Windows.Forms.CheckBox();
			this.panelDiary = new System.Windows.Forms.Panel();
			this.textBoxMemo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// pictureBoxBg
			// 
			this.pictureBoxBg.BackColor = System.Drawing.Color.SteelBlue;
			this.pictureBoxBg.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxBg.Name = "pictureBoxBg";
			this.pictureBoxBg.Size = new System.Drawing.Size(630, 30);
			this.pictureBoxBg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxBg_MouseDown);
			this.pictureBoxBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxBg_MouseMove);
			// 
			// labelPrevMonth
			// 
			this.labelPrevMonth.Location = new System.Drawing.Point(10, 40);
			this.labelPrevMonth.Name = "labelPrevMonth";
			this.labelPrevMonth.Size = new System.Drawing.Size(30, 20);
			this.labelPrevMonth.Text = "◀";
			this.labelPrevMonth.Click += new System.EventHandler(this.labelPrevMonth_Click);
			// 
			// labelTitleYear
			// 
			this.labelTitleYear.Location = new System.Drawing.Point(40, 40);
			this.labelTitleYear.Name = "labelTitleYear";
			this.labelTitleYear.Size = new System.Drawing.Size(50, 20);
			// 
			// labelTitleMonth
			// 
			this.labelTitleMonth.Location = new System.Drawing.Point(90, 40);
			this.labelTitleMonth.Name = "labelTitleMonth";
			this.labelTitleMonth.Size = new System.Drawing.Size(30, 20);
			// 
			// labelNextMonth
			// 
			this.labelNextMonth.Location = new System.Drawing.Point(120, 40);
			this.labelNextMonth.Name = "labelNextMonth";
			this.labelNextMonth.Size = new System.Drawing.Size(30, 20);
			this.labelNextMonth.Text = "▶";
			this.labelNextMonth.Click += new System.EventHandler(this.labelNextMonth_Click);
			// 
			// labelSetCalendar
			// 
			this.labelSetCalendar.Location = new System.Drawing.Point(170, 40);
			this.labelSetCalendar.Name = "labelSetCalendar";
			this.labelSetCalendar.Size = new System.Drawing.Size(70, 20);
			this.labelSetCalendar.Text = "날짜 설정";
			this.labelSetCalendar.Click += new System.EventHandler(this.labelSetCalendar_Click);
			// 
			// checkBoxShowLunar
			// 
			this.checkBoxShowLunar.Checked = true;
			this.checkBoxShowLunar.Location = new System.Drawing.Point(260, 38);
			this.checkBoxShowLunar.Name = "checkBoxShowLunar";
			this.checkBoxShowLunar.Size = new System.Drawing.Size(100, 24);
			this.checkBoxShowLunar.Text = "음력 보기";
			this.checkBoxShowLunar.CheckedChanged += new System.EventHandler(this.checkBoxShowLunar_CheckedChanged);
			// 
			// panelDiary
			// 
			this.panelDiary.BackColor = System.Drawing.Color.Silver;
			this.panelDiary.Location = new System.Drawing.Point(0, 90);
			this.panelDiary.Name = "panelDiary";
			this.panelDiary.Size = new System.Drawing.Size(630, 384);
			this.panelDiary.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDiary_Paint);
			// 
			// textBoxMemo
			// 
			this.textBoxMemo.Location = new System.Drawing.Point(0, 480);
			this.textBoxMemo.Multiline = true;
			this.textBoxMemo.Name = "textBoxMemo";
			this.textBoxMemo.Size = new System.Drawing.Size(630, 60);
			// 
			// 요일 제목과 날짜 칸 (칸 j 는 j % 7 열, j / 7 행)
			// 
			for(int j = 0 ; j < 37 ; j++)
			{
				int li_x = (j % 7) * 90;
				int li_y = (j / 7) * 64;
				if(j < 7)
				{
					this.makeDayLabel(this, "", li_x, 70, 89).Text = "일월화수목금토".Substring(j, 1);
				}
				this.makeDayLabel(this.panelDiary, "dayTitle" + j, li_x + 2, li_y + 2, 26);
				this.makeDayLabel(this.panelDiary, "labelIcon2_" + j, li_x + 28, li_y + 2, 14).Text = "●";
				this.makeDayLabel(this.panelDiary, "labelLunar" + j, li_x + 44, li_y + 2, 44).ForeColor = System.Drawing.Color.Gray;
				this.makeDayLabel(this.panelDiary, "labelMemo1_" + j, li_x + 2, li_y + 18, 86);
				this.makeDayLabel(this.panelDiary, "labelMemo2_" + j, li_x + 2, li_y + 33, 86);
				this.makeDayLabel(this.panelDiary, "labelMemo3_" + j, li_x + 2, li_y + 48, 86);
				this.makeDayLabel(this.panelDiary, "dayBg" + j, li_x, li_y, 89).Height = 63;
			}
			// 
			// FormDiaryMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(630, 540);
			this.Controls.Add(this.pictureBoxBg);
			this.Controls.Add(this.labelPrevMonth);
			this.Controls.Add(this.labelTitleYear);
			this.Controls.Add(this.labelTitleMonth);
			this.Controls.Add(this.labelNextMonth);
			this.Controls.Add(this.labelSetCalendar);
			this.Controls.Add(this.checkBoxShowLunar);
			this.Controls.Add(this.panelDiary);
			this.Controls.Add(this.textBoxMemo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormDiaryMain";
			this.Text = "다이어리";
			this.Load += new System.EventHandler(this.FormDiaryMain_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 날짜 칸의 label 을 만들어 같은 이름의 필드에 넣는다. labelLunar 와 요일 제목 말고는 dayClick 에 연결한다.
		/// </summary>
		private System.Windows.Forms.Label makeDayLabel(System.Windows.Forms.Control ao_parent, string as_name, int ai_x, int ai_y, int ai_width)
		{
			System.Windows.Forms.Label lo_label = new System.Windows.Forms.Label();
			lo_label.BackColor = System.Drawing.Color.White;
			lo_label.Location = new System.Drawing.Point(ai_x, ai_y);
			lo_label.Name = as_name;
			lo_label.Size = new System.Drawing.Size(ai_width, 15);
			ao_parent.Controls.Add(lo_label);
			if(ao_parent == this.panelDiary)
			{
				this.GetType().GetField(as_name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this, lo_label);
				if(!as_name.StartsWith("labelLunar"))
				{
					lo_label.Click += new System.EventHandler(this.dayClick);
				}
			}
			return lo_label;
		}

		private System.Windows.Forms.PictureBox pictureBoxBg;
		private System.Windows.Forms.Label labelPrevMonth;
		private System.Windows.Forms.Label labelTitleYear;
		private System.Windows.Forms.Label labelTitleMonth;
		private System.Windows.Forms.Label labelNextMonth;
		private System.Windows.Forms.Label labelSetCalendar;
		private System.Windows.Forms.CheckBox checkBoxShowLunar;
		private System.Windows.Forms.Panel panelDiary;
		private System.Windows.Forms.TextBox textBoxMemo;
		private System.Data.OleDb.OleDbCommand oleDbCommand1;
		private System.Windows.Forms.Label dayBg0, dayBg1, dayBg2, dayBg3, dayBg4, dayBg5, dayBg6, dayBg7, dayBg8, dayBg9, dayBg10, dayBg11, dayBg12, dayBg13, dayBg14, dayBg15, dayBg16, dayBg17, dayBg18, dayBg19, dayBg20, dayBg21, dayBg22, dayBg23, dayBg24, dayBg25, dayBg26, dayBg27, dayBg28, dayBg29, dayBg30, dayBg31, dayBg32, dayBg33, dayBg34, dayBg35, dayBg36;
		private System.Windows.Forms.Label dayTitle0, dayTitle1, dayTitle2, dayTitle3, dayTitle4, dayTitle5, dayTitle6, dayTitle7, dayTitle8, dayTitle9, dayTitle10, dayTitle11, dayTitle12, dayTitle13, dayTitle14, dayTitle15, dayTitle16, dayTitle17, dayTitle18, dayTitle19, dayTitle20, dayTitle21, dayTitle22, dayTitle23, dayTitle24, dayTitle25, dayTitle26, dayTitle27, dayTitle28, dayTitle29, dayTitle30, dayTitle31, dayTitle32, dayTitle33, dayTitle34, dayTitle35, dayTitle36;
		private System.Windows.Forms.Label labelLunar0, labelLunar1, labelLunar2, labelLunar3, labelLunar4, labelLunar5, labelLunar6, labelLunar7, labelLunar8, labelLunar9, labelLunar10, labelLunar11, labelLunar12, labelLunar13, labelLunar14, labelLunar15, labelLunar16, labelLunar17, labelLunar18, labelLunar19, labelLunar20, labelLunar21, labelLunar22, labelLunar23, labelLunar24, labelLunar25, labelLunar26, labelLunar27, labelLunar28, labelLunar29, labelLunar30, labelLunar31, labelLunar32, labelLunar33, labelLunar34, labelLunar35, labelLunar36;
		private System.Windows.Forms.Label labelIcon2_0, labelIcon2_1, labelIcon2_2, labelIcon2_3, labelIcon2_4, labelIcon2_5, labelIcon2_6, labelIcon2_7, labelIcon2_8, labelIcon2_9, labelIcon2_10, labelIcon2_11, labelIcon2_12, labelIcon2_13, labelIcon2_14, labelIcon2_15, labelIcon2_16, labelIcon2_17, labelIcon2_18, labelIcon2_19, labelIcon2_20, labelIcon2_21, labelIcon2_22, labelIcon2_23, labelIcon2_24, labelIcon2_25, labelIcon2_26, labelIcon2_27, labelIcon2_28, labelIcon2_29, labelIcon2_30, labelIcon2_31, labelIcon2_32, labelIcon2_33, labelIcon2_34, labelIcon2_35, labelIcon2_36;
		private System.Windows.Forms.Label labelMemo1_0, labelMemo1_1, labelMemo1_2, labelMemo1_3, labelMemo1_4, labelMemo1_5, labelMemo1_6, labelMemo1_7, labelMemo1_8, labelMemo1_9, labelMemo1_10, labelMemo1_11, labelMemo1_12, labelMemo1_13, labelMemo1_14, labelMemo1_15, labelMemo1_16, labelMemo1_17, labelMemo1_18, labelMemo1_19, labelMemo1_20, labelMemo1_21, labelMemo1_22, labelMemo1_23, labelMemo1_24, labelMemo1_25, labelMemo1_26, labelMemo1_27, labelMemo1_28, labelMemo1_29, labelMemo1_30, labelMemo1_31, labelMemo1_32, labelMemo1_33, labelMemo1_34, labelMemo1_35, labelMemo1_36;
		private System.Windows.Forms.Label labelMemo2_0, labelMemo2_1, labelMemo2_2, labelMemo2_3, labelMemo2_4, labelMemo2_5, labelMemo2_6, labelMemo2_7, labelMemo2_8, labelMemo2_9, labelMemo2_10, labelMemo2_11, labelMemo2_12, labelMemo2_13, labelMemo2_14, labelMemo2_15, labelMemo2_16, labelMemo2_17, labelMemo2_18, labelMemo2_19, labelMemo2_20, labelMemo2_21, labelMemo2_22, labelMemo2_23, labelMemo2_24, labelMemo2_25, labelMemo2_26, labelMemo2_27, labelMemo2_28, labelMemo2_29, labelMemo2_30, labelMemo2_31, labelMemo2_32, labelMemo2_33, labelMemo2_34, labelMemo2_35, labelMemo2_36;
		private System.Windows.Forms.Label labelMemo3_0, labelMemo3_1, labelMemo3_2, labelMemo3_3, labelMemo3_4, labelMemo3_5, labelMemo3_6, labelMemo3_7, labelMemo3_8, labelMemo3_9, labelMemo3_10, labelMemo3_11, labelMemo3_12, labelMemo3_13, labelMemo3_14, labelMemo3_15, labelMemo3_16, labelMemo3_17, labelMemo3_18, labelMemo3_19, labelMemo3_20, labelMemo3_21, labelMemo3_22, labelMemo3_23, labelMemo3_24, labelMemo3_25, labelMemo3_26, labelMemo3_27, labelMemo3_28, labelMemo3_29, labelMemo3_30, labelMemo3_31, labelMemo3_32, labelMemo3_33, labelMemo3_34, labelMemo3_35, labelMemo3_36;
	}
}

/*
 * Shows a month calendar of diary entries with lunar dates, behind an optional password prompt.
 * Main reads the stored password from the diary database, asks for it when one is set, and only
 * then runs the form. On load the form reads a memo from a second database, gathers the 37 cell
 * labels of each of seven kinds into parallel lists and draws the current month. makeCalendar
 * redraws the grid from ii_year and ii_month, and every navigation or save path calls it again
 * after changing those fields. Lunar dates come from KoreanLunisolarCalendar in one direction and,
 * in the other, from a month-size table built from it, with both sharing the static month-length
 * array whose February entry is rewritten before each use.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace TeltaRex
{
	/// <summary>
	/// 당월 캘린더를 보여준다.
	/// </summary>
	public partial class FormDiaryMain : System.Windows.Forms.Form
	{
		/// 양력 날짜
		public struct solar_t { public int year, month, day, dayofweek; }

		/// 음력 날짜
		public struct lunar_t { public int year_lunar, month, day; }

		/// 창을 끌 때 마우스의 폼 기준 위치
		private System.Drawing.Point ipt_desktopLocation;

		/// 보여주는 연월과 선택된 날
		private int ii_year, ii_month, ii_day;

		/// 날짜 칸별 label 들
		private ArrayList ial_dayDate, ial_dayBg, ial_dayIcon, ial_dayLunar, ial_dayMemo1, ial_dayMemo2, ial_dayMemo3;

		/// 이 달 날짜별 음력 (월.일)
		private string[] is_lunarDay;

		/// 양력 달의 일수 (2월은 코드가 정한다)
		private static int[] _info_month = {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};

		/// 음력 계산
		private static System.Globalization.KoreanLunisolarCalendar _calendar = new System.Globalization.KoreanLunisolarCalendar();

		/// 음력 1841 ~ 2043 년의 달 크기 (1: 29일, 2: 30일, 뒤에 윤달이 있으면 3: 29+29, 4: 29+30, 5: 30+29, 6: 30+30)
		private static int[,] _info_array = makeLunarTable();

		/// <summary>
		/// Only builds the designer controls; the seven label lists and is_lunarDay are created in
		/// FormDiaryMain_Load, so no calendar method can run before Load.
		/// </summary>
		public FormDiaryMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Entry point: the password check runs before any window exists, and the single-threaded
		/// apartment is required by Windows Forms for the dialogs shown here.
		/// </summary>
		[STAThread]
		private static void Main() 
		{
			
			////////////////////////////////////////////////////////////////////////////////////////
			//	비밀번호 확인 관련
			////////////////////////////////////////////////////////////////////////////////////////
			OleDbConnection ioin_data = new OleDbConnection();
			// Same database file that makeCalendar reads entries from, so the password and the
			// diary live together.
			ioin_data.ConnectionString = getDiaryConnectionString();
						
			OleDbCommand ioi_command = new OleDbCommand();

			String ls_checkPassword	= "";
			String ls_sql			= "";

			/// 데이터 베이스 연결
			if(ioin_data.State == ConnectionState.Closed)
			{
				ioin_data.Open();
			}

			ls_sql = " select ";
			ls_sql += "		diaryPassword ";
			ls_sql += "	from ";
			ls_sql += "		diarySetUp ";

			ioi_command = new OleDbCommand(ls_sql, ioin_data);

			// ExecuteScalar gives null when diarySetUp has no row, and calling ToString on it
			// throws; the empty catch keeps ls_checkPassword at "" so no password is asked for. A
			// DBNull value also turns into "".
			try { ls_checkPassword = ioi_command.ExecuteScalar().ToString(); }
			catch (Exception) {}

			// A stored single space counts as no password.
			if(ls_checkPassword == " ") 
			{
				ls_checkPassword = "";
			}
			
			/// 자유하게 해제한다.
			ioi_command.Dispose();

			/// 데이터 베이스 연결 해제
			ioin_data.Close();

			// With a password set, the main form starts only if the dialog returns exactly the
			// same string.
			if(ls_checkPassword != "")
			{
				/// 패스워드 확인화면을 띄운다.
				FormCheckPassword fcp = new FormCheckPassword();
				fcp.ShowDialog();

				///패스워드 비교후 맞으면 진행하고 틀리우면 종료시킨다.
				if(ls_checkPassword != fcp.getPassword())
				{
					System.Windows.Forms.MessageBox.Show("다이어리의 암호가 틀립니다.\r\n\r\n암호를 확인해주십시오.", "확인", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					// Returning before Application.Run ends the program without ever showing the
					// calendar.
					return;
				}
			}

			////////////////////////////////////////////////////////////////////////////////////////
			//	비밀번호 확인 후 나머지 작업 진행
			////////////////////////////////////////////////////////////////////////////////////////
			Application.Run(new FormDiaryMain());
		}

		/// <summary>
		/// 다이어리 데이터 베이스 (lanrerelDiary.mdb) 연결 문자열
		/// </summary>
		internal static String getDiaryConnectionString()
		{
			String pathString = System.Windows.Forms.Application.StartupPath;
			// Points the Jet 4.0 provider at lanrerelDiary.mdb in the folder the program started
			// from, opened with Share Deny None so other connections to the file are allowed.
			return
				"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Data Source=\""
				+ pathString +
				"\\lanrerelDiary.mdb\";Mode=Share Deny None;Jet OLEDB:Engine Type=5;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;User ID=Admin;Jet OLEDB:DataBase Password=<DB_PASSWORD>; Jet OLEDB:Global Bulk Transactions=1";
		}

		/// <summary>
		/// Stores where the cursor sits relative to the form's top-left corner; for example, form
		/// at (100,100) and cursor at (150,120) stores (50,20).
		/// </summary>
		private void pictureBoxBg_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			/// 마우스를 누른 곳의 폼 기준 위치를 기억한다.
			ipt_desktopLocation = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X - this.DesktopLocation.X, System.Windows.Forms.Control.MousePosition.Y - this.DesktopLocation.Y);
		}

		private void pictureBoxBg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			/////////////////////////////////////////////////////////////////////////////
			///	해당 그림 위에서 마우스 클릭 후 드래그 하면 폼을 움직일 수 있다.
			///	폼 및 컨트롤의 사용 가능 위치는 폼 밖이므로 좌표 다르게 설정해야 함.
			/////////////////////////////////////////////////////////////////////////////
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// Keeps the stored offset under the cursor: with offset (50,20) and the cursor
				// moved to (200,180), the form goes to (150,160). Screen coordinates are used
				// because the form itself is what moves.
				this.SetDesktopLocation( System.Windows.Forms.Control.MousePosition.X-ipt_desktopLocation.X, System.Windows.Forms.Control.MousePosition.Y-ipt_desktopLocation.Y );
			}
		}

		private void panelDiary_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}
		
		/// <summary>
		/// Only an applied dialog changes the shown month; ii_day is left as it was.
		/// </summary>
		private void labelSetCalendar_Click(object sender, System.EventArgs e)
		{
			/////////////////////////////////////////////////////////////////////////////
			///	날짜 설정하는 창을 보여준다.
			/////////////////////////////////////////////////////////////////////////////
			FormSetCalendar fsc = new FormSetCalendar();
			fsc.ShowDialog();

			if(fsc.checkApply())
			{
				ii_year		= fsc.getYear();
				ii_month	= fsc.getMonth();

				labelTitleYear.Text		= ii_year.ToString();
				labelTitleMonth.Text	= ii_month.ToString();

				// Redraws the grid and rereads that month's entries for the new year and month.
				makeCalendar();
			}

			/// 대화상자를 해제한다.
			fsc.Dispose();
		}

		/// <summary>
		/// Order matters: the label lists and is_lunarDay must exist before makeCalendar, and
		/// setToday must come after it.
		/// </summary>
		private void FormDiaryMain_Load(object sender, System.EventArgs e)
		{
			////////////////////////////////////////////////////////////////////////////////////////
			//	VARIABLES
			////////////////////////////////////////////////////////////////////////////////////////
			String pathString = System.Windows.Forms.Application.StartupPath;
			OleDbConnection ioin_data = new OleDbConnection();
			// A different file from the diary database: lanrerelData.mdb in the startup folder,
			// opened without a database password.
			ioin_data.ConnectionString = 
				"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Data Source=\""
				+ pathString +
				"\\lanrerelData.mdb\";Mode=Share Deny None;Jet OLEDB:Engine Type=5;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;User ID=Admin; Jet OLEDB:Global Bulk Transactions=1";
						
			String ls_sql = "";
			
			/// 데이터 베이스 연결
			ls_sql = " select ";
			ls_sql += "		photoMemo ";
			ls_sql += "	from ";
			ls_sql += "		lanrerelSetupTable ";

			if(ioin_data.State == ConnectionState.Closed)
			{
				ioin_data.Open();
			}

			oleDbCommand1 = new OleDbCommand(ls_sql, ioin_data);
			// Takes the first column of the first row; with no row ExecuteScalar returns null and
			// ToString throws here.
			textBoxMemo.Text = oleDbCommand1.ExecuteScalar().ToString();
			oleDbCommand1.Dispose();
		
			/// 데이터 베이스 연결 헤제
			ioin_data.Close();



			/////////////////////////////////////////////////////////////////////////////
			//	캘린더 날짜 관련 lable 을 arrayList 에 담고 좀더 쉽게 조종할 수 있도록 한다.
			/////////////////////////////////////////////////////////////////////////////
			ial_dayDate = new ArrayList();
			// Each list holds one label kind per grid cell, and the same index means the same cell
			// in all seven lists. 37 cells fit the largest case, a month starting on Saturday
			// (offset 6) with 31 days: 6 + 31 = 37.
			ial_dayDate.Add(dayTitle0);
			ial_dayDate.Add(dayTitle1);
			ial_dayDate.Add(dayTitle2);
			ial_dayDate.Add(dayTitle3);
			ial_dayDate.Add(dayTitle4);
			ial_dayDate.Add(dayTitle5);
			ial_dayDate.Add(dayTitle6);
			ial_dayDate.Add(dayTitle7);
			ial_dayDate.Add(dayTitle8);
			ial_dayDate.Add(dayTitle9);
			ial_dayDate.Add(dayTitle10);
			ial_dayDate.Add(dayTitle11);
			ial_dayDate.Add(dayTitle12);
			ial_dayDate.Add(dayTitle13);
			ial_dayDate.Add(dayTitle14);
			ial_dayDate.Add(dayTitle15);
			ial_dayDate.Add(dayTitle16);
			ial_dayDate.Add(dayTitle17);
			ial_dayDate.Add(dayTitle18);
			ial_dayDate.Add(dayTitle19);
			ial_dayDate.Add(dayTitle20);
			ial_dayDate.Add(dayTitle21);
			ial_dayDate.Add(dayTitle22);
			ial_dayDate.Add(dayTitle23);
			ial_dayDate.Add(dayTitle24);
			ial_dayDate.Add(dayTitle25);
			ial_dayDate.Add(dayTitle26);
			ial_dayDate.Add(dayTitle27);
			ial_dayDate.Add(dayTitle28);
			ial_dayDate.Add(dayTitle29);
			ial_dayDate.Add(dayTitle30);
			ial_dayDate.Add(dayTitle31);
			ial_dayDate.Add(dayTitle32);
			ial_dayDate.Add(dayTitle33);
			ial_dayDate.Add(dayTitle34);
			ial_dayDate.Add(dayTitle35);
			ial_dayDate.Add(dayTitle36);
			
			ial_dayBg = new ArrayList();
			ial_dayBg.Add(dayBg0);
			ial_dayBg.Add(dayBg1);
			ial_dayBg.Add(dayBg2);
			ial_dayBg.Add(dayBg3);
			ial_dayBg.Add(dayBg4);
			ial_dayBg.Add(dayBg5);
			ial_dayBg.Add(dayBg6);
			ial_dayBg.Add(dayBg7);
			ial_dayBg.Add(dayBg8);
			ial_dayBg.Add(dayBg9);
			ial_dayBg.Add(dayBg10);
			ial_dayBg.Add(dayBg11);
			ial_dayBg.Add(dayBg12);
			ial_dayBg.Add(dayBg13);
			ial_dayBg.Add(dayBg14);
			ial_dayBg.Add(dayBg15);
			ial_dayBg.Add(dayBg16);
			ial_dayBg.Add(dayBg17);
			ial_dayBg.Add(dayBg18);
			ial_dayBg.Add(dayBg19);
			ial_dayBg.Add(dayBg20);
			ial_dayBg.Add(dayBg21);
			ial_dayBg.Add(dayBg22);
			ial_dayBg.Add(dayBg23);
			ial_dayBg.Add(dayBg24);
			ial_dayBg.Add(dayBg25);
			ial_dayBg.Add(dayBg26);
			ial_dayBg.Add(dayBg27);
			ial_dayBg.Add(dayBg28);
			ial_dayBg.Add(dayBg29);
			ial_dayBg.Add(dayBg30);
			ial_dayBg.Add(dayBg31);
			ial_dayBg.Add(dayBg32);
			ial_dayBg.Add(dayBg33);
			ial_dayBg.Add(dayBg34);
			ial_dayBg.Add(dayBg35);
			ial_dayBg.Add(dayBg36);
			
			ial_dayIcon = new ArrayList();
			ial_dayIcon.Add(labelIcon2_0);
			ial_dayIcon.Add(labelIcon2_1);
			ial_dayIcon.Add(labelIcon2_2);
			ial_dayIcon.Add(labelIcon2_3);
			ial_dayIcon.Add(labelIcon2_4);
			ial_dayIcon.Add(labelIcon2_5);
			ial_dayIcon.Add(labelIcon2_6);
			ial_dayIcon.Add(labelIcon2_7);
			ial_dayIcon.Add(labelIcon2_8);
			ial_dayIcon.Add(labelIcon2_9);
			ial_dayIcon.Add(labelIcon2_10);
			ial_dayIcon.Add(labelIcon2_11);
			ial_dayIcon.Add(labelIcon2_12);
			ial_dayIcon.Add(labelIcon2_13);
			ial_dayIcon.Add(labelIcon2_14);
			ial_dayIcon.Add(labelIcon2_15);
			ial_dayIcon.Add(labelIcon2_16);
			ial_dayIcon.Add(labelIcon2_17);
			ial_dayIcon.Add(labelIcon2_18);
			ial_dayIcon.Add(labelIcon2_19);
			ial_dayIcon.Add(labelIcon2_20);
			ial_dayIcon.Add(labelIcon2_21);
			ial_dayIcon.Add(labelIcon2_22);
			ial_dayIcon.Add(labelIcon2_23);
			ial_dayIcon.Add(labelIcon2_24);
			ial_dayIcon.Add(labelIcon2_25);
			ial_dayIcon.Add(labelIcon2_26);
			ial_dayIcon.Add(labelIcon2_27);
			ial_dayIcon.Add(labelIcon2_28);
			ial_dayIcon.Add(labelIcon2_29);
			ial_dayIcon.Add(labelIcon2_30);
			ial_dayIcon.Add(labelIcon2_31);
			ial_dayIcon.Add(labelIcon2_32);
			ial_dayIcon.Add(labelIcon2_33);
			ial_dayIcon.Add(labelIcon2_34);
			ial_dayIcon.Add(labelIcon2_35);
			ial_dayIcon.Add(labelIcon2_36);

			ial_dayLunar = new ArrayList();
			ial_dayLunar.Add(labelLunar0);
			ial_dayLunar.Add(labelLunar1);
			ial_dayLunar.Add(labelLunar2);
			ial_dayLunar.Add(labelLunar3);
			ial_dayLunar.Add(labelLunar4);
			ial_dayLunar.Add(labelLunar5);
			ial_dayLunar.Add(labelLunar6);
			ial_dayLunar.Add(labelLunar7);
			ial_dayLunar.Add(labelLunar8);
			ial_dayLunar.Add(labelLunar9);
			ial_dayLunar.Add(labelLunar10);
			ial_dayLunar.Add(labelLunar11);
			ial_dayLunar.Add(labelLunar12);
			ial_dayLunar.Add(labelLunar13);
			ial_dayLunar.Add(labelLunar14);
			ial_dayLunar.Add(labelLunar15);
			ial_dayLunar.Add(labelLunar16);
			ial_dayLunar.Add(labelLunar17);
			ial_dayLunar.Add(labelLunar18);
			ial_dayLunar.Add(labelLunar19);
			ial_dayLunar.Add(labelLunar20);
			ial_dayLunar.Add(labelLunar21);
			ial_dayLunar.Add(labelLunar22);
			ial_dayLunar.Add(labelLunar23);
			ial_dayLunar.Add(labelLunar24);
			ial_dayLunar.Add(labelLunar25);
			ial_dayLunar.Add(labelLunar26);
			ial_dayLunar.Add(labelLunar27);
			ial_dayLunar.Add(labelLunar28);
			ial_dayLunar.Add(labelLunar29);
			ial_dayLunar.Add(labelLunar30);
			ial_dayLunar.Add(labelLunar31);
			ial_dayLunar.Add(labelLunar32);
			ial_dayLunar.Add(labelLunar33);
			ial_dayLunar.Add(labelLunar34);
			ial_dayLunar.Add(labelLunar35);
			ial_dayLunar.Add(labelLunar36);

			ial_dayMemo1	= new ArrayList();
			ial_dayMemo1.Add(labelMemo1_0);
			ial_dayMemo1.Add(labelMemo1_1);
			ial_dayMemo1.Add(labelMemo1_2);
			ial_dayMemo1.Add(labelMemo1_3);
			ial_dayMemo1.Add(labelMemo1_4);
			ial_dayMemo1.Add(labelMemo1_5);
			ial_dayMemo1.Add(labelMemo1_6);
			ial_dayMemo1.Add(labelMemo1_7);
			ial_dayMemo1.Add(labelMemo1_8);
			ial_dayMemo1.Add(labelMemo1_9);
			ial_dayMemo1.Add(labelMemo1_10);
			ial_dayMemo1.Add(labelMemo1_11);
			ial_dayMemo1.Add(labelMemo1_12);
			ial_dayMemo1.Add(labelMemo1_13);
			ial_dayMemo1.Add(labelMemo1_14);
			ial_dayMemo1.Add(labelMemo1_15);
			ial_dayMemo1.Add(labelMemo1_16);
			ial_dayMemo1.Add(labelMemo1_17);
			ial_dayMemo1.Add(labelMemo1_18);
			ial_dayMemo1.Add(labelMemo1_19);
			ial_dayMemo1.Add(labelMemo1_20);
			ial_dayMemo1.Add(labelMemo1_21);
			ial_dayMemo1.Add(labelMemo1_22);
			ial_dayMemo1.Add(labelMemo1_23);
			ial_dayMemo1.Add(labelMemo1_24);
			ial_dayMemo1.Add(labelMemo1_25);
			ial_dayMemo1.Add(labelMemo1_26);
			ial_dayMemo1.Add(labelMemo1_27);
			ial_dayMemo1.Add(labelMemo1_28);
			ial_dayMemo1.Add(labelMemo1_29);
			ial_dayMemo1.Add(labelMemo1_30);
			ial_dayMemo1.Add(labelMemo1_31);
			ial_dayMemo1.Add(labelMemo1_32);
			ial_dayMemo1.Add(labelMemo1_33);
			ial_dayMemo1.Add(labelMemo1_34);
			ial_dayMemo1.Add(labelMemo1_35);
			ial_dayMemo1.Add(labelMemo1_36);

			ial_dayMemo2	= new ArrayList();
			ial_dayMemo2.Add(labelMemo2_0);
			ial_dayMemo2.Add(labelMemo2_1);
			ial_dayMemo2.Add(labelMemo2_2);
			ial_dayMemo2.Add(labelMemo2_3);
			ial_dayMemo2.Add(labelMemo2_4);
			ial_dayMemo2.Add(labelMemo2_5);
			ial_dayMemo2.Add(labelMemo2_6);
			ial_dayMemo2.Add(labelMemo2_7);
			ial_dayMemo2.Add(labelMemo2_8);
			ial_dayMemo2.Add(labelMemo2_9);
			ial_dayMemo2.Add(labelMemo2_10);
			ial_dayMemo2.Add(labelMemo2_11);
			ial_dayMemo2.Add(labelMemo2_12);
			ial_dayMemo2.Add(labelMemo2_13);
			ial_dayMemo2.Add(labelMemo2_14);
			ial_dayMemo2.Add(labelMemo2_15);
			ial_dayMemo2.Add(labelMemo2_16);
			ial_dayMemo2.Add(labelMemo2_17);
			ial_dayMemo2.Add(labelMemo2_18);
			ial_dayMemo2.Add(labelMemo2_19);
			ial_dayMemo2.Add(labelMemo2_20);
			ial_dayMemo2.Add(labelMemo2_21);
			ial_dayMemo2.Add(labelMemo2_22);
			ial_dayMemo2.Add(labelMemo2_23);
			ial_dayMemo2.Add(labelMemo2_24);
			ial_dayMemo2.Add(labelMemo2_25);
			ial_dayMemo2.Add(labelMemo2_26);
			ial_dayMemo2.Add(labelMemo2_27);
			ial_dayMemo2.Add(labelMemo2_28);
			ial_dayMemo2.Add(labelMemo2_29);
			ial_dayMemo2.Add(labelMemo2_30);
			ial_dayMemo2.Add(labelMemo2_31);
			ial_dayMemo2.Add(labelMemo2_32);
			ial_dayMemo2.Add(labelMemo2_33);
			ial_dayMemo2.Add(labelMemo2_34);
			ial_dayMemo2.Add(labelMemo2_35);
			ial_dayMemo2.Add(labelMemo2_36);

			ial_dayMemo3	= new ArrayList();
			ial_dayMemo3.Add(labelMemo3_0);
			ial_dayMemo3.Add(labelMemo3_1);
			ial_dayMemo3.Add(labelMemo3_2);
			ial_dayMemo3.Add(labelMemo3_3);
			ial_dayMemo3.Add(labelMemo3_4);
			ial_dayMemo3.Add(labelMemo3_5);
			ial_dayMemo3.Add(labelMemo3_6);
			ial_dayMemo3.Add(labelMemo3_7);
			ial_dayMemo3.Add(labelMemo3_8);
			ial_dayMemo3.Add(labelMemo3_9);
			ial_dayMemo3.Add(labelMemo3_10);
			ial_dayMemo3.Add(labelMemo3_11);
			ial_dayMemo3.Add(labelMemo3_12);
			ial_dayMemo3.Add(labelMemo3_13);
			ial_dayMemo3.Add(labelMemo3_14);
			ial_dayMemo3.Add(labelMemo3_15);
			ial_dayMemo3.Add(labelMemo3_16);
			ial_dayMemo3.Add(labelMemo3_17);
			ial_dayMemo3.Add(labelMemo3_18);
			ial_dayMemo3.Add(labelMemo3_19);
			ial_dayMemo3.Add(labelMemo3_20);
			ial_dayMemo3.Add(labelMemo3_21);
			ial_dayMemo3.Add(labelMemo3_22);
			ial_dayMemo3.Add(labelMemo3_23);
			ial_dayMemo3.Add(labelMemo3_24);
			ial_dayMemo3.Add(labelMemo3_25);
			ial_dayMemo3.Add(labelMemo3_26);
			ial_dayMemo3.Add(labelMemo3_27);
			ial_dayMemo3.Add(labelMemo3_28);
			ial_dayMemo3.Add(labelMemo3_29);
			ial_dayMemo3.Add(labelMemo3_30);
			ial_dayMemo3.Add(labelMemo3_31);
			ial_dayMemo3.Add(labelMemo3_32);
			ial_dayMemo3.Add(labelMemo3_33);
			ial_dayMemo3.Add(labelMemo3_34);
			ial_dayMemo3.Add(labelMemo3_35);
			ial_dayMemo3.Add(labelMemo3_36);

			/////////////////////////////////////////////////////////////////////////////
			//	변수 초기화
			/////////////////////////////////////////////////////////////////////////////

			/// 날짜 배열
			is_lunarDay = new string[31];
			
			/// 연월 셋팅
			///현재의 년 월
			ii_year = System.DateTime.Now.Year;
			ii_month = System.DateTime.Now.Month;
			
			labelTitleYear.Text = ii_year.ToString();
			labelTitleMonth.Text = ii_month.ToString();

			/////////////////////////////////////////////////////////////////////////////
			///	캘린더 만들기
			/////////////////////////////////////////////////////////////////////////////
			makeCalendar();

			// Runs after makeCalendar because makeCalendar resets every cell to white and would
			// erase the gold mark.
			setToday();
		}

		/// <summary>
		/// 영문 요일을 숫자로 바꾼다.
		/// </summary>
		private int getWeek(String as_str)
		{
			// Turns DayOfWeek.ToString() into a column number with Sunday as 0, the order of the
			// grid columns. DayOfWeek.ToString() gives the English enum name whatever the UI
			// culture, so -1 is returned only for other strings.
			switch(as_str)
			{
				case "Sunday": return 0; 
				case "Monday": return 1; 
				case "Tuesday": return 2;
				case "Wednesday": return 3;
				case "Thursday": return 4;
				case "Friday": return 5;
				case "Saturday": return 6;    //대소문자 구분
				default: return -1;
			}
		}

		/// <summary>
		/// 영문 요일 을 한글로 바꾼다.
		/// </summary>
		private string getWeekKor(String as_str)
		{
			// Same names as getWeek, mapped to one-letter Korean weekday names; any other string
			// gives "".
			switch(as_str)
			{
				case "Sunday": return "일";
				case "Monday": return "월";
				case "Tuesday": return "화";
				case "Wednesday": return "수";
				case "Thursday": return "목";
				case "Friday": return "금";
				case "Saturday": return "토";    
				default: return "";
			}
		}

		/// <summary>
		/// 선택된 페이지의 요일을 가져온다.
		/// </summary>
		public int getSelectedWeek()
		{
			// Needs ii_day to be a real day of the shown month: ii_day starts at 0 and is set only
			// by setToday and dayClick, and an invalid day makes the DateTime constructor throw
			// ArgumentOutOfRangeException.
			System.DateTime loi_date = new DateTime(ii_year, ii_month, ii_day);
			String ls_date = loi_date.DayOfWeek.ToString();

			switch(ls_date)
			{
				case "Sunday": return 0; 
				case "Monday": return 1; 
				case "Tuesday": return 2;
				case "Wednesday": return 3;
				case "Thursday": return 4;
				case "Friday": return 5;
				case "Saturday": return 6;    //대소문자 구분
				default: return -1;
			}
		}

		#region 캘린더 관련

		/// <summary>
		/// Uses today's day number inside whatever month ii_year and ii_month hold, which at load
		/// is the current month.
		/// </summary>
		public void setToday()
		{
			/// 오늘을 선택하고 오늘 칸을 표시한다.
			ii_day = System.DateTime.Now.Day;
			// The cell index is the weekday of the 1st plus the day minus one; a month starting on
			// Wednesday (3) puts day 15 in cell 3 + 15 - 1 = 17.
			int j = getWeek(new DateTime(ii_year, ii_month, 1).DayOfWeek.ToString()) + ii_day - 1;
			((Label)(ial_dayDate[j])).BackColor = System.Drawing.Color.Gold;
		}

		/// <summary>
		/// ii_year 년 ii_month 월의 캘린더를 그린다.
		/// </summary>
		public void makeCalendar()
		{
			/// 모든 칸을 숨긴다.
			foreach(ArrayList lal_labels in new ArrayList[] { ial_dayBg, ial_dayDate, ial_dayLunar, ial_dayIcon, ial_dayMemo1, ial_dayMemo2, ial_dayMemo3 })
			{
				// Hides all 259 labels and clears their colour, so cells outside this month stay
				// hidden and the gold today mark is removed.
				foreach(Label lo_label in lal_labels)
				{
					lo_label.Visible = false;
					lo_label.BackColor = System.Drawing.Color.White;
				}
			}

			/// 이 달의 일기를 날짜별로 가져온다.
			String[] ls_diary = new String[32];
			// Index 0 of ls_diary is never filled; days 1 to 31 index it directly. A second row
			// for the same day overwrites the first.
			OleDbConnection ioin_data = new OleDbConnection();
			ioin_data.ConnectionString = getDiaryConnectionString();
			ioin_data.Open();

			// OleDb binds the ? markers by position, so the year parameter must be added before
			// the month.
			OleDbCommand ioi_command = new OleDbCommand(" select diaryDay, diaryText from diaryContents where diaryYear = ? and diaryMonth = ? ", ioin_data);
			ioi_command.Parameters.AddWithValue("diaryYear", ii_year);
			ioi_command.Parameters.AddWithValue("diaryMonth", ii_month);

			IDataReader ldr_diary = ioi_command.ExecuteReader();
			while(ldr_diary.Read())
			{
				// A diaryDay outside 0 to 31 would be out of range for the 32-slot array.
				ls_diary[Convert.ToInt32(ldr_diary[0])] = ldr_diary[1].ToString();
			}
			ldr_diary.Close();
			ioi_command.Dispose();
			ioin_data.Close();

			/// 1일의 요일 칸부터 날짜를 채운다.
			febdays(ii_year);
			// febdays must run right before the loop because LunarToSolar also writes February's
			// length into the shared array.
			int li_firstWeek = getWeek(new DateTime(ii_year, ii_month, 1).DayOfWeek.ToString());
			lunar_t lo_lunar = new lunar_t();
			ArrayList[] lal_memos = { ial_dayMemo1, ial_dayMemo2, ial_dayMemo3 };

			// Only real days get visible cells, which checkBoxShowLunar_CheckedChanged later
			// relies on through the background labels.
			for(int li_day = 1 ; li_day <= _info_month[ii_month - 1] ; li_day++)
			{
				int j = li_firstWeek + li_day - 1;
				// Days outside the lunar range supported by SolarToLunar get an empty lunar label.
				is_lunarDay[li_day - 1] = SolarToLunar(ii_year, ii_month, li_day, ref lo_lunar) ? lo_lunar.month + "." + lo_lunar.day : "";

				((Label)(ial_dayBg[j])).Visible = true;
				((Label)(ial_dayDate[j])).Text = li_day.ToString();
				((Label)(ial_dayDate[j])).Visible = true;
				((Label)(ial_dayLunar[j])).Text = is_lunarDay[li_day - 1];
				((Label)(ial_dayLunar[j])).Visible = checkBoxShowLunar.Checked;
				((Label)(ial_dayIcon[j])).Visible = ls_diary[li_day] != null;

				/// 일기의 앞 세 줄
				String[] ls_lines = (ls_diary[li_day] + "\n\n").Replace("\r", "").Split('\n');
				// The diary text has its \r removed and "\n\n" added before splitting, so the
				// split always yields at least three parts. A null entry becomes three empty
				// lines, and "a\r\nb" becomes a, b and "". The icon shows for any non-null entry,
				// even an empty one.
				for(int k = 0 ; k < 3 ; k++)
				{
					((Label)(lal_memos[k][j])).Text = ls_lines[k];
					((Label)(lal_memos[k][j])).Visible = true;
				}
			}
		}

		/// <summary>
		/// 양력을 음력으로 바꿈 (윤달은 그 달의 숫자를 그대로 쓴다)
		/// </summary>
		private bool SolarToLunar(int Year, int Month, int Day, ref lunar_t lunar)
		{
			/// 날마다 불리므로 음력 1841 ~ 2043 년 밖이면 알리지 않고 false
			if (Year<1841 || Year>2044)
				return false;

			// Reaching here means the solar year is 1841 to 2044; a solar date in early 2044 can
			// still fall in lunar year 2043, which the next check keeps.
			DateTime solar = new DateTime(Year, Month, Day);
			int ly = _calendar.GetYear(solar);
			int lm = _calendar.GetMonth(solar);
			// GetMonth counts a leap month as its own month, so a leap year has months 1 to 13,
			// and GetLeapMonth gives that leap month's position or 0.
			int leap = _calendar.GetLeapMonth(ly);

			// Keeps results inside the years covered by _info_array.
			if (ly<1841 || ly>2043)
				return false;

			/// 윤달부터는 달의 순번이 하나씩 밀려 있다.
			if (leap>0 && lm>=leap)
				lm--;

			// Example: leap month 5 (the leap month after month 4) comes from GetMonth as 5 and is
			// stored as 4; month 6 is stored as 5. Whether the date was in a leap month is not
			// kept.
			lunar.year_lunar = ly;
			lunar.month = lm;
			lunar.day = _calendar.GetDayOfMonth(solar);
			return true;
		}

		/// <summary>
		/// KoreanLunisolarCalendar 로 _info_array 를 만든다.
		/// </summary>
		private static int[,] makeLunarTable()
		{
			// Relies on _calendar being declared above _info_array: static field initializers run
			// in text order, so _calendar is already set when this runs. Rows are years 1841 to
			// 2043 (203 rows), and columns are the twelve ordinary months.
			int[,] lia_table = new int[203, 12];

			for(int li_year = 1841 ; li_year <= 2043 ; li_year++)
			{
				int li_leap = _calendar.GetLeapMonth(li_year);

				/// li_index 는 윤달까지 센 달의 순번
				for(int li_month = 0, li_index = 1 ; li_month < 12 ; li_month++, li_index++)
				{
					// 29 days gives 1 and 30 days gives 2.
					int li_code = _calendar.GetDaysInMonth(li_year, li_index) - 28;
					// If the next calendar month is the leap month, it is merged into this slot
					// and li_index skips past it.
					if(li_index + 1 == li_leap)
					{
						li_index++;
						// Pair codes: 29+29 gives 1*2+1 = 3, 29+30 gives 2+2 = 4, 30+29 gives 4+1
						// = 5 and 30+30 gives 4+2 = 6. With leap month 5, slot 3 (month 4) merges
						// calendar months 4 and 5, and slot 4 then reads calendar month 6.
						li_code = li_code * 2 + _calendar.GetDaysInMonth(li_year, li_index) - 28;
					}
					lia_table[li_year - 1841, li_month] = li_code;
				}
			}
			return lia_table;
		}

		private static void febdays(int y)
		{
			// Gregorian rule: 1900 is divisible by 4 and by 100 but not by 400, so it keeps 28;
			// 2000 and 2024 get 29. This writes the static array shared by every caller.
			_info_month[1] = 28;  /* 평달의 경우는 28일*/
			if (y%4!=0 || (y%100==0 && y%400!=0)) 
				return;  /* 평달 (2월은 28일) */
			/* 윤달 (2월은 29일) */
			_info_month[1] = 29;
		}

		/// <summary>
		/// 음력을 양력으로 바꿈
		/// </summary>
		private bool LunarToSolar(int Year, int Month, int Day, bool Leap, ref solar_t solar)
		{
			// Counts days from the table up to the given lunar date, then walks solar years and
			// months to turn that count into a solar date and weekday. Several variables are
			// reused with other meanings on the way: ms, lm, m, ld and j.
			int m, ly, lm, ld;
			int ms;
			int i, j;
			long total_day;
			int flag;		
			int  lunar_last_day = 0;

			// 네이버 운세보기의 음양력 변환 부분과 동일하므로 동일한 지원 범위를 가지도록 한다..
			if (Year<1841 || Year>2043)
			{
				// Checked before anything else because ms = Year - 1841 indexes rows 0 to 202 of
				// _info_array.
				MessageBox.Show("음력 관련 년도는 1841 ~ 2043 년까지만 지원합니다.", "알림");
				return false;
			}

			if (Month<1 || Month>12)
			{
				// m = Month - 1 indexes the twelve month columns.
				MessageBox.Show("1 ~ 12 사이의 월을 입력하세요.", "알림");
				return false;
			}

			ly = Year;
			lm = Month;								
			ms = ly - 1841;			

			flag =0;
			m = lm-1;
																				
			/* 윤달이 있는 경우 */
			if(_info_array[ms, m]>2)				// 윤달이 있음.
			{
				// A leap request counts only when this month's code is 3 to 6; for a month without
				// a leap month, Leap is ignored and the ordinary month is used.
				if (Leap == true)
					flag =1;
				else
					flag =0;
			}
			// A leap month's length is the second half of the pair: codes 3 and 5 end in 29 days,
			// codes 4 and 6 end in 30.
			if(flag==1) 
			{
				switch(_info_array[ms, m])
				{
					case 3: case 5: lunar_last_day=29; break;
					case 4: case 6: lunar_last_day=30; break;
				}
			}
			else
			{
				// An ordinary month's length is the first half: codes 1, 3 and 4 start with 29
				// days, codes 2, 5 and 6 start with 30. A code of 0 leaves lunar_last_day at 0, so
				// every Day fails the next check.
				switch(_info_array[ms, m])
				{
					case 1: case 3: case 4: lunar_last_day = 29; break;
					case 2: case 5: case 6: lunar_last_day = 30; break;
			
				}
			}

			// Day is checked against the length just found, so a 30th in a 29-day month is refused
			// with a message.
			if (Day<1 || Day>lunar_last_day)
			{
				MessageBox.Show("1 ~ " + lunar_last_day + " 사이의 날짜를 입력하십시오.", "알림");
				return false;
			}
				
			ld = Day;					
			// 총 일수 계산 					
			total_day =0;
			// Adds every lunar month, leap months included, of the years before the requested one.
			for (i=0; i<ms; i++)
			{
				for(j=0; j<12; j++)	
				{					
					switch(_info_array[i, j]) 
					{
						case 1: total_day += 29; break;
						case 2: total_day += 30; break;
						case 3: total_day += 29 + 29; break;
						case 4: total_day += 29 + 30; break;
						case 5: total_day += 30 + 29; break;
						case 6: total_day += 30 + 30; break;
					}
				}
			}
				

			// Adds the months of the requested year before the requested month, each pair counted
			// in full.
			for (j=0; j<m; j++)
			{
				switch(_info_array[ms, j]) 
				{
					case 1: total_day += 29; break;
					case 2: total_day += 30; break;
					case 3: total_day += 29 + 29; break;
					case 4: total_day += 29 + 30; break;
					case 5: total_day += 30 + 29; break;
					case 6: total_day += 30 + 30; break;
				}
			}
			
			// For a leap date, the ordinary month that comes before it is added too: the first
			// half of the pair.
			if (flag == 1) 
			{
				switch(_info_array[ms, m]) 
				{
					case 3:	case 4:	total_day += 29; break;
					case 5:	case 6:	total_day += 30; break;					
				}
			}					

			// From here the sum is treated by the loop below as a 1-based day count starting at
			// solar 1 January 1841, with the fixed 22 included as it stands.
			total_day = total_day + ld + 22;             //total day of input solar day 

			/****************************************************/
			/* total day ----> solar day (year+month+day)       */
			/****************************************************/
	    
			ms = 1840;

			// ms goes 1841, 1842 and so on, taking away each solar year's length until the
			// remainder fits in the year; j is left holding that year's length.
			while(true) 
			{
				ms++;
				if (ms%400 == 0 || (ms%100 != 0 && ms%4 == 0))
					flag =1;
				else flag =0;
			
				if (flag == 1)
					j = 366; /* 윤년 366 일 */
			    else
				    j = 365; /* 평년  365 일 */
		
				// Stops with total_day between 1 and j, the day of the year in solar year ms.
				if (total_day <= j) break; 
				else total_day = total_day - j;  
			}

			// lm now holds the solar year.
			lm = ms;
			// The other eleven months add up to 337 days, so 365 gives 28 and 366 gives 29 for
			// February. This overwrites the shared array.
			_info_month[1] = j-(31+31+30+31+30+31+31+30+31+30+31); /* 2월 일수 계산*/

			// Subtracts month lengths until the remainder fits; for example, day 45 of a year
			// passes January's 31 and lands on 14 February.
			for(m=0; ; m++) 
			{
				if (total_day <= _info_month[m])
					break;
				else total_day = total_day - _info_month[m];
			}
			// ms now holds the solar month (1-based) and ld the day.
			ms = m+1; ld = (int)total_day;


			/* 출력 부분 */
			total_day = lm - 1;

			// Days before the year under the Gregorian rule, so that 1 January of year 1 counts as
			// day 1. Adding the month days and ld gives a count whose remainder by 7 is 0 for
			// Sunday; day 1, a Monday, gives 1, the same numbering as getWeek.
			total_day =  total_day*365 + total_day/4 - (total_day/100) + (total_day/400); /*년 계산*/ 
	
			/* 월 계산 */
			for(m=0; m<(ms-1); m++) 
				total_day += _info_month[m];	
	
			/* 일 계산 */
			total_day = total_day + ld;	
	
			/* 요일계산 */			
			j=(int)total_day %7;		// 양력 요일
					
			solar.year = lm;
			solar.month = ms;
			solar.day = ld;
			solar.dayofweek = j;

			return true;
		}

		/// <summary>
		/// Same mapping as getWeek: English weekday name to 0 (Sunday) through 6, or -1.
		/// </summary>
		private int getWeekInt(string as_weekName)
		{
			switch(as_weekName)
			{
				case "Sunday": return 0; 
				case "Monday": return 1; 
				case "Tuesday": return 2;
				case "Wednesday": return 3;
				case "Thursday": return 4;
				case "Friday": return 5;
				case "Saturday": return 6;    //대소문자 구분
				default: return -1;
			}
		}
		#endregion 캘린더 관련 끝


		private void checkBoxShowLunar_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only cells whose background is visible, meaning days of the shown month, change
			// their lunar label; hidden cells stay hidden.
			for(int j = 0 ; j < 37 ; j++)
			{
				if(((Label)(ial_dayBg[j])).Visible == true)
				{
					if(checkBoxShowLunar.Checked == true)
					{
						((Label)(ial_dayLunar[j])).Visible = true;
					}
					else
					{
						((Label)(ial_dayLunar[j])).Visible = false;
					}
				}
			}
		}

		private void labelNextMonth_Click(object sender, System.EventArgs e)
		{
			/////////////////////////////////////////////////////////////////////////////
			///다음달로 넘김
			/////////////////////////////////////////////////////////////////////////////	
			ii_month++;

			// Going past December moves to January of the next year; ii_day is not changed.
			if(ii_month > 12)
			{
				ii_month = 1;
				ii_year++;
			}

			labelTitleYear.Text = ii_year.ToString();		
			labelTitleMonth.Text = ii_month.ToString();		
		
			// makeCalendar turns every cell white, so the today mark from load is not redrawn
			// here.
			makeCalendar();
		}

		private void labelPrevMonth_Click(object sender, System.EventArgs e)
		{
			/////////////////////////////////////////////////////////////////////////////
			///지난달로 다시
			/////////////////////////////////////////////////////////////////////////////	
			ii_month--;

			// Going before January moves to December of the previous year.
			if(ii_month == 0)
			{
				ii_month = 12;
				ii_year--;
			}

			labelTitleYear.Text = ii_year.ToString();		
			labelTitleMonth.Text = ii_month.ToString();		
		
			makeCalendar();
		}

		/// <summary>
		/// 캘린더 날짜 클릭했을 때 어떤 날짜의 이벤트인지 알아낸다.
		/// 매월 1일의 요일을 알아낸 다음에 몇일인지에 1을 더해서 일단 대략적이 날짜를 만들고,
		/// 나머지를 부족한 부분으로 더해서 날짜를 제대로 만든 다음에 입력 페이지로 넘어간다.
		/// </summary>
		private void dayClick(object sender, System.EventArgs e)
		{
			// The cell index is taken from the clicked label's name: for dayBg17 or labelMemo2_17,
			// removing the prefix leaves "17". Convert.ToInt32 throws if anything else is left.
			String ls_clickLabel = ((Label)sender).Name.ToString();
			
			ls_clickLabel = ls_clickLabel.Replace("dayBg","");
			ls_clickLabel = ls_clickLabel.Replace("dayTitle","");
			ls_clickLabel = ls_clickLabel.Replace("dayLunar","");
			ls_clickLabel = ls_clickLabel.Replace("labelIcon2_","");
			ls_clickLabel = ls_clickLabel.Replace("labelMemo1_","");
			ls_clickLabel = ls_clickLabel.Replace("labelMemo2_","");
			ls_clickLabel = ls_clickLabel.Replace("labelMemo3_","");

			int li_clickDay = Convert.ToInt32(ls_clickLabel);

			/// 오늘 날짜 가져오기
			System.DateTime loi_date = new DateTime(ii_year, ii_month, 1);
			String ls_date = loi_date.DayOfWeek.ToString();

			// Reverses the cell formula: with the 1st on Wednesday (3), cell 17 gives 17 - 3 + 1 =
			// 15. Hidden cells take no clicks, so the result is a real day.
			int li_dayOfFirstWeek = li_clickDay - getWeek(ls_date) + 1;
			ii_day = li_dayOfFirstWeek;

			/// 선택된 날의 음력 가져오기.
			/// 음력을 양력으로 바꾼 후 이벤트가 있는지 비교하도록 한다.
			FormDiaryMain.lunar_t lo_lunar = new FormDiaryMain.lunar_t();
			int li_lunarYear = 0;
			int li_lunarMonth = 0;
			int li_lunarDay = 0;

			// Outside the supported lunar years the dialog gets zeros for the lunar year, month
			// and day.
			if(SolarToLunar(ii_year, ii_month, ii_day, ref lo_lunar))
			{
				li_lunarYear = lo_lunar.year_lunar;
				li_lunarMonth = lo_lunar.month;
				li_lunarDay = lo_lunar.day;
			}
			
			/////////////////////////////////////////////////////////////////////////////////////
			FormInputDiary fid = new FormInputDiary(ii_year, ii_month, li_dayOfFirstWeek, li_lunarYear, li_lunarMonth, li_lunarDay);
			// The dialog is modal, so the grid is redrawn only after it closes.
			fid.ShowDialog();

			/// 날짜 이벤트 수정하고 나서 달력 모양이 바뀔 수 있으므로 다시 보여준다.
			if(fid.checkSave())
			{
				// Redrawn only when the dialog reports a save, so the icon and memo lines show the
				// new text.
				makeCalendar();
			}

			/// 대화상자를 해제한다.
			fid.Dispose();
		}
	}
}

/*
 * Runs FormDiaryMain and its dialogs under a real message loop and checks each feature through
 * reflection on private fields and methods. Modal dialogs are answered by an Application.Idle
 * handler, which looks up actions in a shared table keyed by window title. Each test clears that
 * table and deletes both database files, so db() or the connection rebuilds them from their .sql
 * schema. open() shows the main form and can jump it to a chosen month. Calendar cells are read by
 * index from the form's ArrayList fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using TeltaRex;
using Xunit;

/// <summary>
/// 프로그램이 잇는 대로 FormDiaryMain 과 대화상자를 Xvfb 에 띄워 일마다 확인한다.
/// </summary>
public class DiaryTests
{
	/// <summary>
	/// Lets GetField and GetMethod reach the private and static members that the tests read and
	/// call.
	/// </summary>
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

	/// 창 제목별로, 뜬 창에 할 일 (모달 창의 메시지 루프가 한가할 때 부른다)
	static readonly Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();

	/// <summary>
	/// A modal dialog runs its own message loop, which raises Idle, so the action for a visible
	/// window's title runs while ShowDialog is still blocking. Only one action runs per Idle pass.
	/// </summary>
	static DiaryTests()
	{
		Application.Idle += (s, e) =>
		{
			foreach (Form f in Application.OpenForms)
				if (f.Visible && answers.ContainsKey(f.Text)) { answers[f.Text](f); return; }
		};
	}

	public DiaryTests()
	{
		/// 테스트마다 스키마 그대로의 데이터 베이스에서 시작한다.
		answers.Clear();
		// Any window titled 알림 is closed at once, so an unexpected notice cannot block a test.
		answers["알림"] = m => m.Close();
		File.Delete(Path.Combine(Application.StartupPath, "lanrerelDiary.mdb"));
		File.Delete(Path.Combine(Application.StartupPath, "lanrerelData.mdb"));
	}

	static object db(string name, string sql)
	{
		string path = Path.Combine(Application.StartupPath, name + ".mdb");
		// When the file is missing, the schema script is run first in the same batch, so the
		// statement sees a fresh database. The scalar it returns is a long, as in the count
		// checks.
		if (!File.Exists(path)) sql = File.ReadAllText(Path.ChangeExtension(path, ".sql")) + sql;
		using (var c = new SqliteConnection("Data Source=" + path)) { c.Open(); return new SqliteCommand(sql, c).ExecuteScalar(); }
	}

	static T get<T>(object o, string name) { return (T)o.GetType().GetField(name, Members).GetValue(o); }
	static object call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Members).Invoke(o, args); }
	static void click(object o, string name, object sender = null) { call(o, name, sender, EventArgs.Empty); }
	/// <summary>
	/// Cell j sits in column j % 7 and row j / 7, as the designer lays out the 37 cells.
	/// </summary>
	static Label cell(Form f, string list, int j) { return (Label)get<ArrayList>(f, list)[j]; }
	static string title(Form f) { return get<Label>(f, "labelTitleYear").Text + "." + get<Label>(f, "labelTitleMonth").Text; }

	static FormDiaryMain open(int year = 0, int month = 0)
	{
		var f = new FormDiaryMain();
		f.Show();
		// year 0 keeps the month the form chose on load; otherwise the private fields are set and
		// makeCalendar redraws.
		if (year == 0) return f;
		f.GetType().GetField("ii_year", Members).SetValue(f, year);
		f.GetType().GetField("ii_month", Members).SetValue(f, month);
		f.makeCalendar();
		return f;
	}

	[Fact]
	public void StartAsksThePasswordOnlyWhenOneIsSet()
	{
		foreach (string typed in new[] { null, "", "x", "abc" })
		{
			// The first pass runs before any password is stored; from the empty-string pass on,
			// the stored password is abc.
			if (typed == "") db("lanrerelDiary", "update diarySetUp set diaryPassword = 'abc'");
			string shown = "";
			answers["다이어리"] = m => { shown += title(m); m.Close(); };
			answers["확인"] = m => { shown += "warned"; m.Close(); };
			answers["암호 확인"] = p => { get<TextBox>(p, "textBoxPassword").Text = typed; get<Button>(p, "buttonOk").PerformClick(); };
			// Main blocks until the main window is closed by its answer, so the title or warning
			// is already recorded when it returns.
			typeof(FormDiaryMain).GetMethod("Main", Members).Invoke(null, null);
			Assert.Equal(typed == null || typed == "abc" ? DateTime.Now.Year + "." + DateTime.Now.Month : "warned", shown);
		}
	}

	[Fact]
	public void MainWindowShowsTodayLunarMemoAndDiaries()
	{
		DateTime today = DateTime.Today;
		db("lanrerelData", "update lanrerelSetupTable set photoMemo = 'photo'");
		db("lanrerelDiary", string.Format("insert into diaryContents values ({0}, {1}, {2}, 'a\r\nb\r\nc\r\nd')", today.Year, today.Month, today.Day));
		var f = open();
		// Index = weekday of the 1st + day - 1; for 25 March 2023, 3 + 25 - 1 = 27.
		int j = (int)new DateTime(today.Year, today.Month, 1).DayOfWeek + today.Day - 1;
		Assert.Equal("photo", get<TextBox>(f, "textBoxMemo").Text);
		Assert.Equal(today.Day.ToString(), cell(f, "ial_dayDate", j).Text);
		Assert.Equal(Color.Gold, cell(f, "ial_dayDate", j).BackColor);
		Assert.Matches(@"^\d+\.\d+$", cell(f, "ial_dayLunar", j).Text);
		Assert.True(cell(f, "ial_dayIcon", j).Visible);
		// The diary has four lines, and only the first three reach the three memo labels.
		Assert.Equal("a b c", cell(f, "ial_dayMemo1", j).Text + " " + cell(f, "ial_dayMemo2", j).Text + " " + cell(f, "ial_dayMemo3", j).Text);
		f.Close();
	}

	[Fact]
	public void MonthsTurnAcrossTheYearAndFillTheirCells()
	{
		var f = open(2026, 12);
		click(f, "labelNextMonth_Click");
		Assert.Equal("2027.1", title(f));
		// 1 January 2027 is a Friday, so day 1 is in cell 5.
		Assert.Equal("1", cell(f, "ial_dayDate", 5).Text);
		click(f, "labelPrevMonth_Click");
		click(f, "labelPrevMonth_Click");
		Assert.Equal("2026.11", title(f));
		// November 2026 starts on Sunday, so the 30th is in cell 29 and cell 30 is hidden.
		Assert.Equal("30", cell(f, "ial_dayDate", 29).Text);
		Assert.False(cell(f, "ial_dayBg", 30).Visible);

		/// 토요일에 시작하는 31일 달은 마지막 칸까지 쓴다.
		f.Close();
		f = open(2026, 8);
		Assert.False(cell(f, "ial_dayBg", 5).Visible);
		Assert.Equal("31", cell(f, "ial_dayDate", 36).Text);
		f.Close();
	}

	[Fact]
	public void SetCalendarAppliesOrCancels()
	{
		var f = open();
		Form shown = null;
		foreach (string button in new[] { "buttonApply", "buttonCancel" })
		{
			answers["날짜 설정"] = d =>
			{
				shown = d;
				get<NumericUpDown>(d, "numericUpDownYear").Value = button == "buttonApply" ? 2024 : 2030;
				get<NumericUpDown>(d, "numericUpDownMonth").Value = 2;
				get<Button>(d, button).PerformClick();
			};
			click(f, "labelSetCalendar_Click");
			// Whichever button is pressed, the dialog must be closed and disposed. Cancel sets
			// 2030, and the title staying 2024.2 proves it was not applied.
			Assert.True(shown.IsDisposed);

			/// 윤년 2월: 목요일에 시작해 29일까지
			Assert.Equal("2024.2", title(f));
			Assert.Equal("29", cell(f, "ial_dayDate", 32).Text);
			Assert.False(cell(f, "ial_dayBg", 33).Visible);
		}
		f.Close();
	}

	[Fact]
	public void ShowLunarHidesAndShowsLunarDates()
	{
		var f = open(2026, 12);
		var box = get<CheckBox>(f, "checkBoxShowLunar");
		box.Checked = false;
		Assert.False(cell(f, "ial_dayLunar", 2).Visible);
		f.makeCalendar();
		Assert.False(cell(f, "ial_dayLunar", 2).Visible);
		box.Checked = true;
		Assert.True(cell(f, "ial_dayLunar", 2).Visible);
		// December 2026 starts on Tuesday, so cell 0 holds no date and its lunar label stays
		// hidden even when the box is checked.
		Assert.False(cell(f, "ial_dayLunar", 0).Visible);
		f.Close();
	}

	[Fact]
	public void DayDiaryIsSavedReplacedKeptOnCancelAndRemoved()
	{
		/// 2023-03-25 는 음력 윤2월 4일, 3월 1일은 수요일이므로 칸 27
		var f = open(2023, 3);
		string seen = null;
		Form shown = null;
		Action<string, string> write = (text, button) =>
		{
			answers["일기 쓰기"] = d =>
			{
				shown = d;
				var box = get<TextBox>(d, "textBoxDiary");
				seen = get<Label>(d, "labelDate").Text + get<Label>(d, "labelLunarDate").Text + "|" + box.Text;
				box.Text = text;
				get<Button>(d, button).PerformClick();
			};
			// The memo label is passed as sender, as a real click on it would pass it.
			click(f, "dayClick", cell(f, "ial_dayMemo2", 27));
		};

		write("one\r\ntwo", "buttonSave");
		Assert.True(shown.IsDisposed);
		Assert.Equal("2023년 3월 25일(음력 2023년 2월 4일)|", seen);
		Assert.Equal("two", cell(f, "ial_dayMemo2", 27).Text);
		write("three", "buttonCancel");
		// After the cancel, the dialog still shows the saved text, so cancelling did not write
		// three.
		Assert.Equal("one\r\ntwo", seen.Split('|')[1]);
		Assert.Equal("one", cell(f, "ial_dayMemo1", 27).Text);
		write("three", "buttonSave");
		Assert.Equal("three", cell(f, "ial_dayMemo1", 27).Text);
		// Saving again replaces the row and does not add a second one.
		Assert.Equal(1L, db("lanrerelDiary", "select count(*) from diaryContents"));
		write("", "buttonSave");
		Assert.False(cell(f, "ial_dayIcon", 27).Visible);
		Assert.Equal(0L, db("lanrerelDiary", "select count(*) from diaryContents"));
		f.Close();
	}

	[Fact]
	public void DraggingTheTopPictureMovesTheWindow()
	{
		var f = open();
		Point start = f.DesktopLocation;
		Cursor.Position = new Point(start.X + 50, start.Y + 10);
		call(f, "pictureBoxBg_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 10, 0));
		Cursor.Position = new Point(start.X + 80, start.Y + 50);
		call(f, "pictureBoxBg_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 1, 80, 50, 0));
		// The mouse went down at (50, 10) and moved to (80, 50), so the window moves by the same
		// (30, 40).
		Assert.Equal(new Point(start.X + 30, start.Y + 40), f.DesktopLocation);
		f.Close();
	}

	[Fact]
	public void LunarConversionsAgreeWithEachOtherAndTheCalendar()
	{
		/// 음력 1841 ~ 2043 년의 달마다 그 마지막 날 (2023 년의 윤2월 포함)
		var f = new FormDiaryMain();
		var k = new KoreanLunisolarCalendar();
		for (int y = 1841; y <= 2043; y++)
		{
			int leap = k.GetLeapMonth(y);
			for (int i = 1; i <= k.GetMonthsInYear(y); i++)
			{
				DateTime d = k.ToDateTime(y, i, k.GetDaysInMonth(y, i), 0, 0, 0, 0);
				// The calendar counts a leap month as an extra month index, so later indices step
				// back by one to get the named month, and i == leap marks the leap month itself.
				int month = leap > 0 && i >= leap ? i - 1 : i;
				object[] lunar = { d.Year, d.Month, d.Day, new FormDiaryMain.lunar_t() };
				object[] solar = { y, month, k.GetDayOfMonth(d), i == leap, new FormDiaryMain.solar_t() };
				// The results are read back from the argument arrays after Invoke returns.
				Assert.True((bool)call(f, "SolarToLunar", lunar));
				Assert.True((bool)call(f, "LunarToSolar", solar));
				var l = (FormDiaryMain.lunar_t)lunar[3];
				var s = (FormDiaryMain.solar_t)solar[4];
				// Year, month and day are packed as yyyymmdd so that a single comparison checks
				// all three.
				Assert.Equal(y * 10000 + month * 100 + k.GetDayOfMonth(d), l.year_lunar * 10000 + l.month * 100 + l.day);
				Assert.Equal(d, new DateTime(s.year, s.month, s.day));
				Assert.Equal((int)d.DayOfWeek, s.dayofweek);
			}
		}

		/// 범위 밖은 알림 없이 false
		Assert.False((bool)call(f, "SolarToLunar", 1841, 1, 22, new FormDiaryMain.lunar_t()));
		Assert.True((bool)call(f, "SolarToLunar", 2044, 1, 15, new FormDiaryMain.lunar_t()));
		Assert.False((bool)call(f, "SolarToLunar", 2044, 3, 1, new FormDiaryMain.lunar_t()));
	}
}

/*
 * Loads one day's diary into a dialog and, on save, replaces the stored entry for that date. The
 * constructor keeps the date in fields and reads any existing text through execute. execute opens
 * a new connection for every call and binds the year, month, day and optional text to the SQL.
 * Saving deletes the old row, inserts only non-empty text, then sets DialogResult so that
 * checkSave reports it.
 */
using System;
using System.Data.OleDb;

namespace TeltaRex
{
	/// <summary>
	/// 하루의 일기를 쓴다.
	/// </summary>
	public partial class FormInputDiary : System.Windows.Forms.Form
	{
		/// 일기의 날짜
		private int ii_year, ii_month, ii_day;

		public FormInputDiary(int year, int month, int day, int lunarYear, int lunarMonth, int lunarDay)
		{
			InitializeComponent();

			ii_year		= year;
			ii_month	= month;
			ii_day		= day;

			labelDate.Text = year + "년 " + month + "월 " + day + "일";
			labelLunarDate.Text = "(음력 " + lunarYear + "년 " + lunarMonth + "월 " + lunarDay + "일)";

			/// 그날의 일기를 가져온다.
			Object lo_text = execute(" select diaryText from diaryContents where diaryYear = ? and diaryMonth = ? and diaryDay = ? ", null);
			// A date with no stored row gives null here, and the box then starts empty.
			textBoxDiary.Text = lo_text == null ? "" : lo_text.ToString();
		}

		/// <summary>
		/// 저장 버튼으로 닫혔는지
		/// </summary>
		public bool checkSave()
		{
			return this.DialogResult == System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// 그날의 연월일 (와 일기) 을 인자로 sql 을 실행한다.
		/// </summary>
		private Object execute(String as_sql, String as_text)
		{
			OleDbConnection ioin_data = new OleDbConnection();
			ioin_data.ConnectionString = FormDiaryMain.getDiaryConnectionString();
			ioin_data.Open();

			OleDbCommand ioi_command = new OleDbCommand(as_sql, ioin_data);
			// The ? markers are filled by position, not by name, so year, month and day must be
			// added first; the insert lists diaryText last so that the text added below matches
			// its fourth ?.
			ioi_command.Parameters.AddWithValue("diaryYear", ii_year);
			ioi_command.Parameters.AddWithValue("diaryMonth", ii_month);
			ioi_command.Parameters.AddWithValue("diaryDay", ii_day);
			if(as_text != null)
			{
				ioi_command.Parameters.AddWithValue("diaryText", as_text);
			}

			// Delete and insert also go through ExecuteScalar; their result is ignored by
			// buttonSave_Click.
			Object lo_result = ioi_command.ExecuteScalar();
			ioi_command.Dispose();
			ioin_data.Close();
			return lo_result;
		}

		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			/// 있던 일기를 지우고, 내용이 있으면 새로 넣는다.
			execute(" delete from diaryContents where diaryYear = ? and diaryMonth = ? and diaryDay = ? ", null);
			// Empty text leaves no row at all, so saving an empty box is how a diary is removed.
			if(textBoxDiary.Text != "")
			{
				execute(" insert into diaryContents (diaryYear, diaryMonth, diaryDay, diaryText) values (?, ?, ?, ?) ", textBoxDiary.Text);
			}

			// Setting DialogResult closes the modal dialog, and checkSave then returns true;
			// Cancel closes it without touching the database.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}

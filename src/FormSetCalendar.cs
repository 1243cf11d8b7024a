using System;

namespace TeltaRex
{
	/// <summary>
	/// 캘린더에 보여줄 연월을 고른다.
	/// </summary>
	public partial class FormSetCalendar : System.Windows.Forms.Form
	{
		public FormSetCalendar()
		{
			InitializeComponent();

			/// 현재의 년 월
			numericUpDownYear.Value = System.DateTime.Now.Year;
			numericUpDownMonth.Value = System.DateTime.Now.Month;
		}

		/// <summary>
		/// 적용 버튼으로 닫혔는지
		/// </summary>
		public bool checkApply()
		{
			return this.DialogResult == System.Windows.Forms.DialogResult.OK;
		}

		public int getYear()
		{
			return (int)numericUpDownYear.Value;
		}

		public int getMonth()
		{
			return (int)numericUpDownMonth.Value;
		}
	}
}

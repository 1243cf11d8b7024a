namespace TeltaRex
{
	partial class FormSetCalendar
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.numericUpDownYear = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMonth = new System.Windows.Forms.NumericUpDown();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// numericUpDownYear
			// 
			this.numericUpDownYear.Location = new System.Drawing.Point(12, 12);
			this.numericUpDownYear.Maximum = new decimal(new int[] {2043, 0, 0, 0});
			this.numericUpDownYear.Minimum = new decimal(new int[] {1841, 0, 0, 0});
			this.numericUpDownYear.Name = "numericUpDownYear";
			this.numericUpDownYear.Size = new System.Drawing.Size(70, 21);
			// 
			// numericUpDownMonth
			// 
			this.numericUpDownMonth.Location = new System.Drawing.Point(90, 12);
			this.numericUpDownMonth.Maximum = new decimal(new int[] {12, 0, 0, 0});
			this.numericUpDownMonth.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownMonth.Name = "numericUpDownMonth";
			this.numericUpDownMonth.Size = new System.Drawing.Size(50, 21);
			// 
			// buttonApply
			// 
			this.buttonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonApply.Location = new System.Drawing.Point(12, 42);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(60, 23);
			this.buttonApply.Text = "적용";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(80, 42);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(60, 23);
			this.buttonCancel.Text = "취소";
			// 
			// FormSetCalendar
			// 
			this.AcceptButton = this.buttonApply;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(154, 76);
			this.Controls.Add(this.numericUpDownYear);
			this.Controls.Add(this.numericUpDownMonth);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormSetCalendar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "날짜 설정";
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.NumericUpDown numericUpDownYear;
		private System.Windows.Forms.NumericUpDown numericUpDownMonth;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
	}
}

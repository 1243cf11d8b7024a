namespace TeltaRex
{
	partial class FormInputDiary
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelDate = new System.Windows.Forms.Label();
			this.labelLunarDate = new System.Windows.Forms.Label();
			this.textBoxDiary = new System.Windows.Forms.TextBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelDate
			// 
			this.labelDate.Location = new System.Drawing.Point(12, 12);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(130, 20);
			// 
			// labelLunarDate
			// 
			this.labelLunarDate.ForeColor = System.Drawing.Color.Gray;
			this.labelLunarDate.Location = new System.Drawing.Point(150, 12);
			this.labelLunarDate.Name = "labelLunarDate";
			this.labelLunarDate.Size = new System.Drawing.Size(170, 20);
			// 
			// textBoxDiary
			// 
			this.textBoxDiary.Location = new System.Drawing.Point(12, 36);
			this.textBoxDiary.Multiline = true;
			this.textBoxDiary.Name = "textBoxDiary";
			this.textBoxDiary.Size = new System.Drawing.Size(308, 180);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(180, 224);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(65, 23);
			this.buttonSave.Text = "저장";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(255, 224);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(65, 23);
			this.buttonCancel.Text = "취소";
			// 
			// FormInputDiary
			// 
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(332, 258);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.labelLunarDate);
			this.Controls.Add(this.textBoxDiary);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormInputDiary";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "일기 쓰기";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Label labelLunarDate;
		private System.Windows.Forms.TextBox textBoxDiary;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
	}
}

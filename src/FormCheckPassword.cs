using System;

namespace TeltaRex
{
	/// <summary>
	/// 다이어리 암호를 입력받는다.
	/// </summary>
	public partial class FormCheckPassword : System.Windows.Forms.Form
	{
		public FormCheckPassword()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 입력된 암호를 돌려준다.
		/// </summary>
		public String getPassword()
		{
			return textBoxPassword.Text;
		}
	}
}

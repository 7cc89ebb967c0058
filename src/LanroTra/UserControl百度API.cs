using System.ComponentModel;
using System.Windows.Forms;

namespace LanroTra
{
	public partial class UserControl百度API : UserControl
	{
		private IContainer components;

		private GroupBox groupBox2;

		private TextBox txtmiyao;

		private Label label2;

		private TextBox txtapi;

		private Label label1;

		public UserControl百度API()
		{
			// Builds both text boxes and labels inside groupBox2.
			InitializeComponent();
		}
	}
}

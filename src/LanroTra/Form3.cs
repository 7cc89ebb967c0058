using System.ComponentModel;
using System.Windows.Forms;

namespace LanroTra
{
	public partial class Form3 : Form
	{
		private bool isgaidong = false;

		private IContainer components;

		private Label label1;

		private TextBox txtapi;

		private TextBox txtmiyao;

		private Label label2;

		public Form3()
		{
			InitializeComponent();
		}
	}
}

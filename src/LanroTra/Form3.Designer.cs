using System.Drawing;
using System.Windows.Forms;

namespace LanroTra
{
	partial class Form3
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			txtapi = new TextBox();
			label2 = new Label();
			txtmiyao = new TextBox();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new Point(20, 23);
			label1.Name = "label1";
			label1.Text = "APP ID：";
			txtapi.Location = new Point(95, 20);
			txtapi.Name = "txtapi";
			txtapi.Width = 260;
			label2.AutoSize = true;
			label2.Location = new Point(20, 58);
			label2.Name = "label2";
			label2.Text = "密钥：";
			txtmiyao.Location = new Point(95, 55);
			txtmiyao.Name = "txtmiyao";
			txtmiyao.Width = 260;
			ClientSize = new Size(380, 95);
			Controls.Add(label1);
			Controls.Add(txtapi);
			Controls.Add(label2);
			Controls.Add(txtmiyao);
			Name = "Form3";
			Text = "百度API";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

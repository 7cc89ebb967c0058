using System.Drawing;
using System.Windows.Forms;

namespace LanroTra
{
	partial class UserControl百度API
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
			groupBox2 = new GroupBox();
			label1 = new Label();
			txtapi = new TextBox();
			label2 = new Label();
			txtmiyao = new TextBox();
			groupBox2.SuspendLayout();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new Point(15, 30);
			label1.Name = "label1";
			label1.Text = "APP ID：";
			txtapi.Location = new Point(90, 27);
			txtapi.Name = "txtapi";
			txtapi.Width = 270;
			label2.AutoSize = true;
			label2.Location = new Point(15, 65);
			label2.Name = "label2";
			label2.Text = "密钥：";
			txtmiyao.Location = new Point(90, 62);
			txtmiyao.Name = "txtmiyao";
			txtmiyao.Width = 270;
			groupBox2.Controls.Add(label1);
			groupBox2.Controls.Add(txtapi);
			groupBox2.Controls.Add(label2);
			groupBox2.Controls.Add(txtmiyao);
			groupBox2.Location = new Point(10, 10);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(380, 105);
			groupBox2.Text = "百度API";
			Controls.Add(groupBox2);
			Name = "UserControl百度API";
			Size = new Size(400, 340);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
		}
	}
}

using System.Drawing;
using System.Windows.Forms;

namespace LanroTra
{
	partial class Frmsetting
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
			treeView1 = new TreeView();
			userControl常用设置1 = new UserControl常用设置();
			userControl百度API1 = new UserControl百度API();
			userControl字体设置1 = new UserControl字体设置();
			SuspendLayout();
			treeView1.Dock = DockStyle.Left;
			treeView1.HideSelection = false;
			treeView1.Name = "treeView1";
			treeView1.Nodes.AddRange(new TreeNode[] { new TreeNode("常用设置"), new TreeNode("百度API"), new TreeNode("字体设置") });
			treeView1.Width = 140;
			treeView1.AfterSelect += treeView1_AfterSelect;
			userControl常用设置1.Location = new Point(150, 10);
			userControl常用设置1.Name = "userControl常用设置1";
			userControl常用设置1.Size = new Size(400, 340);
			userControl百度API1.Location = new Point(150, 10);
			userControl百度API1.Name = "userControl百度API1";
			userControl百度API1.Size = new Size(400, 340);
			userControl百度API1.Visible = false;
			userControl字体设置1.Location = new Point(150, 10);
			userControl字体设置1.Name = "userControl字体设置1";
			userControl字体设置1.Size = new Size(400, 340);
			userControl字体设置1.Visible = false;
			ClientSize = new Size(560, 360);
			Controls.Add(userControl常用设置1);
			Controls.Add(userControl百度API1);
			Controls.Add(userControl字体设置1);
			Controls.Add(treeView1);
			Name = "Frmsetting";
			Text = "设置";
			ResumeLayout(false);
		}
	}
}

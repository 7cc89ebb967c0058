using System.ComponentModel;
using System.Windows.Forms;

namespace LanroTra
{
	public partial class Frmsetting : Form
	{
		private IContainer components;

		private TreeView treeView1;

		private UserControl常用设置 userControl常用设置1;

		private UserControl百度API userControl百度API1;

		private UserControl字体设置 userControl字体设置1;

		public Frmsetting()
		{
			InitializeComponent();
		}

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Only the panel matching the node's index (0, 1 or 2) stays visible, and any other
			// index hides all three. Index counts among siblings, so child nodes map the same way.
			userControl常用设置1.Visible = e.Node.Index == 0;
			userControl百度API1.Visible = e.Node.Index == 1;
			userControl字体设置1.Visible = e.Node.Index == 2;
		}
	}
}

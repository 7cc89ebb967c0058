using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanroTra.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void EachTreeNodeShowsOnlyItsOwnPage()
		{
			Type[] pages = { typeof(UserControl常用设置), typeof(UserControl百度API), typeof(UserControl字体设置) };
			using (Frmsetting frmsetting = new Frmsetting())
			{
				frmsetting.Show();
				TreeView tree = frmsetting.Controls.OfType<TreeView>().Single();
				Func<Type[]> shown = () => frmsetting.Controls.OfType<UserControl>().Where(page => page.Visible).Select(page => page.GetType()).ToArray();
				// Before any node is chosen only the first page shows, as the designer hides the
				// other two.
				Assert.Equal(new[] { pages[0] }, shown());
				// Starting from node 2 makes each assignment a change, so AfterSelect fires every
				// time.
				foreach (int i in new[] { 2, 1, 0 })
				{
					tree.SelectedNode = tree.Nodes[i];
					Assert.Equal(new[] { pages[i] }, shown());
				}
			}
		}

		[Fact]
		public void KeyScreensHoldTheApiIdAndSecretKeyFields()
		{
			using (Form3 form3 = new Form3())
			using (UserControl百度API page = new UserControl百度API())
			{
				foreach (Control screen in new Control[] { form3, page })
				{
					Assert.Single(screen.Controls.Find("txtapi", true).OfType<TextBox>());
					Assert.Single(screen.Controls.Find("txtmiyao", true).OfType<TextBox>());
					Assert.Equal(2, screen.Controls.Find("label1", true).Concat(screen.Controls.Find("label2", true)).OfType<Label>().Count());
				}
			}
		}
	}
}

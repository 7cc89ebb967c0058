using System.Windows.Forms;

namespace LanroTra
{
	public partial class UserControl常用设置 : UserControl
	{
	}
}

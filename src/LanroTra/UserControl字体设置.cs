using System.Windows.Forms;

namespace LanroTra
{
	public partial class UserControl字体设置 : UserControl
	{
	}
}

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace pdf
{
	internal class MoveControl
	{
		private Control currentControl;

		private Point pPoint;

		private Point cPoint;
	}
}

using System.Drawing;
using System.Windows.Forms;

namespace pdf
{
	public class PickBox
	{
		private const int BOX_SIZE = 8;

		private Color BOX_COLOR;

		private ContainerControl m_container;

		private Control m_control;

		private Label[] lbl;

		private int startl;

		private int startt;

		private int startw;

		private int starth;

		private int startx;

		private int starty;

		private bool dragging;

		private Cursor[] arrArrow;

		private Cursor oldCursor;

		private const int MIN_SIZE = 20;
	}
}

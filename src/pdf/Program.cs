using System.Windows.Forms;
using System.Threading;

namespace pdf
{
	static class Program
	{
		public static EventWaitHandle ProgramStarted;
	}
}

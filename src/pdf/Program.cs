using System;
using System.Windows.Forms;
using System.Threading;
using LanroTra;

namespace pdf
{
	static class Program
	{
		public static EventWaitHandle ProgramStarted;

		[STAThread]
		static void Main()
		{
			bool createdNew;
			// The named event doubles as a single-instance check: createdNew is false when another
			// process already holds the name.
			ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset, "LanroTra", out createdNew);
			if (!createdNew)
			{
				// Wakes the running instance so it restores its window, then this launch exits.
				ProgramStarted.Set();
				return;
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			FrmWeb frmWeb = new FrmWeb(ClassMain.UrlBaiduWeb);
			// Waits forever (-1) and re-arms after each signal (false), so every later launch
			// brings the window forward. BeginInvoke runs that on the UI thread.
			ThreadPool.RegisterWaitForSingleObject(ProgramStarted, (state, timedOut) => frmWeb.BeginInvoke((MethodInvoker)delegate
			{
				frmWeb.WindowState = FormWindowState.Normal;
				frmWeb.Activate();
			}), null, -1, false);
			Application.Run(frmWeb);
		}
	}
}

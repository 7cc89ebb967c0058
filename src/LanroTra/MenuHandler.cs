using CefSharp;
using CefSharp.WinForms;
using pdf;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanroTra
{
	public partial class MenuHandler : IContextMenuHandler
	{
		public delegate void deleEventcxfy();

		public delegate void deleEventfzyw();

		public delegate void deleEventfzywhyw();

		public delegate void deleEventfzyyw();

		public event deleEventcxfy RetranslateRequested;

		public event deleEventfzyw CopyOriginalRequested;

		public event deleEventfzyyw CopyTranslationRequested;

		public event deleEventfzywhyw CopyOriginalAndTranslationRequested;

		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
		public static extern void keybd_event(Keys bVk, byte bScan, uint dwFlags, uint dwExtraInfo);
	}
}

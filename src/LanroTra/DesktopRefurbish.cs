using System;
using System.Runtime.InteropServices;

namespace LanroTra
{
	public class DesktopRefurbish
	{
		[DllImport("shell32.dll")]
		public static extern void SHChangeNotify(HChangeNotifyEventID wEventId, HChangeNotifyFlags uFlags, IntPtr dwItem1, IntPtr dwItem2);
	}

	public enum HChangeNotifyEventID
	{
		/// <summary>
		/// Passing this event to SHChangeNotify tells the shell that file associations changed.
		/// </summary>
		SHCNE_ASSOCCHANGED = 0x08000000
	}

	public enum HChangeNotifyFlags
	{
		SHCNF_IDLIST = 0
	}
}

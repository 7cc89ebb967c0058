using CefSharp;
using CefSharp.WinForms;
using pdf;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanroTra
{
	public partial class MenuHandler : IContextMenuHandler
	{
		public delegate void RetranslateHandler();

		public delegate void CopyOriginalHandler();

		public delegate void CopyOriginalAndTranslationHandler();

		public delegate void CopyTranslationHandler();

		public event RetranslateHandler RetranslateRequested;

		public event CopyOriginalHandler CopyOriginalRequested;

		public event CopyTranslationHandler CopyTranslationRequested;

		public event CopyOriginalAndTranslationHandler CopyOriginalAndTranslationRequested;

		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
		public static extern void keybd_event(Keys bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

		public void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
		{
			// These items go after Chromium's defaults. Their IDs, counted from UserFirst, must
			// stay in step with the cases in OnContextMenuCommand.
			model.AddItem(CefMenuCommand.UserFirst, "重新翻译");
			model.AddItem(CefMenuCommand.UserFirst + 1, "复制原文");
			model.AddItem(CefMenuCommand.UserFirst + 2, "复制译文");
			model.AddItem(CefMenuCommand.UserFirst + 3, "复制原文和译文");
		}

		public bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
		{
			// True marks the command as handled. IDs outside UserFirst to UserFirst+3 fall through
			// to Chromium's own handling.
			switch (commandId)
			{
				case CefMenuCommand.UserFirst:
					// With no subscriber the command does nothing but is still reported as
					// handled.
					RetranslateRequested?.Invoke();
					return true;
				case CefMenuCommand.UserFirst + 1:
					CopyOriginalRequested?.Invoke();
					return true;
				case CefMenuCommand.UserFirst + 2:
					CopyTranslationRequested?.Invoke();
					return true;
				case CefMenuCommand.UserFirst + 3:
					CopyOriginalAndTranslationRequested?.Invoke();
					return true;
			}
			return false;
		}

		public void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame)
		{
		}

		public bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
		{
			// False lets Chromium show its own menu, including the items added above.
			return false;
		}
	}
}

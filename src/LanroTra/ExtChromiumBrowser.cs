using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using CefSharp.WinForms.Internals;

namespace LanroTra
{
	public class ExtChromiumBrowser : ChromiumWebBrowser
	{
		public event EventHandler<NewWindowEventArgs> NewWindow;

		public ExtChromiumBrowser()
			: base("")
		{
			// Every popup request from a page goes through this handler, which raises NewWindow
			// instead of opening a window.
			LifeSpanHandler = new NewWindowLifeSpanHandler();
		}

		public void OnNewWindow(NewWindowEventArgs e)
		{
			NewWindow?.Invoke(this, e);
		}

		// Turns a page's request for a new window into NewWindow and cancels the popup.
		private class NewWindowLifeSpanHandler : ILifeSpanHandler
		{
			/// <summary>
			/// The cast holds because this private handler is only ever attached by the
			/// ExtChromiumBrowser constructor.
			/// </summary>
			public bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
			{
				((ExtChromiumBrowser)chromiumWebBrowser).OnNewWindow(new NewWindowEventArgs(windowInfo, targetUrl));
				newBrowser = null;
				// Returning true cancels the popup, so newBrowser stays null because no browser is
				// created.
				return true;
			}

			public void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser)
			{
			}

			public bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser)
			{
				// False lets the browser close normally.
				return false;
			}

			public void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser)
			{
			}
		}
	}
}

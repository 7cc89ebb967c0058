// Stand-in for CefSharp's handler interfaces and the types in their signatures.
// CefSharp (an embedded Chromium engine) runs only on Windows and is not served here;
// this holds only what LanroTra uses or implements, with CefSharp's signatures.
using System.Collections.Generic;

namespace CefSharp
{
	/// <summary>
	/// Empty in this stub; CefSharp's IWebBrowser declares navigation and script members.
	/// </summary>
	public interface IWebBrowser
	{
	}

	public interface IBrowser
	{
	}

	public interface IFrame
	{
	}

	public interface IContextMenuParams
	{
	}

	public interface IRunContextMenuCallback
	{
	}

	public interface IPopupFeatures
	{
	}

	public interface IWindowInfo
	{
	}

	public interface IBrowserSettings
	{
	}

	public enum CefMenuCommand
	{
		UserFirst = 26500
	}

	public enum CefEventFlags
	{
		None = 0
	}

	public enum WindowOpenDisposition
	{
		NewForegroundTab = 3
	}

	public interface IMenuModel
	{
		int Count { get; }

		bool AddItem(CefMenuCommand commandId, string label);

		CefMenuCommand GetCommandIdAt(int index);

		string GetLabelAt(int index);
	}

	// The menu that the stand-in browser hands to a context menu handler.
	public class MenuModel : IMenuModel
	{
		private readonly List<KeyValuePair<CefMenuCommand, string>> items = new List<KeyValuePair<CefMenuCommand, string>>();

		public int Count => items.Count;

		public bool AddItem(CefMenuCommand commandId, string label)
		{
			items.Add(new KeyValuePair<CefMenuCommand, string>(commandId, label));
			return true;
		}

		public CefMenuCommand GetCommandIdAt(int index) => items[index].Key;

		public string GetLabelAt(int index) => items[index].Value;
	}

	public interface IContextMenuHandler
	{
		void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);

		bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);

		void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);

		bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
	}

	public interface ILifeSpanHandler
	{
		bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);

		void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser);

		bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser);

		void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser);
	}
}

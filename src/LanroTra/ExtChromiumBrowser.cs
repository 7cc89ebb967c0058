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
	}
}

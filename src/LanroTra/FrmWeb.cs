using System;
using System.ComponentModel;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using CefSharp.WinForms.Internals;
using pdf;

namespace LanroTra
{
	public class FrmWeb : Form
	{
		private IContainer components;

		private ExtChromiumBrowser extChromiumBrowser1;
	}

	public class NewWindowEventArgs : EventArgs
	{
		private IWindowInfo _windowInfo;

		public string Url { get; set; }
	}
}

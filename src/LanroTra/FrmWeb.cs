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

		public FrmWeb(string url)
		{
			InitializeComponent();
			// Adds the translation commands to this page's context menu.
			extChromiumBrowser1.MenuHandler = new MenuHandler();
			// Subscribed before Load so that popups raised by the first page are caught too.
			extChromiumBrowser1.NewWindow += extChromiumBrowser1_NewWindow;
			extChromiumBrowser1.Load(url);
		}

		private void extChromiumBrowser1_NewWindow(object sender, NewWindowEventArgs e)
		{
			// Popup requests arrive off the UI thread, so loading is marshalled back. The popup
			// URL replaces the current page in this same window.
			this.InvokeOnUiThreadIfRequired(() => extChromiumBrowser1.Load(e.Url));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			extChromiumBrowser1 = new ExtChromiumBrowser();
			SuspendLayout();
			extChromiumBrowser1.Dock = DockStyle.Fill;
			extChromiumBrowser1.Name = "extChromiumBrowser1";
			ClientSize = new System.Drawing.Size(1000, 700);
			Controls.Add(extChromiumBrowser1);
			Name = "FrmWeb";
			Text = "LanroTra";
			ResumeLayout(false);
		}
	}

	public class NewWindowEventArgs : EventArgs
	{
		private IWindowInfo _windowInfo;

		public string Url { get; set; }

		public NewWindowEventArgs(IWindowInfo windowInfo, string url)
		{
			_windowInfo = windowInfo;
			Url = url;
		}
	}
}

// Stand-in for CefSharp.WinForms: a plain Windows Forms control in place of the Chromium browser.
// It renders no page: it keeps and shows its address, and on a right click it asks its
// MenuHandler for the menu items, shows them, and hands the chosen one back, as the browser would.
using System;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
	public class ChromiumWebBrowser : Control, IWebBrowser
	{
		public ChromiumWebBrowser(string address)
		{
			Address = address;
		}

		public string Address { get; private set; }

		public IContextMenuHandler MenuHandler { get; set; }

		public ILifeSpanHandler LifeSpanHandler { get; set; }

		public void Load(string url)
		{
			Address = url;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, Address, Font, ClientRectangle, ForeColor, TextFormatFlags.Left);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Right || MenuHandler == null)
			{
				return;
			}
			MenuModel model = new MenuModel();
			// This stub passes null for browser, frame and parameters; CefSharp passes real
			// objects.
			MenuHandler.OnBeforeContextMenu(this, null, null, null, model);
			ContextMenuStrip menu = new ContextMenuStrip();
			for (int i = 0; i < model.Count; i++)
			{
				CefMenuCommand commandId = model.GetCommandIdAt(i);
				menu.Items.Add(model.GetLabelAt(i), null, (sender, args) => MenuHandler.OnContextMenuCommand(this, null, null, null, commandId, CefEventFlags.None));
			}
			menu.Show(this, e.Location);
		}
	}
}

namespace CefSharp.WinForms.Internals
{
	public static class ControlExtensions
	{
		public static void InvokeOnUiThreadIfRequired(this Control control, Action action)
		{
			if (control.InvokeRequired)
			{
				control.BeginInvoke(action);
			}
			else
			{
				action();
			}
		}
	}
}

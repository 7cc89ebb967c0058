using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CefSharp;
using LanroTra;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanroTra.Tests
{
	public class WebWindowTests
	{
		[Fact]
		public void SecondStartSignalsTheFirstAndExits()
		{
			bool createdNew;
			// Creating the named event here takes the first-instance role, so Main must signal it
			// and return.
			using (EventWaitHandle first = new EventWaitHandle(false, EventResetMode.AutoReset, "LanroTra", out createdNew))
			{
				typeof(FrmWeb).Assembly.GetType("pdf.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
				// WaitOne(0) checks the signal without blocking.
				Assert.True(first.WaitOne(0));
			}
		}

		[Fact]
		public void PopupOpensInTheSameWindow()
		{
			using (FrmWeb frmWeb = new FrmWeb("https://fanyi.example/"))
			{
				ExtChromiumBrowser browser = frmWeb.Controls.OfType<ExtChromiumBrowser>().Single();
				bool noJavascriptAccess = false;
				IWebBrowser newBrowser;
				bool cancelled = browser.LifeSpanHandler.OnBeforePopup(browser, null, null, "https://fanyi.example/popup", "_blank", WindowOpenDisposition.NewForegroundTab, true, null, null, null, ref noJavascriptAccess, out newBrowser);
				// True cancels the popup; the target URL is loaded in this browser instead.
				Assert.True(cancelled);
				Assert.Null(newBrowser);
				Assert.Equal("https://fanyi.example/popup", browser.Address);
			}
		}

		[Fact]
		public void ContextMenuOffersFourItemsEachRaisingItsOwnEvent()
		{
			using (FrmWeb frmWeb = new FrmWeb(""))
			{
				MenuHandler handler = (MenuHandler)frmWeb.Controls.OfType<ExtChromiumBrowser>().Single().MenuHandler;
				string raised = "";
				// Each event appends its letter, so the string records which events fired and in
				// what order.
				handler.RetranslateRequested += () => raised += "R";
				handler.CopyOriginalRequested += () => raised += "O";
				handler.CopyTranslationRequested += () => raised += "T";
				handler.CopyOriginalAndTranslationRequested += () => raised += "B";
				MenuModel model = new MenuModel();
				handler.OnBeforeContextMenu(null, null, null, null, model);
				Assert.Equal(new[] { "重新翻译", "复制原文", "复制译文", "复制原文和译文" }, Enumerable.Range(0, model.Count).Select(model.GetLabelAt));
				for (int i = 0; i < model.Count; i++)
				{
					Assert.True(handler.OnContextMenuCommand(null, null, null, null, model.GetCommandIdAt(i), CefEventFlags.None));
				}
				Assert.Equal("ROTB", raised);
				// False tells the browser the command was not handled here.
				Assert.False(handler.OnContextMenuCommand(null, null, null, null, CefMenuCommand.UserFirst + 4, CefEventFlags.None));
			}
		}
	}
}

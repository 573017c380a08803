/*
 * The button click maps the chosen category to an id and sends the browser to that category's
 * articles page. Showing the form reloads the data lists.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using Obsalin.Shared;
using System;
using WebView2.DevTools.Dom;

namespace Obsalin
{
	/// <summary>
	/// TALBEZADOTCOM
	/// </summary>
	public partial class FrmDrabeTia : FrmWithCallBack
	{
		private async void buttonX1_Click(object sender, EventArgs e)
		{
			try
			{
				Session.Category = Category.Text;
				string kategori_id = GetCategoryId(Session.Category);
				// The id becomes the last path segment, e.g. an id X gives UrlUtama +
				// "/pages/articles/X".
				string url = UrlUtama + "/pages/articles/" + kategori_id;

				if (Browser != null)
				{
					// Any page load in progress is stopped before the new navigation begins.
					Browser.WebView.Stop();
					await Browser.NavigateAndWaitAsync(url, 30000);
				}
			}
			catch (Exception ex)
			{
				AddLog($"Error: {ex.Message}", "", true);
			}
		}

		private async void FrmScrapTalbezaX_Shown(object sender, EventArgs e)
		{
			await SetDataList(true);
		}
	}
}

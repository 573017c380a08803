/*
 * Option handlers. The options dialog edits the session and, when its filter URLs change, tears
 * down and rebuilds the browser. Refresh reloads the data lists. Picking a category navigates to
 * that category's articles page.
 */
using System;
using Obsalin.Shared;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        private async void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // The old value is captured before the dialog, which receives Session, so the two
            // values can be compared afterwards.
            string filterUrls = Session.Cfg.FilterUrls;
            FrmIndonetworkCoIdSetting frmSetting = new FrmIndonetworkCoIdSetting(Session);
            frmSetting.Render();
            frmSetting.ShowDialog();

            if(frmSetting.IsOK)
            {
                SaveSession(true);

                string newFilterUrls = Session.Cfg.FilterUrls;

                if(filterUrls != newFilterUrls)
                {
                    // The driver and browser are released first, then a fresh browser is set up
                    // and initialised.
                    Driver?.DisposeAsync();
                    Browser?.DisposeBrowser();

                    SetupBrowser();

                    await Browser.InitBrowser();
                }
            }

            frmSetting.Dispose();
        }
                
        private async void BtnRefreshList_Click(object sender, EventArgs e)
        {
            await SetDataList(true);
        }

        private async void Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            // step tracks progress through the handler, so a logged failure in GetCategoryId shows
            // step 2.
            int step = 0;
            try
            {
                step = 1;
                Session.Category = Category.Text;
               
                step = 2;
                var categoryId = GetCategoryId(Session.Category);

                step = 3;
                string url = UrlUtama + "/pages/articles/" + categoryId;

                step = 4;

                if (Browser!= null)
                {
                    Browser.WebView.Stop();
                    
                    await Browser.NavigateAndWaitAsync(url, 30000);
                }
            }
            catch (Exception ex)
            {
                // The format puts the message first and the step second, e.g. "timeout - 4".
                AddLog(string.Format("{1} - {0}", step, ex.Message), "傛催催傱催", true);
            }

        }
    }
}

using System;
using Obsalin.Shared;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        private async void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            string xe = Session.Cfg.FilterUrls;
            FrmIndonetworkCoIdSetting giu = new FrmIndonetworkCoIdSetting(Session);
            giu.Render();
            giu.ShowDialog();

            if(giu.IsOK)
            {
                SaveSession(true);

                string ez = Session.Cfg.FilterUrls;

                if(xe != ez)
                {
                    Driver?.DisposeAsync();
                    Browser?.DisposeBrowser();

                    SetupBrowser();

                    await Browser.InitBrowser();
                }
            }

            giu.Dispose();
        }
                
        private async void BtnRefreshList_Click(object sender, EventArgs e)
        {
            await SetDataList(true);
        }

        private async void Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            int gna = 0;
            try
            {
                gna = 1;
                Session.Category = Category.Text;
               
                gna = 2;
                var ony = GetCategoryId(Session.Category);

                gna = 3;
                string trj = UrlUtama + "/pages/articles/" + ony;

                gna = 4;

                if (Browser!= null)
                {
                    Browser.WebView.Stop();
                    
                    await Browser.NavigateAndWaitAsync(trj, 30000);
                }
            }
            catch (Exception ex)
            {
                AddLog(string.Format("{1} - {0}", gna, ex.Message), "傛催催傱催", true);
            }

        }
    }
}

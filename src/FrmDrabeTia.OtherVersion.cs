/*
 * Drives a web-view scraping workflow on the form, logging each step through AddLog. GetList loads
 * the current page, gathers each image's data-src into the shared GlobeVar.OnlyDownloadImages
 * list, downloads those images off the UI thread, imports and saves results to the chosen list,
 * then calls ScrollAndNextPage. GetDetail takes the first record, navigates to its URL and may
 * save a canvas snapshot into GlobeVar.Images. It reads the AJAX detail JSON, retrying once, maps
 * it onto the record, saves it and chains to ProcessDataAsync. Both long methods bracket their
 * work with StartProgress and EndProgress.
 */
using Data.Server.Db.Com;
using Obsalin.Mapster;
using Obsalin.Model;
using Obsalin.Model.Talbezacom;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin.Scrape;
using Sunny.UI.Win32;
using System.IO;
using Data.Server.Json;
using Obsalin.Model.Data;
using AngleSharp.Html.Parser;
using AngleSharp.Dom;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        /// <summary>
        /// Tidur sementara untuk sinkronasi webview dev kit
        /// pada webview1_NavigationCompleted
        /// </summary>
        public void ShowWaiting(int inSecond)
        {
            // Invoke runs the dialog on the UI thread, so this can be called from any thread, and
            // because Invoke is synchronous the caller blocks until the dialog closes.
            this.Invoke(new Action(() =>
            {
                var dlg = new FrmWaiting
                {
                    Duration = inSecond
                };

                dlg.ShowDialog();
            }));
        }

        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {
            // When Log is null the message is dropped; otherwise it is tagged with ToolName.
            if (Log != null)
                Log.AddData(ToolName, Message, Category, AddToDebug);
        }

        public void TranslateForm()
        {
            // Labels, buttons, menu items and tabs take their text from matching properties of
            // CT.Current, and Log and Result are null-checked before translating themselves.
            CT Hasil = CT.Current;
            LblCategory.Text = Hasil.Category;
            LblLimitResults.Text = Hasil.LimitResults;
            LblData.Text = Hasil.Data;
            LblSaveToList.Text = Hasil.SaveToList;
            LblOptions.Text = Hasil.Options;
            IsDebug.Text = Hasil.IsDebug;
            IsLoadImages.Text = Hasil.IsLoadImages;
            BtnProses.Text = Hasil.Start;
            BtnContinue.Text = Hasil.Continue;
            BtnExportToExcel.Text = Hasil.ExportToExcel;
            BtnOtherOptions.Text = Hasil.OtherOptions;
            BtnActions.Text = Hasil.Actions;
            MnClearCache.Text = Hasil.ClearCache;
            MnTest.Text = Hasil.Test;
            TabProcess.Text = Hasil.Process;
            TabResult.Text = Hasil.Results;
            TabLogs.Text = Hasil.Logs;
            Log?.Translate();
            Result?.Translate();
        }

        /// <summary>
        /// Next page, dont forget to Reprocess after this.
        /// </summary>
        public async Task ScrollAndNextPage()
        {
            // Any other ToolName leaves _result as "", which is not "0", so the else branch still
            // waits for the HTML.
            var _result = "";
            if (ToolName == "AliExpressCom")
                _result = await WebView.ScrollAndNextPageAliexpressCom();
            else if (ToolName == "TalbezaCom")
                _result = await WebView.ScrollAndNextPageTalbezaCom();
            // A result of "0" means no further page, and only then is the message box shown.
            if (_result == "0")
            {
                MessageBox.Show(UIMessageBox.SysLanguage.MsgNoMorePage,
                    Sunny.UI.BaseConfig<UIMessageBoxConfig>.Current.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                _result = await WebView.WaitOutHTML();
            }
        }

        public async Task GetList()
        {
            this.StartProgress();
            // The limit box is parsed as an integer and scaled by the page count, so 20 items on
            // Page 2 logs "x3" and asks ProcessWithDelay for 20*3+5 = 65.
            var Lists = Convert.ToInt32(LimitResults.Text.Trim());
            this.AddLog("Load Limit Result (x" + (Page + 1) + "): " + Lists + " Items");
            await WebView.ProcessWithDelay(Lists * (Page + 1) + 5);
            this.AddLog("Load Elements");
            await WebView.LoadElements();


            this.AddLog("Load Element Images");
            // Image handling and DeleteTable only run when the returned table has rows.
            var _databaseelements = await WebView.JS.DatabaseElements.GetList();
            if (_databaseelements.Rows.Count > 0)
            {
                // If the result is not a JObject the cast yields null, image collection is
                // skipped, but the table is still deleted.
                var JObj = _databaseelements as Newtonsoft.Json.Linq.JObject;
                if (JObj != null)
                {
                    var Src = JObj.Value<string>("Images");
                    // The "Images" value is an HTML string, parsed with AngleSharp so its img
                    // elements can be walked.
                    IDocument Document = new HtmlParser().ParseDocument(Src);
                    this.AddLog("Load Image Count: " + Document.Images.Length);

                    for (int i = 0; i < Document.Images.Length; i++)
                    {
                        var TempElement = Document.Images[i];
                        // Each image is read in its own try block, so an exception on one element
                        // does not stop the loop.
                        try
                        {
                            string _att = TempElement.GetAttribute("data-src");
                            GlobeVar.OnlyDownloadImages.Add(_att);
                        }
                        catch { }
                    }
                    // The list is shared global state, and the download runs through Task.Run so
                    // the UI thread stays free while Operators.DownloadImages works.
                    if (GlobeVar.OnlyDownloadImages.Count > 0)
                    {
                        this.AddLog("Downloading Images", "Get");
                        await Task.Run(() =>
                        {
                            Operators.DownloadImages();
                        });
                        this.AddLog("Finish Download Images", "Success");
                    }
                }
                _databaseelements.DeleteTable();
            }
            this.AddLog("Import To Result");
            await Result.Import();
            this.AddLog("Add Data");
            await Result.AddData(new Scrape0());
            // The SaveToList selection is converted through STON and ValueFrom into the ListID
            // target for the save.
            await Result.SaveToListDB((ListID)((STON)SaveToList.SelectedIndex).ValueFrom());



            if (ToolName == "AliExpressCom")
                this.AddLog("Scroll page for next page..", "Proses");

            // A fixed two-second pause separates saving from moving to the next page.
            await Task.Delay(2000);
            // next page
            await ScrollAndNextPage();
            // The delay is Lists*0.0025 ms truncated to int, so 100 items gives 0 ms and 1000
            // items gives 2 ms.
            await Task.Delay((int)(Lists * 0.0025));
            this.EndProgress();
        }

        public async void GetDetail()
        {
            // Works on the first record of DataRecordsAxData, so at least one record must exist.
            var ZeroItem = Result.DataRecordsAxData[0];
            var _url = ZeroItem.Url;
            if (!Main.IsValidURL(_url))
            {
                MessageBox.Show(UIMessageBox.SysLanguage.InValidURL, Sunny.UI.BaseConfig<UIMessageBoxConfig>.Current.Caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            this.AddLog(_url, "URL");
            this.StartProgress();

            // LoadCompleted is called before Navigate and Done is awaited after it, bracketing the
            // page load.
            WebView.LoadCompleted();
            await WebView.Web.Client.Navigate(_url);
            await WebView.Done();

            var _canvas = await WebView.CanvasGet();
            // A non-blank canvas is saved as a jpg named after the record Code in the temp path,
            // made absolute, and stored in GlobeVar.Images.
            if (!string.IsNullOrWhiteSpace(_canvas))
            {
                string _path = Path.Combine(FileOps.TempPath, ZeroItem.Code + ".jpg");
                _path = Path.GetFullPath(_path);
                this.AddLog(_path, "Zoom");
                await _canvas.ToImage(_path);
                GlobeVar.Images = _path;
            }
            // AliExpressCom pages get extra processing, element loading, scrolling and a
            // global-variable override before the detail is read.
            if (ToolName == "AliExpressCom")
            {
                await WebView.ProcessWithDelay(2000);
                await WebView.LoadElements();
                await WebView.ScrollWithDelay(2000, 0);
                await WebView.OverrideGlobalVariable();
            }
            var _js_ajaxhtml = await WebView.GetAjaxDetailFromJS();
            this.AddLog(_js_ajaxhtml, "Load JS");
            this.AddLog("Result AJAX: " + _js_ajaxhtml.Length);
            // If the first detail is judged empty, the global variable is overridden again and the
            // detail fetched once more; a second failure logs Stopped and returns without saving.
            if (_js_ajaxhtml.AllNull())
            {
                this.AddLog("Re-Process..");
                // One More Loader
                await WebView.OverrideGlobalVariable();
                string _second_load = await WebView.GetAjaxDetailFromJS();
                this.AddLog("Result Second AJAX : " + _second_load);
                if (_second_load.AllNull())
                {
                    this.AddLog("Second load, " + _second_load.Length + ", Data not valid.", "Stopped");
                    EndProgress();
                    return;
                }
                else
                {
                    // The JSON is parsed into LastDetails and Adapt copies its values onto
                    // ZeroItem.
                    LastDetails _details = (LastDetails)Serenity.JsonHandler.ParseJson(_second_load, typeof(LastDetails));
                    ZeroItem = _details.Adapt(ZeroItem);
                }
            }
            else
            {
                LastDetails _details = (LastDetails)Serenity.JsonHandler.ParseJson(_js_ajaxhtml, typeof(LastDetails));
                ZeroItem = _details.Adapt(ZeroItem);
            }
            //save to excel
            if (DataRecordItem.SaveDetailsToExcel)
            {
                this.AddLog("Saving details to excel..", "Saving");
                string _res = ZeroItem.AddCSVWithHeader();
                this.AddLog("Add excel result: " + _res + " (" + FileOps.CsvFullFilename + ")");
            }
            // add to list db
            await Result.AddData(ZeroItem, LastFocus + 1);
            this.AddLog("Salin ke: " + ((ListID)((STON)SaveToList.SelectedIndex).ValueFrom()).GetDescription());
            await Result.SaveToListDB((ListID)((STON)SaveToList.SelectedIndex).ValueFrom());
            EndProgress();
            this.AddLog("Success, Process next item.", "Info");
            // After saving, control passes to ProcessDataAsync, continuing with the next item as
            // the log line states.
            await ProcessDataAsync();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, then the base class
            // finishes cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Windows form for the listing collector tool. It is COM-visible with an auto-dual interface, so
 * COM callers can reach its public methods. ShowWaiting shows a waiting form on the UI thread and
 * can close it after a timeout. AddLog forwards messages to the Log panel when one exists.
 * TranslateForm sets every label, button, menu and tab text from the current FormTexts
 * configuration, then passes the call on to the Log and Result panels.
 */
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        public void ShowWaiting(int inSecond)
        {
            // Invoke runs the body on the UI thread and blocks the caller until it finishes.
            // Callers on worker threads can therefore use this method.
            this.Invoke(new Action(() =>
            {
                try
                {
                    StartWaitingForm();
                    // -1 keeps the waiting form open until StopWaitingForm is called elsewhere.
                    // Any other value schedules the close, so 3 becomes a 3000 ms delay.
                    if (inSecond != -1)
                    {
                        Task.Delay(inSecond * 1000).ContinueWith(t => StopWaitingForm());
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and not rethrown, so the caller never sees them.
                    Lib.LogError(ex, ex.Message);
                }
            }));
        }


        /// <summary>
        /// Pesan out akan masuk ke sini
        /// </summary>
        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {
            // When Log has not been assigned, the message is silently discarded.
            if (Log != null) Log.AddData(ToolName, Message, Category, AddToDebug, "");
        }


        public void TranslateForm()
        {
            // Every text comes from the one shared FormTexts instance, so switching its language
            // and calling this method again retranslates the form.
            var LG = BaseConfig<FormTexts>.Current;
            LblCategory.Text = LG.Category;
            LblLimitResults.Text = LG.LimitResults;
            LblData.Text = LG.Data;
            LblSaveToList.Text = LG.SaveToList;

            LblOptions.Text = LG.Options;
            IsDebug.Text = LG.IsDebug;
            IsLoadImages.Text = LG.IsLoadImages;
            BtnProses.Text = LG.Start;
            BtnContinue.Text = LG.Continue;
            BtnExportToExcel.Text = LG.ExportToExcel;
            BtnOtherOptions.Text = LG.OtherOptions;
            BtnActions.Text = LG.Actions;

            MnClearCache.Text = LG.ClearCache;
            MnTest.Text = LG.Test;
            TabProcess.Text = LG.Process;
            TabResult.Text = LG.Results;
            TabLogs.Text = LG.Logs;

            // The Log and Result panels are optional and are skipped while null.
            if (Log != null) Log.Translate();
            if (Result != null) Result.Translate();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not from a
            // finalizer pass.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

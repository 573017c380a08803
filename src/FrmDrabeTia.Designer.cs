using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmDrabeTia
    {
        /// <summary>
        /// Builds the controls declared in FrmDrabeTia.cs and wires their handlers; TranslateForm
        /// sets their texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainContainer = new Sunny.UI.UISplitContainer { Size = new Size(1040, 620), Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel2, SplitterDistance = 640 };
            this.Tab1 = new Sunny.UI.UITabControl { Dock = DockStyle.Fill };
            this.TabProcess = new TabPage { Name = "TabProcess" };
            this.TabResult = new TabPage { Name = "TabResult" };
            this.TabLogs = new TabPage { Name = "TabLogs" };
            this.LblData = new Sunny.UI.UILabel { Location = new Point(10, 10), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            this.LblCategory = new Sunny.UI.UILabel { Location = new Point(10, 43), AutoSize = true };
            this.Category = new Sunny.UI.UIComboBox { Location = new Point(120, 40), Width = 220 };
            this.LblLimitResults = new Sunny.UI.UILabel { Location = new Point(10, 78), AutoSize = true };
            this.LimitResults = new Sunny.UI.UITextBox { Location = new Point(120, 75), Width = 100 };
            this.LblSaveToList = new Sunny.UI.UILabel { Location = new Point(10, 113), AutoSize = true };
            this.SaveToList = new Sunny.UI.UIComboTreeView { Location = new Point(120, 110), Size = new Size(160, 100) };
            this.BtnAddList = new Sunny.UI.UISymbolButton { Location = new Point(285, 110), Width = 75, Text = "Add" };
            this.BtnRefreshList = new Sunny.UI.UISymbolButton { Location = new Point(285, 143), Width = 75, Text = "Refresh" };
            this.LblOptions = new Sunny.UI.UILabel { Location = new Point(10, 225), AutoSize = true };
            this.IsDebug = new Sunny.UI.UICheckBox { Location = new Point(120, 222), AutoSize = true };
            this.IsLoadImages = new Sunny.UI.UICheckBox { Location = new Point(120, 250), AutoSize = true };
            this.BtnOtherOptions = new Sunny.UI.UIButton { Location = new Point(120, 280), Width = 110 };
            this.BtnActions = new Sunny.UI.UIButton { Location = new Point(240, 280), Width = 100 };
            this.BtnProses = new Sunny.UI.UIButton { Location = new Point(10, 325), Size = new Size(160, 35) };
            this.BtnContinue = new Sunny.UI.UIButton { Location = new Point(180, 325), Size = new Size(160, 35), Visible = false };
            this.BtnExportToExcel = new Sunny.UI.UIButton { Location = new Point(10, 368), Size = new Size(160, 30), Visible = false };
            this.Progres = new Sunny.UI.UIProcessBar { Location = new Point(10, 408), Width = 330, Visible = false };
            this.Waiting = new Sunny.UI.UIProgressIndicator { Location = new Point(10, 440), Width = 330, Visible = false };
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components) { Interval = 1000 };
            this.MnActions = new Sunny.UI.UIContextMenuStrip();
            this.MnClearCache = new ToolStripMenuItem { Name = "MnClearCache" };
            this.MnTest = new ToolStripMenuItem { Name = "MnTest" };

            this.MnActions.Items.AddRange(new ToolStripItem[] { this.MnClearCache, this.MnTest });
            this.TabProcess.Controls.AddRange(new Control[] {
                this.LblData, this.LblCategory, this.Category, this.LblLimitResults, this.LimitResults,
                this.LblSaveToList, this.SaveToList, this.BtnAddList, this.BtnRefreshList, this.LblOptions,
                this.IsDebug, this.IsLoadImages, this.BtnOtherOptions, this.BtnActions, this.BtnProses,
                this.BtnContinue, this.BtnExportToExcel, this.Progres, this.Waiting });
            this.Tab1.TabPages.AddRange(new TabPage[] { this.TabProcess, this.TabResult, this.TabLogs });
            this.MainContainer.Panel2.Controls.Add(this.Tab1);
            this.Controls.Add(this.MainContainer);
            this.ClientSize = new Size(1040, 620);
            this.Text = "Talbeza.com";

            this.BtnProses.Click += this.BtnProses_Click;
            this.BtnContinue.Click += this.BtnContinue_Click;
            this.BtnExportToExcel.Click += this.BtnExportToExcel_Click;
            this.BtnActions.Click += this.BtnActions_Click;
            this.BtnOtherOptions.Click += this.BtnOtherOptions_Click;
            this.BtnRefreshList.Click += this.BtnRefreshList_Click;
            this.BtnAddList.Click += this.BtnAddList_Click;
            this.MnClearCache.Click += this.MnClearCache_Click;
            this.MnTest.Click += this.MnTest_Click;
            this.LimitResults.KeyDown += this.LimitResults_KeyDown;
            this.LimitResults.TextChanged += this.LimitResults_TextChanged;
            this.IsDebug.CheckedChanged += this.IsDebug_CheckedChanged;
            this.IsLoadImages.CheckedChanged += this.IsLoadImages_CheckedChanged;
            this.Category.SelectedIndexChanged += this.Category_SelectedIndexChanged;
            this.TimerWaiting.Tick += this.TimerWaiting_Tick;
            this.Load += this.FrmDrabeTia_Load;
            this.FormClosing += this.FrmDrabeTia_FormClosing;
        }
    }
}

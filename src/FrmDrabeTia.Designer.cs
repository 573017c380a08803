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
            this.Category.Items.AddRange(new object[]
            {
                global::Module1.SERT(@"퀖퀿턈퀶퀧큷큺큷퀖텈퀶킰큷텧턈퀻퀲퀺퀲큷퀚퀶퀼퀾퀹퀶퀻퀶퀥텦", 1136382035),
                global::Module1.SERT(@"낗낻내낷낺낷낼냶낆낷낽낳낢낺낳낻낳냶낛낷낽낿낸낷낺낷낤뇧", 1420013778),
                global::Module1.SERT(@"癯癜癏癌癏瘎癘癋瘎癯癜癏盉瘎白癋癅癚盘癜盒", 841381418),
                global::Module1.SERT(@"엦엕쒖엓엊없얇열엎엔엓엂엊엋엂엕엎", 2122892707),
                global::Module1.SERT(@"滳滋滓滙滙滓滐澃溒滿滓滙滛滜滓滞滓滀澃", 1208512174),
                global::Module1.SERT(@"漜漿漭漵湯潾潱潾漓漿漪漼漿漿潾漓漿漵漷漰漻漲漻漬漷", 489254746),
                global::Module1.SERT(@"⏟⏸⏱⏸⏹⏴⏤⏸⎽⎲⎽⏕⏴⏧⏰⏸⏩⎽⏜⏯⏼⍺⏱⏼⏯⊬", 274670489),
                global::Module1.SERT(@"楿楖楟楑楎楈楓楑椚楷楕楎楕楈楏椕楷楛楑楓楔楛楖楛楈栋", 1622698294),
                global::Module1.SERT(@"⊟⊶⊿⊱⊮⊨⊳⊱⊶⊳⋺⊟⊶⋺⊛⊶⊿⊮⊶⊿⊨⊳", 889201366),
                global::Module1.SERT(@"惭惄惍惃惜惚惇惆惁惃悈惥惉惃惁惆惉惄惉惚憙", 1984848036),
                global::Module1.SERT(@"쳌쳧쳭챵쳺쳽쳻쳠첩쳄쳨쳢쳠쳧쳨쳥쳨쳻춸", 123456645),
                global::Module1.SERT(@"ㅩㅂㅉㅞㅆㅅㄌㅿㅅㅟㅘㅉㅁㅀㅉㅞㅅ", 26030376),
                global::Module1.SERT(@"꽺꽘꽓꽘꽑꼝꽼꽐꽜꿚꽑긌꼝꽰꽜꽖꽔꽓꽜꽑꽜꽏", 715435833),
                global::Module1.SERT(@"弳弑弆弝彔弰徂弚很師很弙彔张弑弇弝弇弘弑弆弝", 1369071472),
                global::Module1.SERT(@"䷘䷱䷩䷦䷱䷾䷳䲡䷼䲡䷻", 1760644492),
                global::Module1.SERT(@"邉釰邳邥邠邷邠邵郡邷邤郡還邭郡邀邭邤邵邭邤邳邨", 546410685),
                global::Module1.SERT(@"⊦⋉⎹⊦⏸⋉⏷⏷⏢⎶⏛⏷⏽⏿⏸⏷⏺⏷⏤⊧", 2072388498),
                global::Module1.SERT(@"ᔳᔞᔝᔐᔍᔞᔋᔊᔞᔍᕟᔼᔖᔗᔞᔅᔓᔞᔍᑎᕐᔲᔞᔔᔖᔑᔞᔓᔞᔍᑎ", 117052795),
                global::Module1.SERT(@"╯╃╆╇╌│╯╃╉╋╌╃╎╃═␓", 1700865310),
                global::Module1.SERT(@"琲琚琋琞琓瑟畏甠琓琚琒琚瑟琲琞琔琖琑琞琓琞琍畎", 176649339),
                global::Module1.SERT(@"쐘쐤쐩쐻쐼쐡쐣쑨쐾쐭쑨쐘쐞쐋쑨쐅쐩쐣쐡쐦쐩쐤쐩쐺앹", 1150469188),
                global::Module1.SERT(@"귰귒귏귓귅귓궀귥귋귉귐귍귁귎귌귁귒겑", 584363420),
                global::Module1.SERT(@"녥념녃녅뀀넑녢녘녂녅녔녜녝녔녃녘넞논념녚녘녟념녝념녃뀀", 1102295341),
                global::Module1.SERT(@"뮍뮼뮲뮪뮭뮰뮵믹뮔뮸뮲뮰뮷뮸뮵뮸뮫뫨", 1529265109),
                global::Module1.SERT(@"楖楧楯楫楸楮楫楩椢楏楣楩楫楬楣楮楣楰栳", 3434750),
                global::Module1.SERT(@"磇磸磿硶碱碾碱磚磰磽磵禠磣磼磰碱磂磸磢磥磴磼磽磴磣磸", 417167501),
                global::Module1.SERT(@"꾖꾪꾫꾪꾤꿯꾟꾮꾽꼨꾮", 965783499)
            });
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

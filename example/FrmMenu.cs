// The host's part and no more: its main window, which shows a plug-in's form, starts the plug-in
// once shown and stops it on close, and shows what the plug-in reports in its status bar.
using System.Drawing;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;

namespace Example
{
    public class FrmMenu : Form
    {
        readonly ToolStripStatusLabel status = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        readonly ToolStripStatusLabel total = new ToolStripStatusLabel();

        public FrmMenu()
        {
            Text = "Obsalin";
            ClientSize = new Size(1100, 680);
            var bar = new StatusStrip();
            bar.Items.AddRange(new ToolStripItem[] { status, total });
            Controls.Add(bar);
        }

        public void Open(AppPlugin plugin)
        {
            var form = plugin.PluginForm();
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            Controls.Add(form);
            form.BringToFront();
            form.Show();
            Text = "Obsalin - " + plugin.Name();
            Shown += async (s, e) => await plugin.Start();
            FormClosing += (s, e) => plugin.Stop();
        }

        public void SetStatusBar(Account account, string text) => status.Text = account.Code + ": " + text;

        public void setTotalProcess(Account account, string count) => total.Text = count;

        public void CreateUpdate_Session(Account account, string count) => setTotalProcess(account, count);
    }
}

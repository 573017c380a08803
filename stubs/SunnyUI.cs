// Stand-in for the Sunny.UI control library (not served here): each UI* control is a thin
// subclass of the matching Windows Forms control, with the few members the plug-in calls.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Blue, Orange, Red }

    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }

    public class UISplitContainer : SplitContainer { }
    public class UITabControl : TabControl { }
    public class UICheckBox : CheckBox { }
    public class UILabel : Label { }
    public class UITextBox : TextBox { }
    public class UIComboBox : ComboBox { }
    public class UIProcessBar : ProgressBar { }
    public class UIProgressIndicator : ProgressBar
    {
        public UIProgressIndicator() => Style = ProgressBarStyle.Marquee;
    }
    public class UIContextMenuStrip : ContextMenuStrip { }

    public class UIButton : Button
    {
        public void ShowContextMenuStrip(ContextMenuStrip menu, int x, int y) => menu.Show(this, x, y);
    }

    public class UISymbolButton : UIButton { }

    /// <summary>A check-box tree; its text is the checked nodes' texts.</summary>
    public class UIComboTreeView : TreeView
    {
        /// <summary>
        /// The tree sits on the form itself with check boxes here, while Sunny.UI's UIComboTreeView
        /// is a combo box whose tree drops down below it.
        /// </summary>
        public UIComboTreeView() => CheckBoxes = true;

        public override string Text
        {
            get => string.Join("; ", Obsalin.Shared.TreeviewHelper.Descendants(Nodes).Where(n => n.Checked).Select(n => n.Text));
            set { }
        }
    }

    public class UIForm : Form
    {
        /// <summary>
        /// This stub ignores the style and showMask arguments and shows a plain modal box; Sunny.UI
        /// uses the style for the dialog's colours and, with showMask, darkens the form behind it.
        /// </summary>
        public bool ShowAskDialog(string title, string message, UIStyle style = UIStyle.Blue, bool showMask = false) =>
            ShowMessage(title, message, true, null);

        public void ShowWarningDialog(string message, bool showMask = false) => ShowMessage("Warning", message, false, null);

        public bool ShowInputStringDialog(ref string value, string title)
        {
            var input = new TextBox { Name = "Input", Text = value, Dock = DockStyle.Bottom };
            var ok = ShowMessage(title, title, true, input);
            if (ok) value = input.Text;
            return ok;
        }

        /// <summary>A modal box with the message, an input when given, OK and, when asking, Cancel.</summary>
        static bool ShowMessage(string title, string message, bool ask, TextBox input)
        {
            using var box = new Form { Text = title, Size = new Size(420, 180), StartPosition = FormStartPosition.CenterScreen };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            if (ask) buttons.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel });
            buttons.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK });
            box.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(10) });
            if (input != null) box.Controls.Add(input);
            box.Controls.Add(buttons);
            return box.ShowDialog() == DialogResult.OK;
        }
    }

    /// <summary>An edit dialog with OK and Cancel; OK sets IsOK when CheckData accepts the fields.</summary>
    public class UIEditForm : UIForm
    {
        public bool IsOK { get; private set; }

        public UIEditForm()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            var cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Name = "btnOK", Text = "OK" };
            ok.Click += (s, e) =>
            {
                if (!CheckData()) return;
                IsOK = true;
                DialogResult = DialogResult.OK;
            };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(buttons);
        }

        protected virtual bool CheckData() => true;
    }

    /// <summary>A short-lived tip window.</summary>
    public static class UIMessageTip
    {
        public static void ShowOk(string text, int delay = 1000)
        {
            var tip = new Form { Text = "Tip", FormBorderStyle = FormBorderStyle.FixedToolWindow, Size = new Size(360, 80), ShowInTaskbar = false };
            tip.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            var timer = new Timer { Interval = delay > 0 ? delay : 2000 };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            tip.Show();
            timer.Start();
        }
    }
}

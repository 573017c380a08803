using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmIndonetworkCoIdSetting : Sunny.UI.UIEditForm
    {
        /// <summary>A label and a field, named after the setting, for every AppSettings value.</summary>
        private void InitializeComponent()
        {
            var properties = typeof(AppSettings).GetProperties();
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = properties.Length + 1, AutoScroll = true, Padding = new Padding(10) };
            foreach (var property in properties)
            {
                Control field = property.PropertyType == typeof(bool) ? new CheckBox()
                    : property.PropertyType == typeof(int) ? new NumericUpDown { Maximum = 3600 }
                    : (Control)new TextBox { Width = 260, UseSystemPasswordChar = property.Name == nameof(AppSettings.Password) };
                field.Name = property.Name;
                table.Controls.Add(new Label { Text = property.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(field);
            }
            this.Controls.Add(table);
            table.BringToFront();
            this.Text = "Settings";
            this.ClientSize = new Size(460, 430);
        }
    }
}

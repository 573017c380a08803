/*
 * Maps each public property of AppSettings onto the control with the same name in the form. Render
 * copies values from the session's Cfg into the controls, and CheckData copies them back. A
 * CheckBox carries a bool, a NumericUpDown an int, and any other control its Text as a string.
 */
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The settings dialog for a session's AppSettings: OK writes the fields back, Cancel leaves them.</summary>
    public partial class FrmIndonetworkCoIdSetting : UIEditForm
    {
        private readonly AppSession Session;

        public FrmIndonetworkCoIdSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
        }

        public void Render()
        {
            foreach (var property in typeof(AppSettings).GetProperties())
            {
                // Find searches nested controls too, and [0] throws when no control has the
                // property's name.
                var field = Controls.Find(property.Name, true)[0];
                var value = property.GetValue(Session.Cfg);
                // The casts throw when a property's type does not fit its control, for example an
                // int property shown in a text box.
                if (field is CheckBox check) check.Checked = (bool)value;
                else if (field is NumericUpDown number) number.Value = (int)value;
                else field.Text = (string)value;
            }
        }

        protected override bool CheckData()
        {
            foreach (var property in typeof(AppSettings).GetProperties())
            {
                var field = Controls.Find(property.Name, true)[0];
                // Convert.ToInt32 rounds the decimal value to the nearest even integer, so 2.5
                // becomes 2.
                property.SetValue(Session.Cfg, field is CheckBox check ? check.Checked
                    : field is NumericUpDown number ? Convert.ToInt32(number.Value)
                    : (object)field.Text);
            }
            // Always returns true after writing every field.
            return true;
        }
    }
}

/*
 * Entry point: creates a demo account and the main window, opens the plug-in inside that window,
 * then runs the message loop until the window closes.
 */
using System;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var account = new Account { Code = "demo", Id = "1" };
            var menu = new FrmMenu();
            // Open must come before Run, because it hooks the window's Shown event, and that event
            // starts the plug-in.
            menu.Open(new AppPlugin(account, menu));
            Application.Run(menu);
        }
    }
}

// Stand-in for the host application's shared library (Obsalin.Shared): the plug-in contract,
// the account, the template and base forms, the host's English texts, its folders and helpers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin.Shared
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }

    /// <summary>The host's frame around a plug-in's work form.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form work)
        {
            Text = work.Text;
            Size = work.Size;
            work.TopLevel = false;
            work.FormBorderStyle = FormBorderStyle.None;
            work.Dock = DockStyle.Fill;
            Controls.Add(work);
            work.Visible = true;
        }
    }

    /// <summary>The host's base form; its waiting panel shows while the plug-in waits.</summary>
    public class FrmWithCallBack : UIForm
    {
        readonly Label waiting = new Label { Name = "WaitingPanel", Text = "Please wait...", AutoSize = true, BackColor = Color.LightYellow, Visible = false };

        public void StartWaitingForm() => OnUiThread(() =>
        {
            if (!Controls.Contains(waiting)) Controls.Add(waiting);
            waiting.BringToFront();
            waiting.Visible = true;
        });

        public void StopWaitingForm() => OnUiThread(() => waiting.Visible = false);

        void OnUiThread(Action action)
        {
            if (!InvokeRequired) action();
            else if (IsHandleCreated && !IsDisposed) BeginInvoke(action);
        }
    }

    /// <summary>The host's English texts.</summary>
    public class FormTexts
    {
        public static string ToolName = "{ToolName}";

        public static class dataFormat
        {
            public const string 代码错误 = "Error";
        }

        public string Category { get; set; } = "Category";
        public string LimitResults { get; set; } = "Limit results";
        public string Data { get; set; } = "Data";
        public string SaveToList { get; set; } = "Save to list";
        public string Options { get; set; } = "Options";
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load images";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Continue { get; set; } = "Continue";
        public string ExportToExcel { get; set; } = "Export to Excel";
        public string OtherOptions { get; set; } = "Other options";
        public string Actions { get; set; } = "Actions";
        public string ClearCache { get; set; } = "Clear cache";
        public string Test { get; set; } = "Test";
        public string Process { get; set; } = "Process";
        public string Results { get; set; } = "Results";
        public string Logs { get; set; } = "Logs";
        public string ReadyToStart { get; set; } = "Ready to start";
        public string Starting { get; set; } = "Starting";
        public string StopByUser { get; set; } = "Stopped by the user";
        public string NoResultStop { get; set; } = "No results found; the process stopped";
        public string Successfully { get; set; } = "Done successfully";
        public string SelectListBeforeStart { get; set; } = "Select a list before you start";
        public string NoLimit { get; set; } = "No limit";
        public string ErrorInsert { get; set; } = "Error at step {0}: {1}";
        public string SessionNotCompleted { get; set; } = "The last {ToolName} session did not finish. Continue it?";
    }

    /// <summary>The host's folders, under OBSALIN_HOME when set, and its table of process codes.</summary>
    public static class App
    {
        static readonly Dictionary<string, string> processCodes = new Dictionary<string, string>();

        public static string PathRoot => Environment.GetEnvironmentVariable("OBSALIN_HOME") is string home && home != ""
            ? home : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obsalin");
        public static string PathSessions => Folder("sessions");
        public static string PathData => Folder("data");
        public static string PathExports => Folder("exports");

        static string Folder(string name) => Directory.CreateDirectory(Path.Combine(PathRoot, name)).FullName + Path.DirectorySeparatorChar;

        public static string ProsesCode(int toolId, string code) =>
            processCodes.TryGetValue(toolId + "/" + code, out var text) ? text : "";

        public static void IsiListKode(int toolId, int id, string code, string text) => processCodes[toolId + "/" + code] = text;

        public static string Str(string text) => text;
    }

    public static class Lib
    {
        public static void LogError(Exception ex, string message) =>
            File.AppendAllText(Path.Combine(App.PathData, "errors.log"), $"{DateTime.Now:s} {message}{Environment.NewLine}{ex}{Environment.NewLine}");
    }

    public class RandomGenerator
    {
        static readonly Random random = new Random();

        public int RandomNumber(int min, int max)
        {
            lock (random) return random.Next(min, max + 1);
        }
    }

    public static class StringHelper
    {
        public static bool IsNumber(string text) => int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out _);
    }

    public static class TreeviewHelper
    {
        public static IEnumerable<TreeNode> Descendants(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Descendants(n.Nodes)));
    }
}

// Stand-in for the host's Logs and Results panels (AxLog, AxScrape): grids over their Datas lists
// that refresh when AdaPerubahan is set; the Results panel exports to .xlsx and opens a row's URL.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Obsalin.Dto;
using Sunny.UI;

namespace Obsalin.Shared
{
    public class AxGrid<T> : UserControl
    {
        protected readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        readonly Timer refresh = new Timer { Interval = 200 };
        readonly System.Reflection.PropertyInfo[] fields = typeof(T).GetProperties();

        public List<T> Datas { get; set; }
        public bool AdaPerubahan { get; set; }

        public AxGrid(List<T> datas)
        {
            Datas = datas;
            foreach (var field in fields) Grid.Columns.Add(field.Name, field.Name);
            Controls.Add(Grid);
            refresh.Tick += (s, e) =>
            {
                if (!AdaPerubahan) return;
                AdaPerubahan = false;
                Grid.Rows.Clear();
                foreach (var data in Datas.ToArray()) Grid.Rows.Add(fields.Select(f => f.GetValue(data)).ToArray());
            };
            refresh.Start();
            AdaPerubahan = true;
        }

        public void ClearData()
        {
            Datas.Clear();
            AdaPerubahan = true;
        }

        /// <summary>The column headers are the field names: the host's texts name no columns.</summary>
        public void Translate() { }

        public void Stop() => refresh.Stop();
    }

    public class AxLog : AxGrid<Log>
    {
        public AxLog(List<Log> datas) : base(datas) { }

        public void AddData(string tool, string message, string category, bool addToDebug, string detail)
        {
            lock (Datas) Datas.Add(new Log { Time = DateTime.Now, Tool = tool, Category = category, Message = message });
            if (addToDebug) Trace.WriteLine($"{tool} [{category}] {message}");
            AdaPerubahan = true;
        }
    }

    public class AxScrape : AxGrid<Lead>
    {
        readonly string toolName;

        /// <summary>Raised with a row's URL when the row is double-clicked.</summary>
        public event EventHandler<string> OpenUrl;

        public AxScrape(string toolName, List<Lead> datas) : base(datas)
        {
            this.toolName = toolName;
            Grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.RowIndex < Datas.Count) OpenUrl?.Invoke(this, Datas[e.RowIndex].Url);
            };
        }

        /// <summary>Writes the results, a header row and a row a lead, to an .xlsx file.</summary>
        public string ExportData(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                fileName = Path.Combine(App.PathExports, $"{toolName}_{DateTime.Now:yyyyMMdd_HHmmss}.xlsx");
            using (var book = new XLWorkbook())
            {
                book.Worksheets.Add("Results").Cell(1, 1).InsertTable(Datas.ToArray());
                book.SaveAs(fileName);
            }
            UIMessageTip.ShowOk(fileName, 5000);
            return fileName;
        }
    }
}

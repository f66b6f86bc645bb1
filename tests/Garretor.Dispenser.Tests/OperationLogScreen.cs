using Dapper;
using Garretor.Dispenser.Managers.SQLiteManagers;
using Garretor.Dispenser.UI.Forms.OperationLogs;
using Microsoft.Data.Sqlite;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Garretor.Dispenser.Tests
{
    /// <summary>
    /// A temporary database registered as "OperationLogManager", as Program.Main registers
    /// Dispenser.db, and a shown FrmOperationLog over it.
    /// </summary>
    sealed class OperationLogScreen : IDisposable
    {
        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr displayName);

        static OperationLogScreen()
        {
            // Mono's System.Drawing opens and closes an X connection (to read the DPI) before
            // WinForms opens its own. Xvfb resets when its last client leaves and refuses
            // connections meanwhile, so this connection stays open for the whole test run.
            XOpenDisplay(IntPtr.Zero);
        }

        readonly string _dbPath = Path.GetTempFileName();
        public readonly FrmOperationLog Form;

        public OperationLogScreen(params (string Username, string ContentCN, string ContentEN, DateTime CreationTime)[] rows)
        {
            var connectionString = $"Data Source={_dbPath}";
            GlobalManager.Instance.RegisterManager("OperationLogManager", new OperationLogManager(connectionString));
            using (var connection = new SqliteConnection(connectionString))
            {
                foreach (var row in rows)
                    connection.Execute("INSERT INTO OperationLog (Username, ContentCN, ContentEN, CreationTime) VALUES (@Username, @ContentCN, @ContentEN, @CreationTime)",
                        new { row.Username, row.ContentCN, row.ContentEN, row.CreationTime });
            }
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new FrmOperationLog();
            Form.Show();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The grid's rows as (row number, user name, content).
        /// </summary>
        public (int RowNum, string Username, string Content)[] Rows()
        {
            return Find<DataGridView>("DgvMain").Rows.Cast<DataGridViewRow>()
                .Select(r => ((int)r.Cells[0].Value, (string)r.Cells[1].Value, (string)r.Cells[3].Value))
                .ToArray();
        }

        /// <summary>
        /// Pumps the message loop until the condition holds; fails after ten seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                if (stopwatch.Elapsed > TimeSpan.FromSeconds(10))
                    throw new TimeoutException("The screen did not reach the expected state.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Pumps the message loop for a while, for checking that nothing changes.
        /// </summary>
        public static void Pump(int milliseconds = 500)
        {
            var stopwatch = Stopwatch.StartNew();
            while (stopwatch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Clicks export, saves as <paramref name="filePath"/> and returns the message shown when
        /// the export ends.
        /// </summary>
        public string Export(string filePath)
        {
            string message = null;
            var saved = false;
            using (AnswerWhenShown("Save As", f =>
            {
                // The dialog stays open under its overwrite prompt, so it is answered once.
                if (saved) return;
                saved = true;
                f.Controls.OfType<ComboBox>().Single(c => c.Text == "操作日志").Text = filePath;
                f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }))
            using (AnswerWhenShown("Save", f => f.DialogResult = DialogResult.Yes))
            using (AnswerWhenShown("提示", f =>
            {
                message = (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                f.Close();
            }))
            {
                Find<Button>("BtnExport").PerformClick();
                WaitFor(() => message != null && Find<Button>("BtnExport").Enabled);
            }
            return message;
        }

        /// <summary>
        /// Starts a timer that hands each open form titled <paramref name="title"/> to
        /// <paramref name="answer"/> once it shows, since a modal box blocks the caller.
        /// </summary>
        public static System.Windows.Forms.Timer AnswerWhenShown(string title, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Text == title && f.Visible).ToList())
                    answer(form);
            };
            timer.Start();
            return timer;
        }

        public void Dispose()
        {
            // A load still under way ends with Invoke calls from the pool (SetButtonEnable, then
            // SetCursor back to Default); pump until they are done, since nothing pumps this
            // thread after the test and such a call would wait for ever.
            Pump(100);
            WaitFor(() => Find<UserControl>("ucOperationLog").Cursor == Cursors.Default);
            Form.Close();
            Form.Dispose();
            File.Delete(_dbPath);
        }
    }
}

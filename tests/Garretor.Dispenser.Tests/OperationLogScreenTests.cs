/*
 * Drives the operation log screen through a test wrapper built from seeded log rows, each with a
 * user, Chinese text, English text and a time, and checks listing, search, paging, export and
 * relabelling. Each test builds the screen, polls with WaitFor until the grid or a button reaches
 * the expected state, then acts on named controls and asserts. The user and language managers are
 * reached through static members shared by every test, so tests that change them restore them in
 * finally, and the assembly attribute stops tests from running side by side on that shared state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garretor.Dispenser.Tests
{
    public class OperationLogScreenTests
    {
        /// <summary>
        /// Row times are offsets from this date, so AddHours(-2) lands on the previous evening,
        /// outside the default range, which these tests show covers only today.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        [Fact]
        public void OpeningListsTodaysRowsNewestFirstNumberedFromOne()
        {
            using (var screen = new OperationLogScreen(
                ("admin", "登录", "Logged in", Today.AddHours(8)),
                ("operator", "出料", "Dispensed", Today.AddHours(10)),
                ("admin", "昨天", "Yesterday", Today.AddHours(-2))))
            {
                OperationLogScreen.WaitFor(() => screen.Rows().Length == 2);

                // Yesterday's row is left out, and the rest are numbered by time descending, so
                // the 10:00 row is 1 and the 08:00 row is 2.
                Assert.Equal(new[] { (1, "operator", "出料"), (2, "admin", "登录") }, screen.Rows());
                // The first entry of the user list stands for all users; the next test shows that
                // index 1 picks admin.
                Assert.Equal(new[] { "0:全部", "1:管理员", "2:操作员" },
                    screen.Find<ComboBox>("cbbUsers").Items.Cast<User.Entities.User.UserInfo>().Select(u => u.Dicname));
            }
        }

        [Fact]
        public void SearchNarrowsToTheUserAndTextFoundInEitherLanguage()
        {
            using (var screen = new OperationLogScreen(
                ("admin", "出料", "Dispensed", Today.AddHours(8)),
                ("admin", "登录", "Logged in", Today.AddHours(9)),
                ("operator", "出料", "Dispensed", Today.AddHours(10))))
            {
                OperationLogScreen.WaitFor(() => screen.Rows().Length == 3);
                // Index 1 keeps only admin's rows.
                screen.Find<ComboBox>("cbbUsers").SelectedIndex = 1;
                // "Dispens" matches only the English text, while Content shows the Chinese text,
                // so of admin's two rows only the dispense row survives.
                screen.Find<TextBox>("txtInput").Text = "Dispens";
                screen.Find<Button>("BtnSearch").PerformClick();

                OperationLogScreen.WaitFor(() => screen.Rows().Length == 1);
                Assert.Equal(("admin", "出料"), (screen.Rows()[0].Username, screen.Rows()[0].Content));
            }
        }

        [Fact]
        public void SearchWarnsOfAReversedRangeAndAsksBeforeARangeOverOneDay()
        {
            using (var screen = new OperationLogScreen(
                ("admin", "登录", "Logged in", Today.AddHours(8)),
                ("admin", "昨天", "Yesterday", Today.AddHours(-2))))
            {
                OperationLogScreen.WaitFor(() => screen.Rows().Length == 1);
                var shownTitles = new System.Collections.Generic.List<string>();
                var startTime = screen.Find<DateTimePicker>("dtpStartTime");
                // Each scope answers the dialog with the given title by recording its title and
                // closing it; closing a modal form returns Cancel, so the confirmation is
                // declined.
                using (OperationLogScreen.AnswerWhenShown("警告", f => { shownTitles.Add(f.Text); f.Close(); }))
                using (OperationLogScreen.AnswerWhenShown("确认", f => { shownTitles.Add(f.Text); f.Close(); }))
                {
                    // A start two days ahead is after the end, which raises the warning.
                    startTime.Value = Today.AddDays(2);
                    screen.Find<Button>("BtnSearch").PerformClick();
                    // A start of yesterday is valid but spans more than one day, which asks for
                    // confirmation.
                    startTime.Value = Today.AddDays(-1);
                    screen.Find<Button>("BtnSearch").PerformClick();
                    // Runs pending messages so both dialogs are handled while the answer scopes
                    // are still alive.
                    OperationLogScreen.Pump();
                }

                Assert.Equal(new[] { "警告", "确认" }, shownTitles);
                // The declined search leaves today's single row and does not add yesterday's.
                Assert.Equal("登录", screen.Rows().Single().Content);
            }
        }

        [Fact]
        public void PagingShowsTheNextRowsAndDisablesButtonsAtTheEnds()
        {
            using (var screen = new OperationLogScreen(Enumerable.Range(0, 25)
                .Select(i => ("admin", $"操作{i}", $"Operation {i}", Today.AddMinutes(i))).ToArray()))
            {
                // 25 rows at one per minute fill a first page of 20; on that page First and
                // Previous are off and Last is on.
                OperationLogScreen.WaitFor(() => screen.Rows().Length == 20 && !screen.Find<Button>("BtnPrevious").Enabled);
                Assert.False(screen.Find<Button>("BtnFirst").Enabled);
                Assert.True(screen.Find<Button>("BtnLast").Enabled);

                screen.Find<Button>("BtnNext").PerformClick();

                OperationLogScreen.WaitFor(() => screen.Rows().Length == 5 && !screen.Find<Button>("BtnNext").Enabled);
                // The second page holds the remaining 5, numbered 21 to 25.
                Assert.Equal(Enumerable.Range(21, 5), screen.Rows().Select(r => r.RowNum));
                // Newest first means page one ran from 操作24 down to 操作5, so this page starts at
                // 操作4.
                Assert.Equal("操作4", screen.Rows()[0].Content);
                Assert.False(screen.Find<Button>("BtnLast").Enabled);
                Assert.True(screen.Find<Button>("BtnFirst").Enabled);
            }
        }

        [Fact]
        public void ExportWritesEveryMatchingRowToXlsxAndReportsAFailedWrite()
        {
            var filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            // The half second added to each time must not show in the export, which writes whole
            // seconds.
            using (var screen = new OperationLogScreen(Enumerable.Range(0, 25)
                .Select(i => ("admin", $"操作{i}", $"Operation {i}", Today.AddMinutes(i).AddSeconds(0.5))).ToArray()))
            {
                try
                {
                    // Export stays disabled until a permitted user logs in, as the next test
                    // checks.
                    User.GlobalUserManager.Instance.Login("admin");
                    OperationLogScreen.WaitFor(() => screen.Find<Button>("BtnExport").Enabled);
                    // A file held open by another program can't be written.
                    using (System.IO.File.Create(filePath))
                        Assert.Equal("导出失败", screen.Export(filePath));
                    // Once the handle is released, the same path can be written.
                    Assert.Equal("导出完成", screen.Export(filePath));
                }
                finally
                {
                    // Logging out here keeps the logged-in user from carrying over into other
                    // tests.
                    User.GlobalUserManager.Instance.Logout();
                }
            }

            // Rows are read without a header row, so rows[0] holds the exported column titles.
            var rows = MiniExcelLibs.MiniExcel.Query(filePath).Cast<System.Collections.Generic.IDictionary<string, object>>()
                .Select(r => r.Values.Select(v => v?.ToString()).ToArray()).ToList();
            System.IO.File.Delete(filePath);
            Assert.Equal(new[] { "序号", "用户名", "操作时间", "操作内容" }, rows[0]);
            // One header plus all 25 rows, not just the 20 on a page, so the export covers every
            // match.
            Assert.Equal(26, rows.Count);
            // Newest first again: row 1 is minute 24 and row 25 is minute 0.
            Assert.Equal(new[] { "1", "admin", Today.AddMinutes(24).ToString("yyyy-MM-dd HH:mm:ss"), "操作24" }, rows[1]);
            Assert.Equal(new[] { "25", "admin", Today.ToString("yyyy-MM-dd HH:mm:ss"), "操作0" }, rows[25]);
        }

        [Fact]
        public void ExportIsEnabledOnlyWhileAUserWithARoleAboveZeroIsLoggedIn()
        {
            using (var screen = new OperationLogScreen())
            {
                var export = screen.Find<Button>("BtnExport");
                try
                {
                    OperationLogScreen.WaitFor(() => !export.Enabled);
                    User.GlobalUserManager.Instance.Login("admin");
                    OperationLogScreen.WaitFor(() => export.Enabled);
                    // Switching straight from admin to operator, with no logout, still disables
                    // it, so the button follows each login change.
                    User.GlobalUserManager.Instance.Login("operator");
                    OperationLogScreen.WaitFor(() => !export.Enabled);
                    User.GlobalUserManager.Instance.Login("admin");
                    OperationLogScreen.WaitFor(() => export.Enabled);
                    User.GlobalUserManager.Instance.Logout();
                    OperationLogScreen.WaitFor(() => !export.Enabled);
                }
                finally
                {
                    User.GlobalUserManager.Instance.Logout();
                }
            }
        }

        [Fact]
        public void LanguageChangeRelabelsTheScreen()
        {
            using (var screen = new OperationLogScreen())
            {
                OperationLogScreen.WaitFor(() => screen.Find<Label>("label1").Text == "用户名:");
                try
                {
                    // The language setting is shared by every test; Pump(100) lets the screen
                    // process the change before the labels and column headers are read.
                    Internationalization.GlobalInternationalizationManager.Language.ChangeLanguage("en-US");
                    OperationLogScreen.Pump(100);

                    Assert.Equal(new[] { "User:", "Start:", "End:", "Search", "Export" },
                        new[] { "label1", "label2", "label3", "BtnSearch", "BtnExport" }.Select(n => screen.Find<Control>(n).Text));
                    Assert.Equal(new[] { "No.", "User", "Time", "Operation" },
                        screen.Find<DataGridView>("DgvMain").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                }
                finally
                {
                    // Restores the default so that later tests see the Chinese labels this test
                    // first waited for.
                    Internationalization.GlobalInternationalizationManager.Language.ChangeLanguage("zh-CN");
                }
            }
        }
    }
}

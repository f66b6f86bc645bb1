/*
 * Shows a filtered, paged list of operation-log records and can export them to an .xlsx file. The
 * constructor gets the log and user managers and builds a UcPage pager whose callback is
 * LoadDataListAsync. The pager and this control share one page model: the pager moves PageIndex,
 * and LoadDataAsync sets DataTotalCount and uses PreviousCount for row numbers. RefreshUI fills
 * the user combo and then loads a page, and it runs on Load, each time the control is shown, and
 * on login or logout. Filter values are read on the UI thread, the query runs inside Task.Run, and
 * the results are posted back to the grid with BeginInvoke.
 */
using Garretor.Data;
using Garretor.Dispenser.Entities.OperationLogs;
using Garretor.Dispenser.Managers.OperationLogs;
using Garretor.Dispenser.Managers.SQLiteManagers;
using Garretor.Dispenser.UI.UserControls.Pages;
using Garretor.Extensions.Generic;
using Garretor.Extensions.Windows.Forms;
using Garretor.Internationalization;
using Garretor.Logging;
using Garretor.User;
using Garretor.User.Entities.User;
using Garretor.Windows;
using Garretor.Windows.Forms;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Garretor.Dispenser.UI.UserControls.OperationLogs
{
    /// <summary>
    /// 操作日志UI
    /// </summary>
    public partial class UcOperationLog : ThemeUserControl
    {
        ILogger _logger;
        readonly IOperationLogManager _operationLogManager;
        readonly IUserManager _userManager;
        /// <summary>
        /// Shared with _ucPage. LoadDataAsync reads PageIndex and PageSize and writes
        /// DataTotalCount, which the pager uses for its buttons.
        /// </summary>
        readonly Entities.Pages.PageModel _pageModel;
        readonly UcPage _ucPage;

        /// <summary>
        /// The grid's DataSource, set in Load. After construction it is changed only inside the
        /// BeginInvoke in LoadDataAsync, so the bound list is only altered on the UI thread.
        /// </summary>
        BindingList<OperationLogModel> _dataList;
        /// <summary>
        /// Holds the usernames returned by GetAllUserList, before the language-defined extra
        /// entries are added.
        /// </summary>
        List<string> _usernameList;

        /// <summary>
        /// 初始化
        /// </summary>
        public UcOperationLog()
        {
            try
            {
                // The logger is created first so that any later failure in this block can be
                // logged; the null-conditional in the catch covers a failure on this line itself.
                _logger = LoggerFactory.Instance.CreateLogger<UcOperationLog>();
                _operationLogManager = GlobalManager.Instance.GetManager<IOperationLogManager>("OperationLogManager");
                _userManager = GlobalUserManager.Instance;
                _dataList = new BindingList<OperationLogModel>();

                // Designer controls must exist before handlers are attached and before panelFooter
                // receives the pager.
                this.InitializeComponent();
                this.tlpHeader.SetDoubleBuffered(true);
                this.Load += UcOperationLog_Load;
                // BtnSearch is wired here, while BtnExport is wired in InitializeComponent.
                this.BtnSearch.Click += BtnSearch_Click;

                // The pager calls LoadDataListAsync whenever it needs a new page, and it reads the
                // shared page model just as this control does.
                _ucPage = new UcPage(LoadDataListAsync)
                {
                    Dock = DockStyle.Fill,
                };
                _pageModel = _ucPage.PageModel;
                panelFooter.Controls.Add(_ucPage);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcOperationLog_Load(object sender, EventArgs e)
        {
            try
            {
                // Skips data and manager calls when the control is hosted in the designer.
                if (DesignMode) return;
                this.DgvMain.AllowUserToAddRows = false;
                // Without this, the grid would add columns for every property of
                // OperationLogModel; only the four designer columns, matched by DataPropertyName,
                // are wanted.
                this.DgvMain.AutoGenerateColumns = false;
                this.DgvMain.DataSource = _dataList;
                // Default window is today 00:00 to tomorrow 00:00, exactly one day, so
                // BtnSearch_Click does not ask for confirmation with these values.
                var now = DateTime.Now.Date;
                this.dtpStartTime.Value = now;
                this.dtpEndTime.Value = now.AddDays(1);

                // RefreshUI is async void and is not awaited, so the language subscription and
                // SetView run while users and data are still loading.
                RefreshUI();

                GlobalInternationalizationManager.Language.OnLanguageChanged += Language_OnLanguageChanged;
                SetView();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        private void SetView()
        {
            // Applies all localized texts in one pass through ControlExtensions.Invoke. It runs on
            // Load and again after each language change.
            ControlExtensions.Invoke(this, () =>
            {
                this.label1.Text = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "label1");
                this.label2.Text = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "label2");
                this.label3.Text = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "label3");
                this.ColRowNum.HeaderText = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "ColRowNum");
                this.ColUsername.HeaderText = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "ColUsername");
                this.ColCreationTime.HeaderText = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "ColCreationTime");
                this.ColContent.HeaderText = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "ColContent");
                // tlpHeader has 7 column styles, so count is 6. Index count-2 = 4 is the BtnSearch
                // column and count-1 = 5 is the BtnExport column, matching their cells in
                // InitializeComponent. Adding or removing header columns shifts these indexes.
                int count = this.tlpHeader.ColumnStyles.Count - 1;
                // Button column widths come from language data so that longer translated captions
                // fit.
                this.tlpHeader.ColumnStyles[count - 2].Width = GlobalInternationalizationManager.Language.Get<int>("garretor.dispenser.operationLogs", "UcOperationLog", "BtnSearch", "Width");
                this.BtnSearch.Text = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "BtnSearch", "Text");
                this.tlpHeader.ColumnStyles[count - 1].Width = GlobalInternationalizationManager.Language.Get<int>("garretor.dispenser.operationLogs", "UcOperationLog", "BtnExport", "Width");
                this.BtnExport.Text = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "BtnExport", "Text");
            });
        }
        private void Language_OnLanguageChanged(object sender, string e)
        {
            this.SetView();
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                base.OnVisibleChanged(e);

                // Each show reloads users and data. The login and logout subscriptions are
                // attached while visible and detached on hide, so the list refreshes only when the
                // control can be seen.
                if (this.Visible)
                {
                    this.RefreshUI();
                    this._userManager.OnUserLoginChanged += _userManager_OnUserLoginChanged;
                    _userManager.OnUserLogoutChanged += _userManager_OnUserLogoutChanged;
                }
                else
                {
                    this._userManager.OnUserLoginChanged -= _userManager_OnUserLoginChanged;
                    _userManager.OnUserLogoutChanged -= _userManager_OnUserLogoutChanged;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void _userManager_OnUserLogoutChanged(object sender, UserInfo e)
        {
            try
            {
                // BeginInvoke queues RefreshUI on the control's thread and returns at once, so the
                // user manager's event does not wait for the reload.
                this.BeginInvoke(() => RefreshUI());
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void _userManager_OnUserLoginChanged(object sender, UserInfo e)
        {
            try
            {
                this.BeginInvoke(() => RefreshUI());
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// Sets export rights, rebuilds the user filter list, then reloads the current page. async
        /// void means callers cannot await it, and its errors are only logged.
        /// </summary>
        private async void RefreshUI()
        {
            // Export is enabled only when a user is logged in with Role above 0; with no user or
            // Role 0 it stays disabled.
            this.BtnExport.Enabled = false;
            if (GlobalUserManager.Instance.CurrentUserInfo != null)
            {
                if (GlobalUserManager.Instance.CurrentUserInfo.Role > 0)
                {
                    this.BtnExport.Enabled = true;
                }
            }

            try
            {
                int index = 0;
                // The cast requires the shared user manager to also implement
                // IUserManagerInternal; otherwise this throws and the whole refresh is logged and
                // skipped.
                var users = await ((IUserManagerInternal)this._userManager).GetAllUserList();
                _usernameList = users.Select(u => u.Username).ToList();
                // Extra combo entries come from language data as key/value pairs.
                var userlistExtra = GlobalInternationalizationManager.Language.Get<Dictionary<string, string>>("garretor.dispenser.operationLogs", "UcOperationLog", "userlist");
                userlistExtra.ForEach(item =>
                {
                    int? role = null;
                    // A key that parses to 0 becomes the "All" entry at the top of the list, which
                    // LoadDataAsync treats as no username filter. Any other key, numeric or not,
                    // is appended with the key as its Username, so a key of "3" filters by
                    // username "3".
                    if (int.TryParse(item.Key, out var i))
                    {
                        if (i == 0)
                        {
                            role = i;
                            users.Insert(0, new UserInfo() { Dicname = item.Value, Username = "All" });
                        }
                    }
                    if (!role.HasValue)
                    {
                        users.Add(new UserInfo()
                        {
                            Dicname = item.Value,
                            Username = item.Key
                        });
                    }
                });
                // Each entry is copied so the displayed name can carry a position prefix without
                // altering the fetched users. index is incremented when ToList runs, so with an
                // "All" entry and one user "admin" the combo shows "0:<All text>" and "1:admin".
                this.cbbUsers.DataSource = users.Select(u => new UserInfo()
                {
                    Dicname = $"{index++}:{u.Dicname}",
                    Username = u.Username,
                    Role = u.Role,
                    UserCard = u.UserCard,
                    Remark = u.Remark,
                    LastLogin = u.LastLogin,
                    LastLogout = u.LastLogout,
                    UserCreateTime = u.UserCreateTime,
                    UserLogViewer = u.UserLogViewer,
                }).ToList();
                // Display uses the prefixed Dicname, while the value stays the plain Username used
                // for filtering.
                this.cbbUsers.DisplayMember = "Dicname";
                this.cbbUsers.ValueMember = "Username";
                await this.LoadDataListAsync();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Public because it is also the pager's callback. It restores the cursor in every case,
        /// and a null SelectedItem throws here and is logged.
        /// </summary>
        public async Task LoadDataListAsync()
        {
            try
            {
                this.SetCursor(Cursors.WaitCursor);
                // Keeps the page index at 1 or higher before the query.
                if (_pageModel.PageIndex < 1)
                    _pageModel.PageIndex = 1;
                // The selected user and the filter are read on the UI thread before the query moves
                // into Task.Run. The combo must already hold items, so RefreshUI fills it before the
                // first load.
                var userName = ((UserInfo)cbbUsers.SelectedItem).Username;
                var startTime = this.dtpStartTime.Value;
                var endTime = this.dtpEndTime.Value;
                var content = this.txtInput.Text;
                // ConfigureAwait(false) means the finally block need not resume on the UI thread,
                // so any control access added after this await must be marshalled explicitly.
                await Task.Run(async () =>
                {
                    await LoadDataAsync(userName, startTime, endTime, content);
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                this.SetCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Grid changes are posted through BeginInvoke, and the page
        /// model is updated directly.
        /// </summary>
        private async Task LoadDataAsync(string userName, DateTime startTime, DateTime endTime, string content)
        {
            try
            {
                Expression<Func<OperationLogEntity, bool>> predicate;
                // Both time bounds are inclusive. The text matches either language column, and
                // only the "All" sentinel skips the username condition.
                if (userName == "All")
                    predicate = w => w.CreationTime >= startTime && w.CreationTime <= endTime && (w.ContentCN.Contains(content) || w.ContentEN.Contains(content));
                else
                    predicate = w => w.CreationTime >= startTime && w.CreationTime <= endTime && w.Username == userName && (w.ContentCN.Contains(content) || w.ContentEN.Contains(content));
                // Results come newest first, one page at a time; the returned count covers all
                // matching rows and is stored for the pager.
                var (dataList, dataTotalCount) = await _operationLogManager.GetListAndCountAsync(predicate,
                    o => o.OrderByDescending(r => r.CreationTime),
                    _pageModel.PageIndex, _pageModel.PageSize);
                _pageModel.DataTotalCount = dataTotalCount;
                // Row numbers continue across pages from 1, offset by PreviousCount from the page model.
                var tmpList = dataList.Select((m, i) => new OperationLogModel()
                {
                    RowNum = _pageModel.PreviousCount + i + 1,
                    Content = m.ContentCN,
                    Username = m.Username,
                    CreationTime = m.CreationTime.Value,
                }).ToList();
                // The list is rebuilt on the UI thread because the BindingList is bound to the
                // grid. Clearing first means rows from the previous page never mix with the new
                // page.
                this.DgvMain.BeginInvoke(() =>
                {
                    this._dataList.Clear();
                    this._dataList.InsertRange(0, tmpList);
                    DgvMain.Refresh();
                });
                // Called right after queuing the grid update, without waiting for that update to
                // finish.
                await _ucPage.SetButtonEnable();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private async void BtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                var startTime = this.dtpStartTime.Value;
                var endTime = this.dtpEndTime.Value;
                // A reversed range is rejected before any query.
                if (startTime > endTime)
                {
                    this.ShowMsg(GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "MessageWarning1", "Message"),
                        GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "MessageWarning1", "Title")
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A span over one day asks Yes/No first. For example, 00:00 to 00:00 the next day
                // gives TotalDays 1 and no prompt, while one more second prompts. Any answer other
                // than Yes cancels.
                if ((endTime - startTime).TotalDays > 1)
                {
                    if (this.ShowMsg(GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "MessageWarning2", "Message"),
                        GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "MessageWarning2", "Title")
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }
                // Disabled only after validation passes, so the early returns leave the button
                // enabled.
                this.BtnSearch.Enabled = false;
                // A new search always starts from the first page.
                this._pageModel.PageIndex = 1;
                await LoadDataListAsync();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            // Re-enabled after both success and a logged failure.
            this.BtnSearch.Enabled = true;
        }

        /// <summary>
        /// The query and file write run in a background task that is not awaited. The handler
        /// returns once that task is started, and the continuation later restores the buttons and
        /// progress bar.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath;
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.FileName = GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "savefileDialogTitle");
                    saveFileDialog.DefaultExt = "xlsx";
                    saveFileDialog.Filter = "Excel File(*.xlsx)|*.xlsx";
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        return;
                    filePath = saveFileDialog.FileName;
                }

                // Search and export are blocked while the file is produced, and the marquee bar
                // shows progress.
                this.BtnSearch.Enabled = false;
                this.BtnExport.Enabled = false;
                pbLoading.Visible = true;
                var startTime = this.dtpStartTime.Value;
                var endTime = this.dtpEndTime.Value;
                var content = this.txtInput.Text;
                // All filter values are read on the UI thread before Task.Run, just as in
                // LoadDataListAsync. A null selection throws into the catch below, which restores
                // the controls.
                var userName = ((UserInfo)cbbUsers.SelectedItem).Username;
                Expression<Func<OperationLogEntity, bool>> predicate;
                // Same filter as LoadDataAsync, so the export matches what the grid is showing,
                // but without paging.
                if (userName == "All")
                    predicate = w => w.CreationTime >= startTime && w.CreationTime <= endTime && (w.ContentCN.Contains(content) || w.ContentEN.Contains(content));
                else
                    predicate = w => w.CreationTime >= startTime && w.CreationTime <= endTime && w.Username == userName && (w.ContentCN.Contains(content) || w.ContentEN.Contains(content));
                Task.Run(async () =>
                {
                    // A single call with page index 0 and page size 65535, using the same
                    // newest-first order as the grid.
                    var (dataList, dataTotalCount) = await _operationLogManager.GetListAndCountAsync(predicate,
                        o => o.OrderByDescending(r => r.CreationTime),
                        0, 65535);
                    // Column headers use the same localized keys as the grid headers, so the file
                    // follows the current language.
                    DataTable dataTable = new DataTable();
                    dataTable.Columns.Add(GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "ColRowNum"));
                    dataTable.Columns.Add(GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "ColUsername"));
                    dataTable.Columns.Add(GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "ColCreationTime"));
                    dataTable.Columns.Add(GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "ColContent"));
                    int index = 1;
                    dataList.ForEach(data =>
                    {
                        DataRow dataRow = dataTable.NewRow();
                        // Numbering restarts at 1 for the whole export, unlike the page-offset
                        // RowNum in the grid, and timestamps drop milliseconds and use dashes.
                        dataRow[0] = index++;
                        dataRow[1] = data.Username;
                        dataRow[2] = data.CreationTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                        dataRow[3] = data.ContentCN;
                        dataTable.Rows.Add(dataRow);
                    });
                    filePath.Export(dataTable);
                }).ContinueWith(task =>
                {
                    // A failed query or file write is logged and reported like the catch below.
                    if (task.IsFaulted)
                    {
                        var ex = task.Exception.GetBaseException();
                        Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                        _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                    // The continuation may run off the UI thread, so Invoke moves the message and
                    // control restoration onto it. This runs after both success and failure,
                    // choosing Message1 or Message2.
                    this.Invoke(() =>
                    {
                        this.ShowMsg(GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "MessageInfo", task.IsFaulted ? "Message2" : "Message1"),
                    GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "MessageInfo", "Title")
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        BtnSearch.Enabled = true;
                        BtnExport.Enabled = true;
                        pbLoading.Visible = false;
                    });
                });

            }
            catch (Exception ex)
            {
                // Handles failures before the background task starts and restores the same
                // controls the continuation would.
                this.ShowMsg(GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "MessageInfo", "Message2"),
                    GlobalInternationalizationManager.Language.Get("garretor.dispenser.operationLogs", "UcOperationLog", "MessageInfo", "Title")
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                BtnSearch.Enabled = true;
                BtnExport.Enabled = true;
                pbLoading.Visible = false;
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Centers the bar in the control each time it is shown. For example, an 800x600 control
        /// and a 432x25 bar give x = 184 and y = 287, using integer division.
        /// </summary>
        private void pbLoading_VisibleChanged(object sender, EventArgs e)
        {
            if (pbLoading.Visible)
            {
                var x = (Width - pbLoading.Width) / 2;
                var y = (Height - pbLoading.Height) / 2;
                pbLoading.Location = new System.Drawing.Point(x, y);
            }
        }
    }
}

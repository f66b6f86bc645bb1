/*
 * A pager bar in which the four buttons set PageModel.PageIndex and then await the load delegate
 * that the owner passes in. SetButtonEnable is the second half of the cycle: once DataTotalCount
 * is known, it redraws the label and enables only the moves that stay in range. GoToPageAsync
 * itself does no range check; disabled buttons are the only guard.
 */
using Garretor.Dispenser.Entities.Pages;
using Garretor.Extensions.Windows.Forms;
using Garretor.Logging;
using Garretor.Windows.Forms;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Garretor.Dispenser.UI.UserControls.Pages
{
    /// <summary>
    /// 分页UI
    /// </summary>
    public partial class UcPage : ThemeUserControl
    {
        readonly ILogger _logger;
        readonly Func<Task> _loadDataAsync;

        /// <summary>
        /// The owner reads and fills this same instance; it is never replaced, so references to it
        /// stay valid.
        /// </summary>
        public PageModel PageModel { get; } = new PageModel();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="loadDataAsync">Loads the page that PageModel.PageIndex names.</param>
        public UcPage(Func<Task> loadDataAsync)
        {
            _logger = LoggerFactory.Instance.CreateLogger<UcPage>();
            _loadDataAsync = loadDataAsync;
            this.InitializeComponent();
            // Previous and Next read the index at click time, and Last uses PageCount, so
            // DataTotalCount must already hold the latest total.
            this.BtnFirst.Click += async (s, e) => await GoToPageAsync(1);
            this.BtnPrevious.Click += async (s, e) => await GoToPageAsync(PageModel.PageIndex - 1);
            this.BtnNext.Click += async (s, e) => await GoToPageAsync(PageModel.PageIndex + 1);
            this.BtnLast.Click += async (s, e) => await GoToPageAsync(PageModel.PageCount);
        }

        /// <summary>
        /// Shows the page and the total, and disables the buttons that would leave the range.
        /// Called from any thread after DataTotalCount changes.
        /// </summary>
        public Task SetButtonEnable()
        {
            // The label and buttons may only be touched on the UI thread, and the caller may be on
            // a pool thread.
            this.Invoke(() =>
            {
                // With the default 20 rows a page and 45 rows, PageCount is (45+19)/20 = 3, so
                // page 1 reads "1/3 (45)", First and Previous are disabled, and Next and Last are
                // enabled.
                this.lblPage.Text = $"{PageModel.PageIndex}/{PageModel.PageCount} ({PageModel.DataTotalCount})";
                this.BtnFirst.Enabled = this.BtnPrevious.Enabled = PageModel.PageIndex > 1;
                this.BtnNext.Enabled = this.BtnLast.Enabled = PageModel.PageIndex < PageModel.PageCount;
            });
            // The work is already done synchronously; the Task only lets callers await it.
            return Task.CompletedTask;
        }

        private async Task GoToPageAsync(int pageIndex)
        {
            try
            {
                // The index is set before loading, so a failed load leaves PageModel on the new
                // page.
                PageModel.PageIndex = pageIndex;
                await _loadDataAsync();
            }
            catch (Exception ex)
            {
                // Catching here keeps a failed load from escaping the async void click handler.
                Debug.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                _logger?.LogError(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
    }
}

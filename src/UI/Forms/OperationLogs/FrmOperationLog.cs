/*
 * A window that only hosts the operation-log user control, docked to fill its client area.
 */
using System.Windows.Forms;

namespace Garretor.Dispenser.UI.Forms.OperationLogs
{
    /// <summary>
    /// 操作日志窗口
    /// </summary>
    public partial class FrmOperationLog : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public FrmOperationLog()
        {
            this.InitializeComponent();
        }
    }
}

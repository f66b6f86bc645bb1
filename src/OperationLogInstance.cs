/*
 * Creates one operation-log form and fetches the operation-log manager into static fields when
 * Init is called.
 */
using Garretor.Dispenser.Managers.OperationLogs;
using Garretor.Dispenser.UI.Forms.OperationLogs;
using System;
using System.Diagnostics;

namespace Garretor.Dispenser
{
    public static class OperationLogInstance
    {
        private static FrmOperationLog _frmOperationLog;
        private static IOperationLogManager _operationLogManager;

        public static void Init()
        {
            try
            {
                _frmOperationLog = new FrmOperationLog();
                _operationLogManager = GlobalManager.Instance
                    .GetManager<IOperationLogManager>(
                        "OperationLogManager");
            }
            catch (Exception e)
            {
                // Failures only reach debug output; if the form constructor throws, the manager
                // lookup is skipped and neither field changes, so both stay null until a call
                // succeeds.
                Debug.WriteLine(e.Message + Environment.NewLine + e.StackTrace);
            }
        }
    }
}

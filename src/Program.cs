using Garretor.Dispenser.Managers.SQLiteManagers;
using Garretor.Dispenser.UI.Forms.OperationLogs;
using Garretor.User;
using System;
using System.IO;
using System.Windows.Forms;

namespace Garretor.Dispenser
{
    static class Program
    {
        /// <summary>
        /// Starts the operation-log window over Dispenser.db beside the exe; a user name as the
        /// first argument logs that user in.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var dbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dispenser.db");
            GlobalManager.Instance.RegisterManager("OperationLogManager", new OperationLogManager($"Data Source={dbPath}"));
            if (args.Length > 0)
                GlobalUserManager.Instance.Login(args[0]);
            OperationLogInstance.Init();
            Application.Run(new FrmOperationLog());
        }
    }
}

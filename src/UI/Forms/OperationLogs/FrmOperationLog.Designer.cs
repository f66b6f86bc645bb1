namespace Garretor.Dispenser.UI.Forms.OperationLogs
{
    partial class FrmOperationLog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucOperationLog = new Garretor.Dispenser.UI.UserControls.OperationLogs.UcOperationLog();
            this.SuspendLayout();
            // 
            // ucOperationLog
            // 
            this.ucOperationLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOperationLog.Location = new System.Drawing.Point(0, 0);
            this.ucOperationLog.Margin = new System.Windows.Forms.Padding(6);
            this.ucOperationLog.Name = "ucOperationLog";
            this.ucOperationLog.Size = new System.Drawing.Size(800, 600);
            this.ucOperationLog.TabIndex = 0;
            // 
            // FrmOperationLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.ucOperationLog);
            this.Name = "FrmOperationLog";
            this.Text = "操作日志";
            this.ResumeLayout(false);
        }

        private Garretor.Dispenser.UI.UserControls.OperationLogs.UcOperationLog ucOperationLog;
    }
}

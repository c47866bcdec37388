namespace ChildBrowser
{
    partial class About
    {
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label LabelVersion;
        private System.Windows.Forms.Label LabelMode;
        private System.Windows.Forms.Button ButtonOk;

        private void InitializeComponent()
        {
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelVersion = new System.Windows.Forms.Label();
            this.LabelMode = new System.Windows.Forms.Label();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelName
            // 
            this.LabelName.Location = new System.Drawing.Point(12, 12);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(260, 20);
            this.LabelName.Text = "Детский браузер Гогуль";
            // 
            // LabelVersion
            // 
            this.LabelVersion.Location = new System.Drawing.Point(12, 38);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(260, 20);
            // 
            // LabelMode
            // 
            this.LabelMode.Location = new System.Drawing.Point(12, 64);
            this.LabelMode.Name = "LabelMode";
            this.LabelMode.Size = new System.Drawing.Size(260, 20);
            // 
            // ButtonOk
            // 
            this.ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOk.Location = new System.Drawing.Point(192, 94);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(80, 25);
            this.ButtonOk.Text = "ОК";
            // 
            // About
            // 
            this.AcceptButton = this.ButtonOk;
            this.ClientSize = new System.Drawing.Size(284, 131);
            this.Controls.Add(this.LabelName);
            this.Controls.Add(this.LabelVersion);
            this.Controls.Add(this.LabelMode);
            this.Controls.Add(this.ButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "О программе";
            this.ResumeLayout(false);
        }
    }
}

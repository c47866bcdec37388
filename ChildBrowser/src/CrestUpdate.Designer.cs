namespace ChildBrowser
{
    partial class CrestUpdate
    {
        private System.Windows.Forms.Label LabelMessage;
        private System.Windows.Forms.Button ButtonOk;

        private void InitializeComponent()
        {
            this.LabelMessage = new System.Windows.Forms.Label();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelMessage
            // 
            this.LabelMessage.Location = new System.Drawing.Point(12, 12);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new System.Drawing.Size(320, 50);
            this.LabelMessage.Text = "На сервере обновлений есть новая версия программы.\nЧтобы загрузить ее, выберите Сервис > Обновить.";
            // 
            // ButtonOk
            // 
            this.ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOk.Location = new System.Drawing.Point(252, 70);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(80, 25);
            this.ButtonOk.Text = "ОК";
            // 
            // CrestUpdate
            // 
            this.AcceptButton = this.ButtonOk;
            this.ClientSize = new System.Drawing.Size(344, 107);
            this.Controls.Add(this.LabelMessage);
            this.Controls.Add(this.ButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrestUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Обновление программы";
            this.ResumeLayout(false);
        }
    }
}

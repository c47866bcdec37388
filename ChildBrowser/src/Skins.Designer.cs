namespace ChildBrowser
{
    partial class Skins
    {
        private System.Windows.Forms.ListBox ListBoxSkins;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;

        private void InitializeComponent()
        {
            this.ListBoxSkins = new System.Windows.Forms.ListBox();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ListBoxSkins
            // 
            this.ListBoxSkins.Location = new System.Drawing.Point(12, 12);
            this.ListBoxSkins.Name = "ListBoxSkins";
            this.ListBoxSkins.Size = new System.Drawing.Size(260, 160);
            this.ListBoxSkins.TabIndex = 0;
            this.ListBoxSkins.DoubleClick += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(106, 182);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(80, 25);
            this.ButtonOk.TabIndex = 1;
            this.ButtonOk.Text = "Применить";
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(192, 182);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 25);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "Отмена";
            // 
            // Skins
            // 
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(284, 219);
            this.Controls.Add(this.ListBoxSkins);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Skins";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Шкурки";
            this.ResumeLayout(false);
        }
    }
}

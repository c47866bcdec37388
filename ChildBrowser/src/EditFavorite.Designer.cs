namespace ChildBrowser
{
    partial class EditFavorite
    {
        private System.Windows.Forms.CheckedListBox ListFavorites;
        private System.Windows.Forms.Button ButtonDelete;
        private System.Windows.Forms.Button ButtonClose;

        private void InitializeComponent()
        {
            this.ListFavorites = new System.Windows.Forms.CheckedListBox();
            this.ButtonDelete = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ListFavorites
            // 
            this.ListFavorites.CheckOnClick = true;
            this.ListFavorites.Location = new System.Drawing.Point(12, 12);
            this.ListFavorites.Name = "ListFavorites";
            this.ListFavorites.Size = new System.Drawing.Size(400, 200);
            this.ListFavorites.TabIndex = 0;
            // 
            // ButtonDelete
            // 
            this.ButtonDelete.Location = new System.Drawing.Point(226, 222);
            this.ButtonDelete.Name = "ButtonDelete";
            this.ButtonDelete.Size = new System.Drawing.Size(90, 25);
            this.ButtonDelete.TabIndex = 1;
            this.ButtonDelete.Text = "Удалить";
            this.ButtonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonClose.Location = new System.Drawing.Point(322, 222);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(90, 25);
            this.ButtonClose.TabIndex = 2;
            this.ButtonClose.Text = "Закрыть";
            // 
            // EditFavorite
            // 
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(424, 259);
            this.Controls.Add(this.ListFavorites);
            this.Controls.Add(this.ButtonDelete);
            this.Controls.Add(this.ButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditFavorite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Управление закладками";
            this.ResumeLayout(false);
        }
    }
}

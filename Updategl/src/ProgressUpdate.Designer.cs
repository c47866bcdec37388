namespace Updategl
{
  partial class ProgressUpdate
  {
    private System.Windows.Forms.Label LabelState;
    private System.Windows.Forms.ProgressBar ProgressBarUpdate;
    private System.Windows.Forms.Button ButtonClose;
    private System.ComponentModel.BackgroundWorker DownloadWorker;

    private void InitializeComponent()
    {
      this.LabelState = new System.Windows.Forms.Label();
      this.ProgressBarUpdate = new System.Windows.Forms.ProgressBar();
      this.ButtonClose = new System.Windows.Forms.Button();
      this.DownloadWorker = new System.ComponentModel.BackgroundWorker();
      this.SuspendLayout();
      // 
      // LabelState
      // 
      this.LabelState.Location = new System.Drawing.Point(12, 12);
      this.LabelState.Name = "LabelState";
      this.LabelState.Size = new System.Drawing.Size(410, 40);
      this.LabelState.Text = "Загрузка обновления...";
      // 
      // ProgressBarUpdate
      // 
      this.ProgressBarUpdate.Location = new System.Drawing.Point(12, 58);
      this.ProgressBarUpdate.Name = "ProgressBarUpdate";
      this.ProgressBarUpdate.Size = new System.Drawing.Size(410, 23);
      // 
      // ButtonClose
      // 
      this.ButtonClose.Enabled = false;
      this.ButtonClose.Location = new System.Drawing.Point(332, 92);
      this.ButtonClose.Name = "ButtonClose";
      this.ButtonClose.Size = new System.Drawing.Size(90, 25);
      this.ButtonClose.Text = "Закрыть";
      this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
      // 
      // DownloadWorker
      // 
      this.DownloadWorker.WorkerReportsProgress = true;
      this.DownloadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DownloadWorker_DoWork);
      this.DownloadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DownloadWorker_ProgressChanged);
      this.DownloadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DownloadWorker_RunWorkerCompleted);
      // 
      // ProgressUpdate
      // 
      this.ClientSize = new System.Drawing.Size(434, 129);
      this.Controls.Add(this.LabelState);
      this.Controls.Add(this.ProgressBarUpdate);
      this.Controls.Add(this.ButtonClose);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ProgressUpdate";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Обновление программы";
      this.Shown += new System.EventHandler(this.ProgressUpdate_Shown);
      this.ResumeLayout(false);
    }
  }
}

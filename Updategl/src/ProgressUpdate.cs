/*
 * Downloads an update file over FTP into a given folder while the window shows progress. Showing
 * the form starts the background worker. The worker asks UpdateNorriro for the file name and size,
 * connects with the UserUpdate and PasswordUpdate app settings, changes to the update folder and
 * downloads, reporting percentages. The completion handler shows the saved path or the error and
 * enables Close. sSavedFile is written by the worker and read only in the completion handler,
 * which runs after the work ends.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Updategl
{
  // Окно загрузки обновления: скачивает последний файл "norriro-" папки обновлений
  public partial class ProgressUpdate : Form
  {
    // Папка для сохранения
    private readonly string sFolder;
    // FTP сервер
    private readonly string sDomainUpdate;
    // Папка обновлений на сервере
    private readonly string sPathUpdate;

    // Полный путь сохраненного файла
    private string sSavedFile;

    public ProgressUpdate(string folder, string domainUpdate, string pathUpdate)
    {
      InitializeComponent();
      this.sFolder = folder;
      this.sDomainUpdate = domainUpdate;
      this.sPathUpdate = pathUpdate;
    }

    private void ProgressUpdate_Shown(object sender, EventArgs e)
    {
      // Started from Shown on the UI thread, so the worker raises ProgressChanged and
      // RunWorkerCompleted on that thread and these handlers may touch the controls.
      this.DownloadWorker.RunWorkerAsync();
    }

    private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      UpdateNorriro update = new UpdateNorriro(this.sDomainUpdate, this.sPathUpdate);
      update.GetUpdateInfo();
      // Set before the download starts, so the completion handler can name the file.
      this.sSavedFile = Path.Combine(this.sFolder, update.FileName);
      Ftplib ftp = new Ftplib(this.sDomainUpdate, ConfigurationManager.AppSettings["UserUpdate"], ConfigurationManager.AppSettings["PasswordUpdate"]);
      try
      {
        ftp.Connect();
        ftp.ChangeDir(this.sPathUpdate);
        // Example: a 2000-byte file with 500 received gives 25. Min caps the value at 100 if more
        // bytes arrive than the size given. A size of 0 reports 0, so nothing is divided by zero.
        ftp.Download(update.FileName, this.sSavedFile, received =>
          this.DownloadWorker.ReportProgress(update.FileSize > 0 ? (int)Math.Min(100, received * 100 / update.FileSize) : 0));
      }
      finally
      {
        // Runs even when Connect, ChangeDir or Download throws; the exception still reaches
        // RunWorkerCompleted as e.Error.
        ftp.Disconnect();
      }
    }

    private void DownloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      this.ProgressBarUpdate.Value = e.ProgressPercentage;
    }

    private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Error == null)
      {
        // Filled to 100 because the last report may stay lower, for example 0 throughout when the
        // size was 0.
        this.ProgressBarUpdate.Value = 100;
        this.LabelState.Text = "Файл обновления сохранен: " + this.sSavedFile;
      }
      else
      {
        this.LabelState.Text = "Не удалось загрузить обновление: " + e.Error.Message;
      }
      this.ButtonClose.Enabled = true;
    }

    private void ButtonClose_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}

using System;
using System.Collections;
using System.Configuration;
using System.Windows.Forms;

namespace Updategl
{
  public class UpdateNorriro
  {
    private const int TimeOut = 10000;

    //FTP server
    private string sDomainUpdate;

    //Folder from which update files are downloaded
    private string SPathUpdate;

    // Имя файла обновления
    private string SFileName;

    // Размер файла
    private long lFileSize;
    // Дата файла
    private DateTime dFileDate;
    // Версия
    private string sVersion;

    // Прочитать имя файла обновлений
    public string FileName
    {
      get { return this.SFileName; }
    }

    // Прочитать размер файла обновлений
    public long FileSize
    {
      get { return this.lFileSize; }
    }

    // Прочитать дату файла
    public DateTime FileDate
    {
      get { return this.dFileDate; }
    }

    // Прочитать версию
    public string FileVersion
    {
      get { return this.sVersion; }
    }

    // Конструктор
    public UpdateNorriro(string domainUpdate, string pathUpdate)
    {
      this.sDomainUpdate = domainUpdate;
      this.SPathUpdate = pathUpdate;
    }

    // Получить информацию об обновлении
    public void GetUpdateInfo()
    {
      Ftplib ftp = new Ftplib(this.sDomainUpdate, ConfigurationManager.AppSettings["UserUpdate"], ConfigurationManager.AppSettings["PasswordUpdate"]);
      try
      {
        ftp.Connect();
        ftp.ChangeDir(this.SPathUpdate);
        // Получить список файлов на сервере
        ArrayList arr = ftp.ListFiles();

        string sLastFile = String.Empty;
        string sFileName = String.Empty;

        // Проверить каждый файл
        foreach (string item in arr)
        {
          string[] arrItem = item.Split(' ');
          // The name is taken as the last space-separated token of each listing line, so names
          // containing spaces are cut to their final word.
          sFileName = arrItem[arrItem.Length - 1];

          // Если нам подходит такой файл
          if (sFileName.ToLower().IndexOf("norriro-") != -1)
          {
            // Later matches overwrite earlier ones, so the chosen file is the last match in
            // listing order, not necessarily the newest.
            sLastFile = sFileName;
            long.TryParse(item.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[4], out this.lFileSize);
          }
        }//foreach

        // Получить версию файла
        this.SFileName = sLastFile;
        this.GetVersion(sLastFile);
      }
      finally
      {
        // Отключиться от FTP-сервера
        ftp.Disconnect();
      }
    }//GetUpdateInfo

    // Получить версию по имени файла
    private void GetVersion(string sFile)
    {
      // If no file matched, sFile is empty, nPos is -1 and Substring throws, so GetUpdateInfo
      // fails when the folder has no "norriro-" file.
      int nPos = sFile.ToLower().IndexOf("norriro-");
      // Takes exactly 5 characters after "norriro-" (8 characters); e.g. "norriro-1.2.3.zip" gives
      // "1.2.3". Shorter tails throw.
      sVersion = sFile.Substring(nPos + 8, 5);
    }//GetVersion

    // Получить и сохранить обновления
    public void GetAndSafeFile(string sCurrentVersion)
    {
      FolderBrowserDialog fbd = new FolderBrowserDialog();
      fbd.RootFolder = Environment.SpecialFolder.MyComputer;
      fbd.Description = "Выберите папку для сохранения файла обновления";
      DialogResult result = fbd.ShowDialog();

      if (result == DialogResult.OK)
      {
        // The progress window is shown modeless; this method returns before the download finishes.
        ProgressUpdate progrUpdate = new ProgressUpdate(fbd.SelectedPath, this.sDomainUpdate, this.SPathUpdate);
        progrUpdate.Show();
      }
    }//GetAndSafeFile

  }
}

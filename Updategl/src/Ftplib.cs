/*
 * FTP client over one control connection, where each command is a CRLF line and each reply is read
 * by Command. Connect must come first: it opens the socket, logs in and switches to binary
 * transfer. ListFiles and Download each open a passive data connection through OpenData, read it
 * to the end, close it and then wait for the 226 reply. A reply code other than the expected one
 * throws IOException carrying the server's last reply line.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace Updategl
{
  // Клиент FTP сервера обновлений: порт 21, пассивный режим
  public class Ftplib
  {
    private const int Port = 21;
    private const int TimeOut = 10000;

    private readonly string sServer;
    private readonly string sUser;
    private readonly string sPassword;

    // Управляющее соединение
    private TcpClient client;
    private StreamReader reader;
    private StreamWriter writer;

    public Ftplib(string server, string user, string password)
    {
      this.sServer = server;
      this.sUser = user;
      this.sPassword = password;
    }

    // Подключиться к серверу и войти
    public void Connect()
    {
      this.client = new TcpClient(this.sServer, Port);
      this.client.ReceiveTimeout = TimeOut;
      NetworkStream stream = this.client.GetStream();
      this.reader = new StreamReader(stream, Encoding.UTF8);
      this.writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
      // The server first sends its 220 greeting unprompted, so it is read without sending
      // anything.
      this.Expect(null, 220);
      // A 331 reply asks for a password. With any other reply to USER, PASS is skipped and Connect
      // goes straight to TYPE I.
      if (this.Command("USER " + this.sUser) == 331)
      {
        this.Expect("PASS " + this.sPassword, 230);
      }
      this.Expect("TYPE I", 200);
    }

    // Перейти в папку на сервере
    public void ChangeDir(string sDir)
    {
      this.Expect("CWD " + sDir, 250);
    }

    // Получить строки листинга текущей папки
    public ArrayList ListFiles()
    {
      ArrayList arr = new ArrayList();
      using (StreamReader data = new StreamReader(this.OpenData("LIST"), Encoding.UTF8))
      {
        string line;
        while ((line = data.ReadLine()) != null)
        {
          if (line.Length != 0) arr.Add(line);
        }
      }
      // The data stream is disposed at the end of the using block. Only after that is the 226
      // transfer-complete reply read.
      this.Expect(null, 226);
      return arr;
    }

    // Скачать файл текущей папки; после каждого блока сообщает, сколько байт получено
    public void Download(string sFile, string sLocalPath, Action<long> progress)
    {
      using (Stream input = this.OpenData("RETR " + sFile))
      using (FileStream output = File.Create(sLocalPath))
      {
        byte[] buffer = new byte[8192];
        long lReceived = 0;
        int nRead;
        while ((nRead = input.Read(buffer, 0, buffer.Length)) > 0)
        {
          output.Write(buffer, 0, nRead);
          lReceived += nRead;
          // The callback gets the running total, not the block size. For example, 8192 and then
          // 12000 for a 12000-byte file.
          progress(lReceived);
        }
      }
      this.Expect(null, 226);
    }

    // Отключиться от сервера
    public void Disconnect()
    {
      if (this.client == null) return;
      try
      {
        // The socket is closed and nulled even if QUIT throws, so a second call returns at once.
        this.Command("QUIT");
      }
      finally
      {
        this.client.Close();
        this.client = null;
      }
    }

    // Открыть соединение данных (PASV) и отдать команду
    private Stream OpenData(string sCommand)
    {
      this.Command("PASV");
      Match m = Regex.Match(this.sLastReply, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
      if (!m.Success) throw new IOException("FTP: " + this.sLastReply);
      // The PASV reply carries h1,h2,h3,h4,p1,p2 and the port is p1*256+p2. For "195,80" that is
      // 195*256+80 = 50000. The host part is ignored, and the connection goes to sServer.
      int nPort = int.Parse(m.Groups[5].Value) * 256 + int.Parse(m.Groups[6].Value);
      TcpClient data = new TcpClient(this.sServer, nPort);
      data.ReceiveTimeout = TimeOut;
      // The data socket is opened before LIST or RETR is sent. 150 or 125 means the server has
      // started the transfer.
      int nCode = this.Command(sCommand);
      if (nCode != 150 && nCode != 125)
      {
        data.Close();
        throw new IOException("FTP: " + this.sLastReply);
      }
      return data.GetStream();
    }

    private string sLastReply;

    // Отдать команду (null - только прочитать ответ) и вернуть код ответа
    private int Command(string sCommand)
    {
      if (sCommand != null) this.writer.WriteLine(sCommand);
      string line = this.reader.ReadLine();
      if (line == null || line.Length < 3) throw new IOException("FTP: соединение закрыто");
      string sCode = line.Substring(0, 3);
      // Многострочный ответ заканчивается строкой "NNN "
      if (line.Length > 3 && line[3] == '-')
      {
        // A reply like "220-..." spans several lines, and the loop reads them until one starts
        // with "220 ". sLastReply then holds that final line.
        while ((line = this.reader.ReadLine()) != null && !line.StartsWith(sCode + " ")) { }
      }
      this.sLastReply = line;
      return int.Parse(sCode);
    }

    private void Expect(string sCommand, int nCode)
    {
      if (this.Command(sCommand) != nCode) throw new IOException("FTP: " + this.sLastReply);
    }
  }
}

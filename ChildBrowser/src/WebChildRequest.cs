/*
 * Sends HTTP GET or POST requests and returns the response body as text decoded with code page
 * 1251. Both methods turn any exception into a fixed marker string instead of throwing, so callers
 * must compare the result against "invalid url" or "Invalid URL", whose casing differs between the
 * two methods. The GET method also appends the error message to a log file whose folder comes from
 * the inherited registry lookup.
 */
using System;
using System.IO;
using System.Net;
using Register;
using System.Text;

namespace ChildBrowser
{
    class WebChildRequest: Register.Register
    {
        
        /// Выполнить запрос на сервер
        /// Запрос
        public string GetStrResponce(string sUrlRequest)
        {
            // Stays empty unless the whole body is read.
            string strResp="";
            // Declared outside try so that finally can close the response if reading fails after
            // it arrived.
            HttpWebResponse wRsp = null;
            try
            {
                HttpWebRequest wRqst=(HttpWebRequest) WebRequest.Create(sUrlRequest);
                
                wRqst.MaximumAutomaticRedirections = 4;
                // The library counts this in kilobytes, so headers larger than 4 KB make
                // GetResponse throw.
                wRqst.MaximumResponseHeadersLength = 4;
                wRqst.Credentials=CredentialCache.DefaultCredentials;
                wRqst.UserAgent = "ChildBrowser"; 
                
                wRsp=(HttpWebResponse)wRqst.GetResponse();
                
                StreamReader sRead = new StreamReader(wRsp.GetResponseStream(), Encoding.GetEncoding(1251));

                strResp=sRead.ReadToEnd();

                wRsp.Close();
                sRead.Close();
            }
            catch (Exception ex)
            {
                // The value is joined directly to the file name, so "C:\Logs\" gives
                // "C:\Logs\log.txt" and the value must end with a separator.
                string TargetDir = (string)GetRegisterValue("targetdir");
                // Passing true opens the file in append mode, which keeps earlier entries.
                TextWriter tw = new StreamWriter(string.Format("{0}log.txt",TargetDir),true);
                string strLog = string.Format("{0} {1}\n", DateTime.Now.ToString(), ex.Message);
                tw.WriteLine(strLog);
                tw.Close();
                return "invalid url";
            }
            finally
            {
                if (wRsp != null) wRsp.Close();
            }
           
            return strResp;
        }

        public string PostStrResponce(string sUrlRequest, byte[] bData)
        {
            string strResp="";
            HttpWebResponse wRsp = null;
            try
            {
                HttpWebRequest wRqst = (HttpWebRequest)WebRequest.Create(sUrlRequest);
                wRqst.Method = "POST";
                // Must be set before GetRequestStream is called to write the body; a null bData
                // throws here and the method returns "Invalid URL".
                wRqst.ContentLength = bData.Length;
                Stream newStream = wRqst.GetRequestStream();
                newStream.Write(bData,0,bData.Length);
                newStream.Close();

                wRqst.Credentials = CredentialCache.DefaultCredentials;

                wRsp = (HttpWebResponse)wRqst.GetResponse();

                StreamReader sRead = new StreamReader(wRsp.GetResponseStream(), Encoding.GetEncoding(1251));

                strResp = sRead.ReadToEnd();

                wRsp.Close();
                sRead.Close();
            }
            catch (Exception)
            {
                // Unlike the GET method, this path does not log the error.
                return "Invalid URL";
            }
            finally
            {
                if (wRsp != null) wRsp.Close();
            }

            return strResp;
        }




    }
}

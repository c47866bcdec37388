/*
 * The main window of a supervised web browser. It wraps a WebBrowser control and sends outside
 * navigations through a server check before letting them load. It switches the ChildService
 * Windows service between child and parent modes. WebBrowserEx1_Navigating cancels a navigation
 * and hands it to CheckSite or EnterFamily, which query the server and may navigate again. The
 * isCheckSite flag lets that follow-up navigation pass once, and flagControl clears the flag 15 s
 * later. Daily usage is kept in a per-child .dur file, which timerDuration updates each minute and
 * SetDurationRegister checks before new windows open; favorites live in a per-child .fvt file and
 * ids in registry values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ThemeManager;
using Updategl;
using System.ServiceProcess;

using Register;
using System.Reflection;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace ChildBrowser
{
	public partial class MainForm : Form
    {
        #region Fields

		/// <summary>
		/// Registry wrapper. It is read for "uid", "chuid", "targetdir", "version", "skin" and the
		/// stored duration window, and it writes "chuid" and the duration window. One instance
		/// serves the whole window.
		/// </summary>
		private readonly Register.Register ObjRegister = new Register.Register();
		/// <summary>
		/// Supplies ServerDomain, MainPort, ServicePort and the update server settings from which
		/// every server URL in this class is built.
		/// </summary>
		private readonly SettingsBrowser ObjSettings = new SettingsBrowser();
		/// <summary>
		/// Sends emulated keystrokes for the Edit menu commands and the find command, instead of
		/// calling browser methods.
		/// </summary>
		private readonly EmulationKeys ObjEmulation = new EmulationKeys();

		/// <summary>
		/// These static values are read once per process. The OS string and the screen geometry go
		/// into service requests and banner click URLs in the form "1920x1080x32 bit".
		/// </summary>
		private static readonly string OsVersion = Environment.OSVersion.VersionString;
		private static readonly int ScreenWidth = Screen.PrimaryScreen.Bounds.Width;
		private static readonly int ScreenHeight = Screen.PrimaryScreen.Bounds.Height;
		private static readonly int ScreenPix = Screen.PrimaryScreen.BitsPerPixel;
        #endregion

        #region _____________________Methods_____________________
        /// <summary>
        /// Used when the program starts with no arguments. bStartWithParam stays false, so
        /// InitMainForm starts a family entry.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Used by Main for windows launched with two arguments, as SetStartMode and the New Window
		/// item do. sMode "parent" selects parent mode and any other value selects child mode.
		/// StrUrlByStart is readonly, so only this constructor can set the start page.
		/// </summary>
		private MainForm(string sUrl, string sMode)
        {
            InitializeComponent();

			// Marks the window as spawned: InitMainForm then skips family entry and InitFamily
			// refuses a user switch.
			bStartWithParam = true;
			// Spawned windows never show the automatic update prompt.
			BNotShowUpdate = true;
			StrUrlByStart = sUrl;
	        BParentMode = sMode.Equals("parent");
	        // Lets the first navigation of a spawned window bypass the server gate.
	        // WebBrowserEx1_DocumentCompleted clears it after the first completed page.
	        IsStepByBanner = true;
			SetFavoriteMenu();
	        // Usage counting starts at once in spawned windows, without waiting for
	        // SetDurationRegister to enable it.
	        timerDuration.Enabled = true;
        }

		/// <summary>
		/// Exposes the registration uid, which MainForm_Show fills from the registry when this is
		/// not the first start.
		/// </summary>
		public string ShUid
		{
			get
			{
				return SFieldUid;

			}
			set
			{
				SFieldUid = value;
			}
		}

	    #region Dispose
	        /// <summary>
	        /// Clean up any resources being used.
	        /// </summary>
	        protected override void Dispose(bool disposing)
	        {
	            // Managed components are released only on explicit disposal; the base class then
	            // disposes the controls.
	            if (disposing)
	            {
	                if (Components != null)
	                {
	                    Components.Dispose();
	                }
	            }
	            base.Dispose(disposing);
	        }
	    #endregion
	    #endregion

	    #region _____________________СОБЫТИЯ_____________________
		/// <summary>
		/// WinForms and the WebBrowser ActiveX control both require a single-threaded apartment.
		/// </summary>
		[STAThread]
        private static void Main(string[] args)
        {
			try
			{
                Application.EnableVisualStyles();
                Application.DoEvents();
				// With no arguments the primary window starts. Otherwise args[0] is the start URL
				// and args[1] the mode word, matching the command line built by SetStartMode and
				// NewWindowToolStripMenuItem_Click.
				if(args.Length == 0) Application.Run(new MainForm());
				else Application.Run(new MainForm(args[0],args[1]));
			}
			catch(Exception e)
			{
				// The error is shown first and then rethrown, so the process still ends with the
				// original exception.
				MessageBox.Show("Произошла ошибка " + e.Message);
				throw;
			}
		}

		/// <summary>
		/// Suppresses the page's own context menu. It is attached to each loaded document in
		/// WebBrowserEx1_DocumentCompleted.
		/// </summary>
		private void Document_ContextMenuShowing(object sender, HtmlElementEventArgs e)
		{
                e.ReturnValue = false;
		}

	    /// <summary>
	    /// Remembers the href of the clicked link so WebBrowserEx1_NewWindow can check and open it;
	    /// the CancelEventArgs of the NewWindow event carries no URL.
	    /// </summary>
	    private void Document_Click(object sender, HtmlElementEventArgs e)
		{
			if (WebBrowserEx1.Document != null)
			{
				HtmlElement element = WebBrowserEx1.Document.GetElementFromPoint(e.ClientMousePosition);
				if (element == null) return;
				if (element.TagName.ToLower().Equals("a"))
				{
				    sUrlForNewWindow = element.GetAttribute("href");
				}
				else
				{
					try
					{
						// Walks up at most 10 ancestors looking for an enclosing anchor, such as
						// an image inside a link. Reaching the top of the tree makes Parent null,
						// which throws and lands in the catch.
						for (int i = 0; i < 10; i++)
						{
							if (element.Parent.TagName.ToLower().Equals("a"))
							{
                                sUrlForNewWindow = element.Parent.GetAttribute("href");
								break;
							}
							element = element.Parent;
						}
					}
                    catch (Exception)
					{
						// On that path sUrlForNewWindow keeps whatever value it had before.
						ToolStripStatus.Text = "Готово";
					}
				}
			}
		}

	    /// <summary>
	    /// Enter navigates to the typed text as it stands. The Navigating handler then applies the
	    /// server gate.
	    /// </summary>
	    private void textBoxAddress_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) WebBrowserEx1.Navigate(TextBoxAddress.Text);
		}

	    /// <summary>
	    /// Central navigation gate. flagControl starts on every call, so isCheckSite is cleared 15
	    /// s later even if no document completes. If the gate applies and the host is not the
	    /// configured server, the navigation is cancelled. The same URL is opened again only when
	    /// CheckSite approves it. CheckSite sets isCheckSite before that second Navigate, so the
	    /// re-issued request passes without a second check.
	    /// </summary>
	    private void WebBrowserEx1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
		    flagControl.Enabled = true;
            // The gate is skipped for javascript: URLs, during a family entry, for the first load
            // of a spawned window, in parent mode, and while isCheckSite is still set by an
            // earlier approved or internal navigation.
            if (!isCheckSite && !e.Url.Scheme.Equals("javascript") && !BFamilyEnter && !IsStepByBanner && !BParentMode)
			{
			    // Pages on the server's own host are never sent to CheckSite.
			    if (ObjSettings.ServerDomain.Equals(e.Url.Host))
			    {
			        // On the server host, only the family_entry.php page is intercepted. It is
			        // cancelled and passed to EnterFamily, which makes its own request and
			        // navigation.
			        if (e.Url.ToString().ToLower().IndexOf("child_account") != -1 && !IsDeniSite && e.Url.ToString().ToLower().IndexOf("child_account/family_entry.php") != -1)
			        {
			            e.Cancel = true;
			            EnterFamily(e.Url.ToString().ToLower());
			            isCheckSite = true;
			        }
			        else
			        {
			            isCheckSite = true;
			        }
			    }
			    else
			    {
			        e.Cancel = true;
			        // Example: a link to an outside site is cancelled, CheckSite gets status 200
			        // and returns 2, and the same URL is navigated again. Any other result leaves
			        // the navigation cancelled; CheckSite may already have opened about:blank or
			        // the denied page.
			        if (CheckSite(e.Url.ToString()) == 2)
			        {
			            WebBrowserEx1.Navigate(e.Url.ToString());
			            isCheckSite = true;
			        }
			    }
				// The address box shows the lowercased requested URL even when the navigation was
				// cancelled.
				TextBoxAddress.Text = e.Url.ToString().ToLower();
			}
		    else
		    {
		        // Any navigation that bypasses the gate also re-enables banner clicks.
		        bAllowClickBanner = true;
		    }
		}

	    /// <summary>
	    /// Requests the family entry URL and expects three '!'-separated name=value parts. The
	    /// value of part 0 chooses "parent" or "child". Part 1 must carry a 64-character key. The
	    /// text after "url=" in part 2 is the server path to open. A response with another part
	    /// count, or with an unknown mode, is ignored without any message.
	    /// </summary>
	    private void EnterFamily(string eUrl)
		{
			#region На уровне доступа
			string ServerDomain = ObjSettings.ServerDomain;

			// Runs only while no family entry is in progress. DocumentLoadComplit clears
			// BFamilyEnter after the next completed page.
			if (!BFamilyEnter) //---Семейный вход---------------------
			{
				// When the URL carries "cui=", the 64 characters after it are taken as the child
				// id.
				int index = eUrl.ToLower().IndexOf("cui=");
				TextBoxAddress.Text = eUrl;
				if (index != -1)
				{
					SFieldChuid = eUrl.Substring(index + 4, 64);
				}

					WebChildRequest ObjRequest = new WebChildRequest();
					string strResponce = ObjRequest.GetStrResponce(eUrl);
					string[] arrStr = strResponce.Split('!');

					if (arrStr.Length == 3)
					{
						string[] arrStrUrl = new string[] { "url=" };
						string[] arrStrFullUrl = arrStr[2].Split(arrStrUrl, StringSplitOptions.None);
						string[] arrStrMode = arrStr[0].Split('=');
						string[] arrStrKey;
						// arrStrMode[1] is the value after '=' in the first part.
						switch (arrStrMode[1])
						{
							case "parent":
								arrStrKey = arrStr[1].Split('=');
								if (arrStrKey[1].Length == 64)
								{
                                    // When the url value is exactly "0", the parent key is sent
                                    // back to family_entry.php with the w_p flag. The mode is not
                                    // switched on this path.
                                    if (arrStrFullUrl[1] == "0")
                                    {
                                        try
                                        {
                                            string UrlNavigate = string.Format("http://{0}:{3}/child_account/family_entry.php?u={1}{2}",
                                                                            ServerDomain, arrStrKey[1], "&w_p", ObjSettings.MainPort);
                                            WebBrowserEx1.Navigate(UrlNavigate);
                                        }
                                        catch (Exception)
                                        {
                                            WebBrowserEx1.Navigate("about:blank");
                                            // The page is blanked first, then the exception goes
                                            // on to the caller, which is the Navigating handler.
                                            throw;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            string UrlNavigate = string.Format("http://{0}:{2}{1}", ServerDomain, arrStrFullUrl[1], ObjSettings.MainPort);
											// Command 200 goes to the service before any
											// parent-mode UI change. The window enters parent mode
											// and opens the path only when the service call
											// returns 0.
											if (SetModeWorkService(200) == 0)
											{
											    ToolStripStatusMode.Text = "родительский режим";
												BParentMode = true;
												// Lets the following navigation skip the gate, which
												// parent mode skips anyway once BParentMode is set.
												isCheckSite = true;
												WebBrowserEx1.Navigate(UrlNavigate);
												TextBoxAddress.Enabled = true;
												tsSearch.Enabled = true;
												SetFavoriteMenu();
											}
											else
											{
                                                System.Windows.Forms.MessageBox.Show("Невозможно получить ответ от службы контроля обозревателей.\n Убедитесь в том, что служба запущена.", "Смена режима работы", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
												WebBrowserEx1.Navigate("about:blank");
											}
                                        }
                                        catch (Exception)
                                        {
                                            WebBrowserEx1.Navigate("about:blank");
                                            throw;
                                        }
                                    }

									// Set after either inner branch, so navigations bypass the
									// gate until the next DocumentLoadComplit.
									BFamilyEnter = true;
								}
								else
								{
                                    System.Windows.Forms.MessageBox.Show("При авторизации был получен неверный ключ", "Семейный вход", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								}
								break;
							case "child":
								arrStrKey = arrStr[1].Split('=');
								if (arrStrKey[1].Length == 64)
								{
									// The key is kept in memory and in the registry value "chuid".
									// Favorites, the .dur file name and later server queries read
									// it from there.
									SFieldChuid = arrStrKey[1];
									ObjRegister.SetRegisterValue("chuid", arrStrKey[1]);

									// In this code command 210 goes with child mode and 200 with
									// parent mode.
									if (SetModeWorkService(210) == 0)
									{
										BFamilyEnter = true;
										ToolStripStatusMode.Text = "детский режим";
										BParentMode = false;
										// Unix time in seconds, sent as tm so each child_check
										// request URL is different.
										int time = (int) (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
										string urlCheckChuid =
											string.Format(
											"http://{0}:{2}/child_account/child_check.php?cui={1}&tm={3}",
											ServerDomain, arrStrKey[1], ObjSettings.MainPort, time);
										string response =
											ObjRequest.GetStrResponce(urlCheckChuid);
										// If the window has ended or today's limit is used up,
										// SetDurationRegister has already opened the timeout page.
										// The child's start page is then not opened, and the
										// address and search boxes are not enabled.
										if (SetDurationRegister(response)) return;
										TextBoxAddress.Enabled = true;
										NewWindowToolStripMenuItem.Enabled = true;
										tsSearch.Enabled = true;
										isCheckSite = true;
										WebBrowserEx1.Navigate(string.Format("http://{0}:{2}{1}", ServerDomain,
										                                     arrStrFullUrl[1], ObjSettings.MainPort));
										SetFavoriteMenu();
									}
									else
									{
                                        System.Windows.Forms.MessageBox.Show("Невозможно получить ответ от службы контроля обозревателей.\n Убедитесь в том, что служба запущена.", "Смена режима работы", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
									    WebBrowserEx1.Navigate("about:blank");
									}
								}
								else
								{
                                    System.Windows.Forms.MessageBox.Show("При авторизации был получен неверный ключ", "Семейный вход", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								}
								break;
							default:
								break;
						}
					}
			}
			#endregion
		}

        /// <summary>
        /// Asks the service endpoint whether eUrl may be opened. Returns 2 only for an allowed URL
        /// and 0 in every other case. URLs containing child_account/site, and about:blank, are not
        /// sent and also give 0. Each status handled below sets isCheckSite, so any navigation
        /// started here is not checked again. An unhandled status returns 0 without setting it.
        /// </summary>
        private int CheckSite(string eUrl)
		{
		    ToolStripStatus.Text = eUrl;

			if (eUrl.ToLower().IndexOf("child_account/site") == -1)
		    {
		        if (!eUrl.Equals("about:blank"))
		        {
		            string sServerDomain = ObjSettings.ServerDomain;
		            TextBoxAddress.Text = eUrl;
		            string sHwService = string.Format("http://{0}:{1}/cgi/service.cgi?", sServerDomain, ObjSettings.ServicePort);
		            string sSsUuid = (string) ObjRegister.GetRegisterValue("uid");
		            string sFnVerion = (string) ObjRegister.GetRegisterValue("version");

		            // The request joins the uid, the child id, the URL, the program version, the
		            // OS string and the screen geometry, each under a fixed parameter name, with
		            // backslash separators.
		            string sRequest = sHwService + "uid=" + sSsUuid + "\\chuid=" +
		                              SFieldChuid + "\\fjdnmurplskmchjdt=" + eUrl + "\\heydjamkfopshrynf=" +
		                              sFnVerion + "\\ahfnyeikdlkbsyfec=" + OsVersion + "\\agdnmcjfiopejndms=" +
		                              ScreenWidth + "x" + ScreenHeight + "x" + ScreenPix + " bit";
		            ValidateUrl VlUrl = new ValidateUrl(sRequest);

		            // The result is a status code; of these codes, only NoConnection has a name in
		            // ValidateUrl.
		            int iRequestStatus = VlUrl.ValidateRequestUrl(true);

                    // Parent mode still sends the request, but treats every answer as allowed.
                    if (BParentMode) iRequestStatus = 200;
		            // The denied page for the current child, opened for statuses 220 and 1.
		            strRequestError = string.Format("http://{1}:{2}/child_account/denied.php?cui={0}", SFieldChuid, sServerDomain, ObjSettings.MainPort);
		            switch (iRequestStatus)
		            {
		                case 100:
		                    System.Windows.Forms.MessageBox.Show("Ошибка 100. Запрос к сервису был отвергнут.", "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate("about:blank");
		                    return 0;
		                case 120:
		                    System.Windows.Forms.MessageBox.Show("Ошибка 120. Идентификатор браузера поврежден.\nПопробуйте повторить процедуру регистрации.", "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate("about:blank");
		                    return 0;
		                // Status 130 returns 0 with no message and no navigation, so the browser
		                // stays on its current page.
		                case 130:
		                    isCheckSite = true;
		                    return 0;
		                case ValidateUrl.NoConnection:
                            System.Windows.Forms.MessageBox.Show("Ошибка 140. Соединение не было установлено.", "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate("about:blank");
		                    return 0;
		                case 151:
		                    System.Windows.Forms.MessageBox.Show("Ошибка 151. Браузер не зарегистрирован.\n Возможно поврежден идентификатор браузера. Попробуйте повторить процедуру регистрации.",
                                "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate("about:blank");
		                    return 0;
		                case 152:
		                    System.Windows.Forms.MessageBox.Show("Ошибка 152. Не удалось найти идентификатор ребенка.\n Попробуте перезагрузить браузер.", "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate("about:blank");
		                    return 0;
		                case 153:
		                    System.Windows.Forms.MessageBox.Show("Ошибка 153. Неверный URL\n Попробуте повторить операцию.", "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate("about:blank");
		                    return 0;
		                case 210:
		                    System.Windows.Forms.MessageBox.Show("Ошибка 210. Браузер не зарегистрирован.\nВозможно поврежден идентификатор браузера. Попробуйте повторить процедуру регистрации.", "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate("about:blank");
		                    return 0;
		                case 220:
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate(strRequestError);
		                    return 0;
		                case 230:
                            System.Windows.Forms.MessageBox.Show("Ошибка 230. Полученный идентификатор ребенка не зарегистрирован в системе.\n Попробуйте перезагрузить браузер.", "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate("about:blank");
		                    return 0;
		                // The only approving status; the return value 2 tells the caller to
		                // navigate again.
		                case 200:
                            isCheckSite =true;
		                    return 2;
		                case 1:
                            isCheckSite = true;
		                    WebBrowserEx1.Navigate(strRequestError);
		                    return 0;
		            }
		        }
		    }
		    return 0;
		}

	    /// <summary>
	    /// Parses a child_check response of three '!'-separated name=value parts: window start,
	    /// window end and daily limit. Returns true when browsing must stop, after opening the
	    /// timeout page. Returns false in parent mode, for a response without exactly three parts,
	    /// and when time remains. Inside the window it enables timerDuration and keeps today's .dur
	    /// line, in the form limit!used!date.
	    /// </summary>
	    private bool SetDurationRegister(string sResponce)
	    {
            if (BParentMode)
            {
                return false;
            }
	        string[] arrStr = sResponce.Split('!');
            if (arrStr.Length == 3)
            {
                string[] arrStartDate = arrStr[0].Split('=');
                string[] arrEndDate = arrStr[1].Split('=');
                string[] arrTimeDuration = arrStr[2].Split('=');

                DateTime timeDurationStart = DateTime.MinValue;
                // An empty start or end value stays DateTime.MinValue. An empty end therefore
                // fails the window test and leads to the timeout branch.
                if (!string.IsNullOrEmpty(arrStartDate[1])) timeDurationStart = DateTime.Parse(arrStartDate[1]);
                DateTime timeDurationEnd = DateTime.MinValue;
                if (!string.IsNullOrEmpty(arrEndDate[1])) timeDurationEnd = DateTime.Parse(arrEndDate[1]);
                // Example: start 08:00, end 20:00. At 14:00 the check passes; at 21:00 the else
                // branch ends the session.
                if (timeDurationStart < DateTime.Now && timeDurationEnd > DateTime.Now)
                {
					try
					{
						if(!timerDuration.Enabled)
						{
							timerDuration.Enabled = true;
						}
						// A failed parse leaves time at zero. The limit is parsed again from the
						// same text below.
						TimeSpan.TryParse(arrTimeDuration[1], out TimeSpan time);
	                    string sTargetDir = (string) ObjRegister.GetRegisterValue("targetdir");
	                    string strChuid = (string) ObjRegister.GetRegisterValue("chuid");
						ArrayList arStrInf = new ArrayList();
						// Stores the window in the registry so timerDuration_Tick can check it
						// every minute without asking the server.
						ObjRegister.SetRegisterValue("startDuration", timeDurationStart.ToString());
						ObjRegister.SetRegisterValue("endDuration", timeDurationEnd.ToString());
	                    // The path joins targetdir, the child id and ".dur" with no separator
	                    // added.
	                    if (File.Exists(string.Format("{0}{1}.dur", sTargetDir, strChuid)))
	                    {
		                    string strLine;
		                    
		                    StreamReader sr = new StreamReader(string.Format("{0}{1}.dur", sTargetDir, strChuid));
		                    while ((strLine = sr.ReadLine()) != null)
		                    {
					            arStrInf.Add(strLine);
		                    }
		                    sr.Close();

		                    //Записанные данные в файле
		                    string[] arrSavedInf = arStrInf[0].ToString().Split('!');
		                    // The third field is the day on which the record was started.
		                    DateTime dateTime = DateTime.Parse(arrSavedInf[2]);
		                    //если дата начала в файле не совпадает с текущей датой
							if (dateTime.Date < DateTime.Today)
			                {
				                //Удаляем файл
				                string deleteFile = string.Format("{0}{1}.dur", sTargetDir, strChuid);
				                // A record from an earlier day is replaced by a new one with zero
				                // used time and today's date, which resets the daily counter.
				                File.Delete(deleteFile);
				                string sDuration = string.Format("{0}!{1}!{2}", arrTimeDuration[1], "00:00:00", DateTime.Today);
								TextWriter tw = new StreamWriter(string.Format("{0}{1}.dur", sTargetDir, strChuid), true);
								tw.WriteLine(sDuration);
								tw.Close();
			                }
			                else  //Сравниваем текущую дату и записанную дату
			                {
				                //Записанные данные о работе
				                TimeSpan.TryParse(arrSavedInf[1], out TimeSpan timeReady);
				                TimeSpan.TryParse(arrTimeDuration[1], out TimeSpan timeLimit);
                                // Example: used 01:30:00 against a limit of 01:00:00 gives 90 >=
                                // 60 minutes. The timeout page opens and input is disabled.
                                if (timeReady.TotalMinutes >= timeLimit.TotalMinutes)
				                {
					                string urlTimeout =
						                string.Format("http://{0}:{1}/child_account/timeout.php", ObjSettings.ServerDomain,
						                              ObjSettings.MainPort);
					                IsTestSite = true;
					                WebBrowserEx1.Navigate(urlTimeout);
					                TextBoxAddress.Enabled = false;
					                IsEndOfDuration = true;
					                tsSearch.Enabled = false;
					                return true;
				                }
			                }
	                    }
	                    else
	                    {
		                    //Создаем файл
							string sDuration = string.Format("{0}!{1}!{2}", arrTimeDuration[1], "00:00:00", DateTime.Today);
							TextWriter tw = new StreamWriter(string.Format("{0}{1}.dur", sTargetDir, strChuid), true);
							tw.WriteLine(sDuration);
							tw.Close();
	                    }
					}
					catch (Exception)
					{
					}

                }
                else
                {
                    // Outside the window the session ends at once, whatever is stored in the .dur
                    // file.
                    string urlTimeout =
                        string.Format("http://{0}:{1}/child_account/timeout.php", ObjSettings.ServerDomain, ObjSettings.MainPort);
                    IsTestSite = true;
                    WebBrowserEx1.Navigate(urlTimeout);
                    IsEndOfDuration = true;
                    tsSearch.Enabled = false;
                    return true;
                }
            }
            return false;
	    }
		
		/// <summary>
		/// Rebuilds the Favorites drop-down from scratch: two fixed commands, a separator, then one
		/// item per line of the .fvt file. The file is named after the child id, or after the uid
		/// when no child id is stored. Each line is url!title. arFavorItems keeps both columns in
		/// file order so FavoritesItem_Click can map an item's text back to its URL. If the file is
		/// missing, the read throws and only the fixed commands remain.
		/// </summary>
		private void SetFavoriteMenu()
	    {
	        FavoriteItems.DropDownItems.Clear();
			FavoriteItems.DropDownItems.Add("Добавить страницу", null, AddFavorites_Click);
			FavoriteItems.DropDownItems.Add("Управление закладками...", null, EditFavorites_Click);
			

			string sTargetDir = (string)ObjRegister.GetRegisterValue("targetdir");
            string strChuid = (string)ObjRegister.GetRegisterValue("chuid");
		    string strUid = (string)ObjRegister.GetRegisterValue("uid");
	        if (string.IsNullOrEmpty(strChuid))
	        {
	            strChuid = strUid;
	        }
			ArrayList arStrFavoriteItems = new ArrayList();
			try
			{
				string strLine;

				StreamReader sr = new StreamReader(string.Format("{0}{1}.fvt", sTargetDir, strChuid));
				while ((strLine = sr.ReadLine()) != null)
				{
					arStrFavoriteItems.Add(strLine);
				}
				sr.Close();

				// The array is sized to the line count before parsing, so rows for malformed lines
				// stay null.
				arFavorItems = new string[arStrFavoriteItems.Count, 2];
				if (arStrFavoriteItems.Count != 0)
				{
					ToolStripSeparator tsSeparator = new ToolStripSeparator();
					FavoriteItems.DropDownItems.Add(tsSeparator);
				}
				for (int i = 0; i < arStrFavoriteItems.Count; i++)
				{
					try
					{
						// A line with no '!' throws here and is skipped without a menu item.
						string[] arrFavotitItem = arStrFavoriteItems[i].ToString().Split('!');
						FavoriteItems.DropDownItems.Add(arrFavotitItem[1], null, FavoritesItem_Click);
						arFavorItems[i, 0] = arrFavotitItem[0];
						arFavorItems[i, 1] = arrFavotitItem[1];
					}
					catch (Exception )
					{
						
					}
				}
			}
			catch (Exception)
			{
			}
	    }

		/// <summary>
		/// The file is read again after the dialog closes, so edits made there show in the menu.
		/// </summary>
		private void EditFavorites_Click(object sender, EventArgs e)
		{
			EditFavorite fEditFavor = new EditFavorite();
			fEditFavor.ShowDialog();
			SetFavoriteMenu();
		}

		/// <summary>
		/// Leaves the Favorites menu empty until SetFavoriteMenu is called again after a mode is
		/// chosen.
		/// </summary>
		private void ClearFavoriteMenu()
	    {
	        FavoriteItems.DropDownItems.Clear();

	    }

		/// <summary>
		/// Sends custom command iMode to the ChildService Windows service. If the service is not
		/// running, it is started first and the call waits up to 30 s for it. Returns 0 once the
		/// command is sent and 1 on any failure, including a start timeout.
		/// </summary>
		private static int SetModeWorkService(int iMode)
		{
			try
			{
				ServiceController scCustomized =
				new System.ServiceProcess.ServiceController("ChildService");

				if (!(scCustomized.Status == ServiceControllerStatus.Running))
				{
					try
					{
						scCustomized.Start();
						scCustomized.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
					}
					catch (Exception)
					{
						return 1;
					}
				}
				
				scCustomized.ExecuteCommand(iMode);
			    return 0;
			}
			catch (Exception)
			{
			    return 1;
			}
		}

	    /// <summary>
	    /// isCheckSite is set before moving through history, so the Navigating handler lets the
	    /// step through without a server check. Forward and Refresh below work the same way.
	    /// </summary>
	    private void btnGoBack_Click(object sender, System.EventArgs e)
		{
			try
			{
			    isCheckSite = true;
				WebBrowserEx1.GoBack();
			}
			catch (Exception)
			{
				ToolStripStatus.Text = "Страниц для отображения больше нет";
			}
		}

	    private void btnGoForward_Click(object sender, System.EventArgs e)
		{
			try
			{
				isCheckSite = true;
				WebBrowserEx1.GoForward();
			}
			catch (Exception)
			{
				ToolStripStatus.Text = "Страниц для отображения больше нет";
			}
		}

	    private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
                isCheckSite = true;
				WebBrowserEx1.Refresh();
			}
			catch (Exception)
			{
				ToolStripStatus.Text = "Обновить страницу не удалось";
			}
		}

	    private void btnHome_Click(object sender, System.EventArgs e)
		{
			try
			{
				isCheckSite = true;
				// The home page is opened with the gate bypassed.
				WebBrowserEx1.Navigate("http://www.norriro.example");
			}
			catch (Exception)
			{
				WebBrowserEx1.Navigate("about:blank");	
			}
		}

	    /// <summary>
	    /// Unlike the navigation buttons, this leaves isCheckSite as it is, so a typed address goes
	    /// through the gate.
	    /// </summary>
	    private void buttonGo_Click(object sender, System.EventArgs e)
		{
		    try
		    {
                WebBrowserEx1.Navigate(TextBoxAddress.Text);
		    }
		    catch (Exception)
		    {
			    WebBrowserEx1.Navigate("about:blank");
                ToolStripStatus.Text = "Не удалось перейти на запрашиваемую страницу";
		    }
		}

	    /// <summary>
	    /// Print, page setup, preview and save-as all use the WebBrowser control's own dialogs.
	    /// </summary>
	    private void tsPrint_Click(object sender, System.EventArgs e)
		{
			WebBrowserEx1.Print();
		}

	    private void tsExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

	    private void tsProperties_Click(object sender, System.EventArgs e)
		{
			WebBrowserEx1.ShowPropertiesDialog();
		}

	    private void tsPrintPreview_Click(object sender, System.EventArgs e)
		{
			WebBrowserEx1.ShowPrintPreviewDialog();
		}

	    private void tsSaveAs_Click(object sender, System.EventArgs e)
		{
			WebBrowserEx1.ShowSaveAsDialog();
		}

	    /// <summary>
	    /// The address and search boxes are disabled before any dialog, whatever the outcome. A
	    /// later family entry or mode switch enables them again. An empty stored uid opens
	    /// registration directly; a stored uid asks first.
	    /// </summary>
	    private void tsRegistration_Click(object sender, System.EventArgs e)
		{
			string sSsUuid = (string)ObjRegister.GetRegisterValue("uid");
            Registration fReg = new Registration();
            TextBoxAddress.Enabled = false;
            tsSearch.Enabled = false;
			if (sSsUuid == "")
			{
                fReg.ShowDialog();
			}
			else
			{
                DialogResult dRes = System.Windows.Forms.MessageBox.Show("Данный экземпляр программы уже прошел регистрацию.\n Вы хотите повторно зарегистрировать браузер?", "Регистрация", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (dRes == DialogResult.Yes)
				{
                    fReg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Runs once, after Load. Offers re-registration when CheckStation reports a damaged uid,
		/// and registration on first start; otherwise loads the stored uid. A spawned window also
		/// shows its start URL in the address box.
		/// </summary>
		private void MainForm_Show(object sender, EventArgs e)
		{
			CheckStation CheckStart = new CheckStation();
			if (CheckStart.IsDamageUid)
			{
				DialogResult dRes = System.Windows.Forms.MessageBox.Show("Обнаружено повреждение ключа регистрации.\n Вы хотите повторно зарегистрировать браузер?", "Регистрация", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (dRes == DialogResult.Yes)
				{
					Registration fReg = new Registration();
					fReg.ShowDialog();
				}
			}
			if (CheckStart.IsFirstStart)
			{
				DialogResult dRes = System.Windows.Forms.MessageBox.Show("Это первый запуск детского браузера Гогуль.\n Вы хотите зарегистрировать программу?", "Регистрация", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (dRes == DialogResult.Yes)
				{
					Registration fReg = new Registration();
					fReg.ShowDialog();
				}
			}
			else
			{
				SFieldUid = (string)ObjRegister.GetRegisterValue("uid");
			}
			if (!string.IsNullOrEmpty(StrUrlByStart))
			{
				TextBoxAddress.Text = StrUrlByStart;
			}
		}

		/// <summary>
		/// Starts a new ChildBrowser.exe process from the entry assembly's folder, passing the URL
		/// and the current mode word as the two arguments Main expects. The URL is wrapped in
		/// quotes, with inner quotes turned into %22, so a URL containing spaces stays one
		/// argument; null becomes an empty quoted string.
		/// </summary>
		void SetStartMode(string sUrlByNewWindow)
		{
			Assembly entryAssemly = Assembly.GetEntryAssembly();            //  определение сборки запускаемого приложения
			string adpath = Path.GetDirectoryName(entryAssemly.Location);	// определяется директория рабочей папки программы
			string fullpath = adpath + @"\ChildBrowser.exe";				// Определение полного пути исполняемого файла программы 
			string sArgUrl = "\"" + (sUrlByNewWindow ?? string.Empty).Replace("\"", "%22") + "\"";
			if(BParentMode) Process.Start(fullpath, sArgUrl + " parent");
			else Process.Start(fullpath, sArgUrl + " child");
		}

	    /// <summary>
	    /// Load fires before Shown, so InitMainForm runs before the registration prompts in
	    /// MainForm_Show.
	    /// </summary>
	    private void MainForm_Load(object sender, EventArgs e)
		{
			InitMainForm();
		}

		/// <summary>
		/// The primary window starts a family entry and disables New Window; a spawned window
		/// suppresses update prompts. The method then shrinks the top panel, gives the toolbar
		/// column the whole width until a banner reports its size, and applies the stored skin. It
		/// loads the banner and makes sure ChildService is running. Last, it sends the mode command
		/// and opens a spawned window's start URL.
		/// </summary>
		private void InitMainForm()
		{
			ToolStripProgressBar1.Visible = false;
			if (bStartWithParam)
			{
                BNotShowUpdate = true;
			}
			else
			{
				GetFamilyEnter(false);
				NewWindowToolStripMenuItem.Enabled = false;
			}
			UpdateTimer.Enabled = true;
            // Shrinks the top panel from the designer's 150 px to 125 px.
            PanelTop.Size = new Size(PanelTop.Size.Width, 125);
            // A banner column of width 0 hides the banner until SetBannerSize assigns a width.
            TableLayoutPanel1.ColumnStyles[0].Width = TableLayoutPanel1.Size.Width;
            TableLayoutPanel1.ColumnStyles[1].Width = 0;
			string sSkin = (string)ObjRegister.GetRegisterValue("skin");
		    string sChuid = (string)ObjRegister.GetRegisterValue("chuid");
            // An empty name makes SetBrowserSkin look in the registry again and then fall back to
            // the default skin.
            if(string.IsNullOrEmpty(sSkin)) SetBrowserSkin(string.Empty);
			else
			{
				SetBrowserSkin(sSkin);
			}
            // The banner is loaded at startup only when a child id is stored.
            if (!string.IsNullOrEmpty(sChuid))
            {
                ShowBanner(sChuid);
            }

			if(!string.IsNullOrEmpty((string)ObjRegister.GetRegisterValue("chuid")))
			{
				TextBoxAddress.Enabled = true;
				tsSearch.Enabled = true;
				SFieldChuid = (string) ObjRegister.GetRegisterValue("chuid");
			}

			// Same start-and-wait as in SetModeWorkService, but a failure here shows an error and
			// closes the window.
			ServiceController scCustomized = new ServiceController("ChildService");
			if (!(scCustomized.Status == ServiceControllerStatus.Running))
			{
				try
				{
					scCustomized.Start();
					scCustomized.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
				}
				catch (Exception)
				{
					System.Windows.Forms.MessageBox.Show("Произошла ошибка при попытке запуска службы контроля браузеров.\n Повторная установка программы может исправить эту ошибку.", "Служба контроля браузеров", MessageBoxButtons.OK, MessageBoxIcon.Error);
					Close();
				}
			}

            // The mode command is sent each time a window starts; its result is not checked.
            if (!BParentMode)
            {
                ToolStripStatusMode.Text = "детский режим";
                SetModeWorkService(210);
            }
            else
            {
                ToolStripStatusMode.Text = "родительский режим";
                SetModeWorkService(200);
            }

			// A spawned window opens its start URL only when it has a child id or is in parent
			// mode, and only if IsTestSite is not set. IsTestSite is cleared afterwards either
			// way.
			if (bStartWithParam && (!string.IsNullOrEmpty(SFieldChuid) || BParentMode))
			{
				if (!IsTestSite) WebBrowserEx1.Navigate(StrUrlByStart);
				TextBoxAddress.Enabled = true;
				tsSearch.Enabled = true;
				IsTestSite = false;
			}
		}

		/// <summary>
		/// The family button restarts the entry and empties Favorites until a mode is chosen again.
		/// </summary>
		private void tsFamilyEnter_Click(object sender, EventArgs e)
		{
			GetFamilyEnter(true);
			NewWindowToolStripMenuItem.Enabled = false;
			ClearFavoriteMenu();
		}

		private void GetFamilyEnter(bool bFamilyClick)
		{
			#region На уровне доступа

			InitFamily(bFamilyClick);
			#endregion
		}

		/// <summary>
		/// Only a button click from a spawned window is refused. InitMainForm calls this with
		/// false, and only from the primary window.
		/// </summary>
		private void InitFamily(bool bFamilyClick)
		{
			if (bStartWithParam && bFamilyClick)
			{
				System.Windows.Forms.MessageBox.Show("Смена пользователя может происходить только из первоначально запущенного окна приложения.\nПопробуйте перезапустить программу и повторите попытку входа.", "Семейный вход", MessageBoxButtons.OK);
			}
			else
			{
				InitFamilySetInterface();
			}

		}

		/// <summary>
		/// Puts the window back into the logged-out child state. It clears the stored and in-memory
		/// child id, disables address and search, and opens the server's family entry page for this
		/// uid. BFamilyEnter keeps the gate off until a page completes. After that, a navigation to
		/// family_entry.php on the server host goes to EnterFamily. Without a registration uid it
		/// shows a warning and a blank page.
		/// </summary>
		private void InitFamilySetInterface()
		{
            BFamilyEnter = true;
            BParentMode = false;
			string ServerDomain = ObjSettings.ServerDomain;
			string sSsUuid = (string) ObjRegister.GetRegisterValue("uid");
            TextBoxAddress.Enabled = false;
            tsSearch.Enabled = false;
            if (!string.IsNullOrEmpty(sSsUuid))
			{
			    ObjRegister.SetRegisterValue("chuid", "");
			    SFieldChuid = string.Empty;

				string urlFamilyEntry = string.Format("http://{0}:{2}/child_account/family_entry.php?u={1}",
				                                      ServerDomain, sSsUuid, ObjSettings.MainPort);
				isCheckSite = true;
                IsEndOfDuration = false;
				WebBrowserEx1.Navigate(urlFamilyEntry);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Перед входом необходимо зарегистрировать браузер.", "Семейный вход", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                WebBrowserEx1.Navigate("about:blank");
			}
		}

		/// <summary>
		/// UpdateTimer tick, every 100 s. Compares the server's file version with the registry
		/// "version" and shows the update dialog when they differ. Once BNotShowUpdate is set, by
		/// the dialog or by any exception, each later tick does nothing while the timer keeps
		/// running.
		/// </summary>
		private void CheckUpdateProgram(object sender, EventArgs e)
		{
			try
			{
				string strServerName = ObjSettings.ServerUpdate;
				string strPathUpdate = ObjSettings.PathUpdate;

				if (!BNotShowUpdate)
				{
					UpdateNorriro Update = new UpdateNorriro(strServerName, strPathUpdate);
					Update.GetUpdateInfo();
					string strLocalVersion = (string) ObjRegister.GetRegisterValue("version");
					if (!Update.FileVersion.Equals(strLocalVersion))
					{
						ShowUpdateProgram();
					}
				}
			}
			catch (Exception)
			{
				BNotShowUpdate = true;
			}
		}
		
		/// <summary>
		/// Manual update: downloads through GetAndSafeFile with the local version, then turns off
		/// automatic prompts whether or not it succeeded.
		/// </summary>
		private void UpdateProgram()
		{
			try
			{
				string strServerName = ObjSettings.ServerUpdate;
				string strPathUpdate = ObjSettings.PathUpdate;
				UpdateNorriro Update = new UpdateNorriro(strServerName, strPathUpdate);
					string strLocalVersion = (string)ObjRegister.GetRegisterValue("version");
					Update.GetAndSafeFile(strLocalVersion);
                BNotShowUpdate = true;
			}
			catch (Exception )
			{
				BNotShowUpdate = true;
			}
		}

		/// <summary>
		/// The flag is set before the modal dialog because the dialog's message loop keeps timer
		/// ticks running, which could otherwise open a second prompt.
		/// </summary>
		private void ShowUpdateProgram()
		{
			BNotShowUpdate = true;
			CrestUpdate fUpdateFamily = new CrestUpdate();
			fUpdateFamily.ShowDialog();
		}

	    private void btnStop_Click(object sender, System.EventArgs e)
		{
			try
			{
				WebBrowserEx1.Stop();
			}
			catch(Exception)
			{
				ToolStripStatus.Text = "Попытка остановить загрузку была неудачной";
			}
		}

		private void panel4_Paint(object sender, PaintEventArgs e)
		{

		}

	    /// <summary>
	    /// Edit menu commands are carried out as emulated key presses sent to whatever has focus.
	    /// </summary>
	    private void CTRL_CToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ObjEmulation.Press_CTRL_C();
		}

	    private void CTRL_ZToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ObjEmulation.Press_CTRL_Z();
		}

		private void CTRL_YToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ObjEmulation.Press_CTRL_Y();
		}

		private void CTRL_XToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ObjEmulation.Press_CTRL_X();
		}

		private void CTRL_VToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ObjEmulation.Press_CTRL_V();
		}

		private void CTRL_AToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ObjEmulation.Press_CTRL_A();
		}

	    /// <summary>
	    /// First checks the child's remaining time through child_check. When time is over, only a
	    /// message is shown. Otherwise a new process opens about:blank in the current mode. Unlike
	    /// SetStartMode, these arguments are not quoted.
	    /// </summary>
	    private void NewWindowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string sServerDomain = ObjSettings.ServerDomain;
			string strChuid = (string) ObjRegister.GetRegisterValue("chuid");
			int time = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
			WebChildRequest ObjRequestChuid = new WebChildRequest();
			string urlCheckChuid =
				string.Format("http://{0}:{2}/child_account/child_check.php?cui={1}&tm={3}", sServerDomain, strChuid, ObjSettings.MainPort, time);
			string response = ObjRequestChuid.GetStrResponce(urlCheckChuid);
			if (SetDurationRegister(response))
			{
				System.Windows.Forms.MessageBox.Show("Время работы с программой истекло.", "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
			else
			{
                Assembly entryAssemly = Assembly.GetEntryAssembly();            //  определение сборки запускаемого приложения
				string adpath = Path.GetDirectoryName(entryAssemly.Location);	// определяется директория рабочей папки программы
				string fullpath = adpath + @"\ChildBrowser.exe";				// Определение полного пути исполняемого файла программы 
				if(BParentMode) Process.Start(fullpath, "about:blank" + " parent");
				else Process.Start(fullpath, "about:blank" + " child");
			}
		}

	    private void OpenAddrToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TextBoxAddress.Focus();
			TextBoxAddress.SelectAll();
		}

	    /// <summary>
	    /// Local files bypass the gate through isCheckSite.
	    /// </summary>
	    private void OpenFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog file = new OpenFileDialog()
                                      {
                                          Filter = "HTML документы (*.html)|*.html|All files (*.*)|*.*"
                                      } ;

            if (file.ShowDialog() != DialogResult.OK) return;
            isCheckSite = true;
			WebBrowserEx1.Navigate(file.FileName);
		}

		private void CloseWindowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
        
        /// <summary>
        /// Loads the banner page with the child id when it is 64 characters long, and with cui=0
        /// otherwise. WebBanner_DocumentCompleted then sizes the banner area.
        /// </summary>
        private void ShowBanner(string sChuid)
        {
            if (!string.IsNullOrEmpty(sChuid) && sChuid.Length == 64)
            {
                string ServerDomain = ObjSettings.ServerDomain;
                string urlShowImage = string.Format("http://{0}:{2}/child_account/banner_show.php?cui={1}", ServerDomain, sChuid, ObjSettings.MainPort);

                WebBanner.Navigate(urlShowImage);
            }
            else
            {
                string ServerDomain = ObjSettings.ServerDomain;
                string urlShowImage = string.Format("http://{0}:{1}/child_account/banner_show.php?cui=0", ServerDomain, ObjSettings.MainPort);
                WebBanner.Navigate(urlShowImage);
            }
        }

        /// <summary>
        /// Called for each completed document that has a URL. After ShowBannerTimer raises
        /// isEnableShowBanner, it reloads the banner for the current child and lowers the flag, so
        /// the banner refreshes at most once per 3 s tick, on a page load. It also ends
        /// family-entry mode and puts the page title in the window caption.
        /// </summary>
        private void DocumentLoadComplit(WebBrowserDocumentCompletedEventArgs e)
        {
            if (isEnableShowBanner)
            {
                bAllowClickBanner = true;
                ShowBanner(SFieldChuid);
                isEnableShowBanner = false;
            }
		    BFamilyEnter = false;

			if (WebBrowserEx1.Document != null) this.Text = WebBrowserEx1.Document.Title + " - Гогуль";
			TextBoxAddress.Text = e.Url.ToString();

            if (IsDeniSite) IsDeniSite = false;

		}

        /// <summary>
        /// Handles a click on the transparent panel. It reads the target from a bannerlink
        /// url="..." tag in the banner HTML and adds screen, uid, OS and version parameters. It
        /// then checks the remaining time. If time remains, it requests the built URL and opens the
        /// response text in a new window. bAllowClickBanner is lowered on entry, so repeated clicks
        /// are ignored until something raises it again.
        /// </summary>
        private void OnClickBanner(object sender, System.EventArgs e)
        {
            if (bAllowClickBanner)
            {
                bAllowClickBanner = false;
                string strBody = "";
                try
                {
                    WebChildRequest ObjRequestChuid = new WebChildRequest();
                    if (WebBanner.Document != null)
                        if (WebBanner.Document.Body != null)
                            strBody = WebBanner.Document.Body.InnerHtml;
                    if (!string.IsNullOrEmpty(strBody))
                    {
                        string strVersion = (string) ObjRegister.GetRegisterValue("version");
                        string strUid = (string) ObjRegister.GetRegisterValue("uid");
                        string[] arrStrUrlBanner = strBody.Split(new string[] {"<bannerlink url=\""},
                                                                 StringSplitOptions.None);
                        // Example: a body containing <bannerlink url="/x?id=5"> yields /x?id=5,
                        // and "&di=..." is appended to it.
                        int indexOfBannerFlag = arrStrUrlBanner[1].ToLower().IndexOf("\"");
                        string RequestUrl = "http://" + ObjSettings.ServerDomain + ":" + ObjSettings.MainPort +
                                            arrStrUrlBanner[1].Substring(0, indexOfBannerFlag) + "&di=" +
                                            ScreenWidth + "x" + ScreenHeight + "x" + ScreenPix + " bit" + "&u=" + strUid +
                                            "&os=" + OsVersion + "&version=" + strVersion;

                        string sServerDomain = ObjSettings.ServerDomain;
                        string strChuid = (string) ObjRegister.GetRegisterValue("chuid");
                        int time = (int) (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                        string urlCheckChuid =
                            string.Format("http://{0}:{2}/child_account/child_check.php?cui={1}&tm={3}", sServerDomain,
                                          strChuid, ObjSettings.MainPort, time);
                        string response = ObjRequestChuid.GetStrResponce(urlCheckChuid);
                        if (SetDurationRegister(response))
                        {
                            System.Windows.Forms.MessageBox.Show("Время работы с программой истекло.", "Гогуль",
                                                                 System.Windows.Forms.MessageBoxButtons.OK,
                                                                 System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // The response body of the click request is used as the URL of the new
                            // window.
                            SetStartMode(ObjRequestChuid.GetStrResponce(RequestUrl));
                            TextBoxAddress.Enabled = true;
                            tsSearch.Enabled = true;
                            bAllowClickBanner =
                                true;
                        }
                    }
                }
                catch (Exception)
                {
                    strBody = "";
                }
                
                // Set after every click attempt, including failed ones.
                isCheckSite = true;

            }
	    }

        /// <summary>
        /// Reads the banner size from a bannersize tag: digits before the first space form the
        /// width and digits after it the height. Width is capped at 200 px and height at 90 px. The
        /// columns are resized and the click panel is resized and moved. Any parse failure falls
        /// back to a 200 px banner column.
        /// </summary>
        private void SetBannerSize()
        {
            string strBody = string.Empty;
            try
            {
                
                if (WebBanner.Document != null)
                    if (WebBanner.Document.Body != null)
                        strBody = WebBanner.Document.Body.InnerHtml;
                if (!string.IsNullOrEmpty(strBody))
                {
                    string[] arSize = strBody.Split(new string[] { "<bannersize " }, StringSplitOptions.None);
                    int indexOfBannerFlag = arSize[1].ToLower().IndexOf(">");
                    string sFlagSize = arSize[1].Substring(0, indexOfBannerFlag);

                    string sWidth = "";
                    string sHeight = "";
                    bool bWidthFound = false;
                    // Example: a tag text of "w=120 h=60" collects 120 before the space and 60
                    // after it.
                    for (int i = 0; i < sFlagSize.Length; i++)
                    {
                        if ((Char.IsNumber(sFlagSize[i]) && (!bWidthFound)))
                        {
                            sWidth += sFlagSize[i];
                        }
                        if (sFlagSize[i] == ' ')
                        {
                            bWidthFound = true;
                        }
                        if ((Char.IsNumber(sFlagSize[i])) && (bWidthFound))
                        {
                            sHeight += sFlagSize[i];
                        }
                    }
                    int IWidth = Convert.ToInt32(sWidth);
                    int IHeight = Convert.ToInt32(sHeight);
                    // Example: width 300 gives a 200 px column; width 150 gives the table width
                    // minus 150 for the toolbar column.
                    if (IWidth > 200)
                    {
                        TableLayoutPanel1.ColumnStyles[0].Width = TableLayoutPanel1.Size.Width - 200;
                        TableLayoutPanel1.ColumnStyles[1].Width = 200;

                    }
                    else
                    {
                        TableLayoutPanel1.ColumnStyles[0].Width = TableLayoutPanel1.Size.Width - IWidth;
                        TableLayoutPanel1.ColumnStyles[1].Width = IWidth;
                    }

                    WebBanner.Height = IHeight > 90 ? 90 : IHeight;
                    // The panel takes the first column's width minus 6 and the full table height.
                    TransparentPanel1.Size =
                        new Size((int) TableLayoutPanel1.ColumnStyles[0].Width - 6, TableLayoutPanel1.Size.Height);

                }
                // Runs even when the banner body is empty: the panel is placed 22 px below the
                // banner's top-left corner.
                TransparentPanel1.Location = new Point(WebBanner.Location.X, WebBanner.Location.Y + 22);
            }
            catch (Exception)
            {
                TableLayoutPanel1.ColumnStyles[0].Width = TableLayoutPanel1.Size.Width - 200;
                TableLayoutPanel1.ColumnStyles[1].Width = 200;
            }
        }

	    /// <summary>
	    /// The chosen path is passed on; an empty path falls back to the registry skin, then to the
	    /// default.
	    /// </summary>
	    private void SkinsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Skins fSkins = new Skins();
			fSkins.ShowDialog();
			SetBrowserSkin(fSkins.SkinPath);
		}

		/// <summary>
		/// All three branches assign the same properties, from a SkinManager built with the given
		/// path, with the registry "skin" path, or with no argument. The item indexes follow the
		/// designer order: MainStrip 0–6 are back, forward, refresh, stop, family, home and
		/// cabinet; AddressStrip 2 is Go and 5 is Find. Reordering toolbar items means changing
		/// these indexes.
		/// </summary>
		private void SetBrowserSkin(string strPath)
		{
			if (string.IsNullOrEmpty(strPath))
			{
				string sSkinPath = (string) ObjRegister.GetRegisterValue("skin");
				if (string.IsNullOrEmpty(sSkinPath))
				{
					SkinManager skManager = new SkinManager();
					MainStrip.Items[0].BackgroundImage = skManager.ToolStripItemIconBack;
					MainStrip.Items[1].BackgroundImage = skManager.ToolStripItemIconForward;
					MainStrip.Items[2].BackgroundImage = skManager.ToolStripItemIconRefresh;
					MainStrip.Items[3].BackgroundImage = skManager.ToolStripItemIconStop;
					MainStrip.Items[4].BackgroundImage = skManager.ToolStripItemIconFamily;
					MainStrip.Items[5].BackgroundImage = skManager.ToolStripItemIconHome;
					MainStrip.Items[6].BackgroundImage = skManager.ToolStripItemIconPrivateCabinet;
					AddressStrip.Items[2].BackgroundImage = skManager.ToolStripItemIconMove;
					AddressStrip.Items[5].BackgroundImage = skManager.ToolStripItemIconSearch;

					MainStrip.BackColor = skManager.ToolStripBackColor;
					MainStrip.Font = skManager.MenuStripFont;
                    MainStrip.ForeColor = skManager.MenuStripForeColor;

					BackColor = skManager.MainWindowBackColor;

					TextBoxAddress.ForeColor = skManager.AddressTextBoxForeColor;
					TextBoxAddress.Font = skManager.AddressTextBoxFont;

					StatusStripAll.BackColor = skManager.StatusStripBackColor;
					StatusStripAll.Font = skManager.StatusStripFont;
				}
				else
				{
					SkinManager skManager = new SkinManager(sSkinPath);
					MainStrip.Items[0].BackgroundImage = skManager.ToolStripItemIconBack;
					MainStrip.Items[1].BackgroundImage = skManager.ToolStripItemIconForward;
					MainStrip.Items[2].BackgroundImage = skManager.ToolStripItemIconRefresh;
					MainStrip.Items[3].BackgroundImage = skManager.ToolStripItemIconStop;
					MainStrip.Items[4].BackgroundImage = skManager.ToolStripItemIconFamily;
					MainStrip.Items[5].BackgroundImage = skManager.ToolStripItemIconHome;
					MainStrip.Items[6].BackgroundImage = skManager.ToolStripItemIconPrivateCabinet;
					AddressStrip.Items[2].BackgroundImage = skManager.ToolStripItemIconMove;
					AddressStrip.Items[5].BackgroundImage = skManager.ToolStripItemIconSearch;

					MainStrip.BackColor = skManager.ToolStripBackColor;
					MainStrip.Font = skManager.MenuStripFont;
                    MainStrip.ForeColor = skManager.MenuStripForeColor;

					BackColor = skManager.MainWindowBackColor;

					TextBoxAddress.ForeColor = skManager.AddressTextBoxForeColor;
					TextBoxAddress.Font = skManager.AddressTextBoxFont;

					StatusStripAll.BackColor = skManager.StatusStripBackColor;
					StatusStripAll.Font = skManager.StatusStripFont;
				}
			}
			else
			{
				SkinManager skManager = new SkinManager(strPath);
				MainStrip.Items[0].BackgroundImage = skManager.ToolStripItemIconBack;
				MainStrip.Items[1].BackgroundImage = skManager.ToolStripItemIconForward;
				MainStrip.Items[2].BackgroundImage = skManager.ToolStripItemIconRefresh;
				MainStrip.Items[3].BackgroundImage = skManager.ToolStripItemIconStop;
				MainStrip.Items[4].BackgroundImage = skManager.ToolStripItemIconFamily;
				MainStrip.Items[5].BackgroundImage = skManager.ToolStripItemIconHome;
				MainStrip.Items[6].BackgroundImage = skManager.ToolStripItemIconPrivateCabinet;
				AddressStrip.Items[2].BackgroundImage = skManager.ToolStripItemIconMove;
				AddressStrip.Items[5].BackgroundImage = skManager.ToolStripItemIconSearch;

				MainStrip.BackColor = skManager.ToolStripBackColor;
				MainStrip.Font = skManager.MenuStripFont;
                MainStrip.ForeColor = skManager.MenuStripForeColor;

				BackColor = skManager.MainWindowBackColor;

				TextBoxAddress.ForeColor = skManager.AddressTextBoxForeColor;
				TextBoxAddress.Font = skManager.AddressTextBoxFont;

				StatusStripAll.BackColor = skManager.StatusStripBackColor;
				StatusStripAll.Font = skManager.StatusStripFont;

			}
		}

        /// <summary>
        /// The About dialog is told whether the window is in parent mode.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //  Отчёт об элементах сборки (о программе) 
        	if(BParentMode)
        	{
				About aboutDlg = new About(true);
				aboutDlg.ShowDialog();
        	}
        	else
        	{
				About aboutDlg = new About(false);
				aboutDlg.ShowDialog();
        	}
        }

		private void UpdateStrip_Click(object sender, EventArgs e)
		{
			UpdateProgram();
		}

		/// <summary>
		/// Each completed banner page resizes the banner area.
		/// </summary>
		private void WebBanner_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			SetBannerSize();
		}

		/// <summary>
		/// Runs DocumentLoadComplit, then records the URL and title used by AddFavorites_Click. It
		/// clears isCheckSite and IsStepByBanner, so the next navigation goes through the gate, and
		/// forgets the last clicked link. An empty title falls back to the URL. It then hooks
		/// click, mouse-over and context-menu handlers on the new document.
		/// </summary>
		private void WebBrowserEx1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			HtmlDocument document = ((WebBrowser)sender).Document;
			if (document != null && document.Url != null)
			{
				DocumentLoadComplit(e);
				TextBoxAddress.Text = document.Url.ToString();
				ToolStripStatus.Text = "Готово";
				sCurrentUrl = document.Url.ToString();
				isCheckSite = false;
				IsStepByBanner = false;
				sUrlForNewWindow = string.Empty;
				if (string.IsNullOrEmpty(document.Title))
				{
					sCurrentTitle = document.Url.ToString();
				}
				else
				{
					sCurrentTitle = document.Title;
				}
			}

			if (WebBrowserEx1.Document != null)
			{
				WebBrowserEx1.Document.Click += Document_Click;
				if (WebBrowserEx1.Document.Body != null)
				{
					WebBrowserEx1.Document.Body.MouseOver += Body_MouseOver;
					WebBrowserEx1.Document.ContextMenuShowing += Document_ContextMenuShowing;
				}
			}
		}

		private void Body_MouseOver(object sender, HtmlElementEventArgs e)
		{
			if (WebBrowserEx1.Document != null)
			{
				HtmlElement element = WebBrowserEx1.Document.GetElementFromPoint(e.ClientMousePosition);
				if (element != null)
				{
					if (element.TagName.ToLower().Equals("a"))
					{
						string sHref = element.GetAttribute("href");
						if (sHref.IndexOf("?") > 128)
						{
							ToolStripStatus.Text = sHref.Split('?')[0] + "...";
						}
						else
						{
							ToolStripStatus.Text = sHref;
						}
					}
					else if (element.Parent != null && element.Parent.TagName.ToLower().Equals("a"))
					{
						string sHref = element.Parent.GetAttribute("href");
						if (sHref.IndexOf("?") > 128)
						{
							ToolStripStatus.Text = sHref.Split('?')[0] + "...";
						}
						else
						{
							ToolStripStatus.Text = sHref;
						}
					}
					else
					{
						ToolStripStatus.Text = "Готово";
					}
				}
			}
		}

		/// <summary>
		/// The value is clamped to 0..Maximum before it is assigned, and the bar is hidden once the
		/// current progress equals the maximum.
		/// </summary>
		private void WebBrowserEx1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
		{
			ToolStripProgressBar1.Maximum = (int)e.MaximumProgress;
			ToolStripProgressBar1.Value = Math.Max(0, Math.Min((int)e.CurrentProgress, ToolStripProgressBar1.Maximum));
			ToolStripProgressBar1.Visible = e.MaximumProgress != e.CurrentProgress;
		}

		/// <summary>
		/// Always cancels the browser's own pop-up. After the time check, the link remembered by
		/// Document_Click goes through CheckSite and, when approved, opens in a new process.
		/// isCheckSite is then cleared, so this window's next navigation is checked again.
		/// </summary>
		private void WebBrowserEx1_NewWindow(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			WebChildRequest ObjRequestChuid = new WebChildRequest();
			string sServerDomain = ObjSettings.ServerDomain;
			string strChuid = (string)ObjRegister.GetRegisterValue("chuid");
			int time = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
			string urlCheckChuid =
				string.Format("http://{0}:{2}/child_account/child_check.php?cui={1}&tm={3}", sServerDomain, strChuid, ObjSettings.MainPort, time);
			string response = ObjRequestChuid.GetStrResponce(urlCheckChuid);
			if (SetDurationRegister(response))
			{
				System.Windows.Forms.MessageBox.Show("Время работы с программой истекло.", "Гогуль", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
			else if (CheckSite(sUrlForNewWindow) == 2)
			{
				SetStartMode(sUrlForNewWindow);
				isCheckSite = false;
			}
		}

		private void WebBrowserEx1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			ToolStripStatus.Text = e.Url.ToString();
		}

		/// <summary>
		/// Enabled from the start and fires every 3 s. It lets the next completed page reload the
		/// banner and re-enables banner clicks.
		/// </summary>
		private void ShowBannerTimer_Tick(object sender, EventArgs e)
		{
			isEnableShowBanner = true;
			bAllowClickBanner = true;
		}

		private void validateUrl_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Finds the first favorite whose title equals the clicked item's text and opens its URL.
		/// Once time is up, the timeout page opens instead. Duplicate titles always resolve to the
		/// first entry. A null row met before a match ends the search in the catch.
		/// </summary>
		private void FavoritesItem_Click(object sender, EventArgs e)
		{
			try
			{
				ToolStripMenuItem item = (ToolStripMenuItem)sender;
				string sTitle = item.Text;
				for (int count = arFavorItems.GetLength(0), i = 0; i < count; i++)
				{
					if (arFavorItems[i, 1].Equals(sTitle))
					{
						if (!IsEndOfDuration)
						{
							WebBrowserEx1.Navigate(arFavorItems[i, 0]);
						}
						else
						{
							string urlTimeout =
								string.Format("http://{0}:{1}/child_account/timeout.php", ObjSettings.ServerDomain, ObjSettings.MainPort);
							isCheckSite = false;
							WebBrowserEx1.Navigate(urlTimeout);
						}
						break;
					}
				}
			}
			catch (Exception)
			{
				ToolStripStatus.Text = "Ошибка навигации по ссылке";
			}
		}

		/// <summary>
		/// Appends the current url!title to the .fvt file only while no check is pending, that is,
		/// not between a navigation and its completed page. The menu is rebuilt in every case.
		/// </summary>
		private void AddFavorites_Click(object sender, EventArgs e)
		{
			try
			{
				if (!isCheckSite)
				{
					string sTargetDir = (string)ObjRegister.GetRegisterValue("targetdir");
					string strChuid = (string)ObjRegister.GetRegisterValue("chuid");
					string strUid = (string)ObjRegister.GetRegisterValue("uid");
					if (string.IsNullOrEmpty(strChuid))
					{
						strChuid = strUid;
					}
					string sFavorite = string.Format("{0}!{1}", sCurrentUrl, sCurrentTitle);
					TextWriter tw = new StreamWriter(string.Format("{0}{1}.fvt", sTargetDir, strChuid), true);
					tw.WriteLine(sFavorite);
					tw.Close();
				}
			}
			catch (Exception)
			{
				ToolStripStatus.Text = "Ошибка добавления ссылки";
			}
			SetFavoriteMenu();
		}

		/// <summary>
		/// Opens the account page for the uid with the gate bypassed.
		/// </summary>
		private void tsCabinet_Click(object sender, EventArgs e)
		{
			string strUid = (string)ObjRegister.GetRegisterValue("uid");
			isCheckSite = true;
			WebBrowserEx1.Navigate(string.Format("http://{0}:{1}/child_account/?uid={2}", ObjSettings.ServerDomain, ObjSettings.MainPort, strUid));
		}

		private void tsFindButton_Click(object sender, EventArgs e)
		{
			FindButtonClick();
		}

		/// <summary>
		/// The search text is escaped, so "cats and dogs" is sent as cats%20and%20dogs. The query
		/// goes to the server's search page with the child id, bypassing the gate.
		/// </summary>
		private void FindButtonClick()
		{
			string strChuid = (string)ObjRegister.GetRegisterValue("chuid");
			string urlSearch = string.Format("http://{0}:{1}/child_account/search.php?search={2}&cui={3}",
			                                 ObjSettings.ServerDomain, ObjSettings.MainPort, Uri.EscapeDataString(tsSearch.Text), strChuid);
			isCheckSite = true;
			WebBrowserEx1.Navigate(urlSearch);
		}

		private void tsFindText_Click(object sender, EventArgs e)
		{
			ObjEmulation.Press_CTRL_F();
		}

		private void WebBrowserEx1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}

		/// <summary>
		/// Runs every 60 s. It adds one minute to the used time in the .dur file, or ends the
		/// session when the limit is reached or the time is outside the stored window. In parent
		/// mode it only counts. After the session ends, the timer turns itself off. Without a .dur
		/// file a tick does nothing.
		/// </summary>
		private void timerDuration_Tick(object sender, EventArgs e)
		{
			string sTargetDir = (string)ObjRegister.GetRegisterValue("targetdir");
			string strChuid = (string)ObjRegister.GetRegisterValue("chuid");
			ArrayList arStrInf = new ArrayList();
			if (IsEndOfDuration)
			{
				timerDuration.Enabled = false;
			}
			else if (File.Exists(string.Format("{0}{1}.dur", sTargetDir, strChuid)))
			{
				string strLine;
				StreamReader sr = new StreamReader(string.Format("{0}{1}.dur", sTargetDir, strChuid));
				while ((strLine = sr.ReadLine()) != null)
				{
					arStrInf.Add(strLine);
				}
				sr.Close();

				// The fields are limit, used time and the day the record was started.
				string[] arrSavedInf = arStrInf[0].ToString().Split('!');
				TimeSpan.TryParse(arrSavedInf[0], out TimeSpan timeLimit);
				TimeSpan.TryParse(arrSavedInf[1], out TimeSpan timeReady);
				DateTime dateSaved = DateTime.Parse(arrSavedInf[2]);
				DateTime startDuration = DateTime.Parse((string)ObjRegister.GetRegisterValue("startDuration"));
				DateTime endDuration = DateTime.Parse((string)ObjRegister.GetRegisterValue("endDuration"));
				// Example: limit 02:00:00 with used 02:00:00 gives 120 >= 120 minutes, so the
				// session ends.
				if (timeReady.TotalMinutes >= timeLimit.TotalMinutes && !BParentMode)
				{
					string urlTimeout =
						string.Format("http://{0}:{1}/child_account/timeout.php", ObjSettings.ServerDomain, ObjSettings.MainPort);
					IsTestSite = true;
					WebBrowserEx1.Navigate(urlTimeout);
					TextBoxAddress.Enabled = false;
					IsEndOfDuration = true;
					tsSearch.Enabled = false;
				}
				else if ((startDuration > DateTime.Now || endDuration < DateTime.Now) && !BParentMode)
				{
					string urlTimeout =
						string.Format("http://{0}:{1}/child_account/timeout.php", ObjSettings.ServerDomain, ObjSettings.MainPort);
					IsTestSite = true;
					WebBrowserEx1.Navigate(urlTimeout);
					TextBoxAddress.Enabled = false;
					IsEndOfDuration = true;
					tsSearch.Enabled = false;
				}
				else
				{
					// The format places the fields as limit!used!date, the same layout read above
					// and in SetDurationRegister.
					timeReady = timeReady.Add(new TimeSpan(0, 0, 1, 0));
					string deleteFile = string.Format("{0}{1}.dur", sTargetDir, strChuid);
					File.Delete(deleteFile);
					string sDuration = string.Format("{0}!{2}!{1}", arrSavedInf[0], arrSavedInf[2], timeReady);
					TextWriter tw = new StreamWriter(string.Format("{0}{1}.dur", sTargetDir, strChuid), true);
					tw.WriteLine(sDuration);
					tw.Close();
				}
			}
		}

		/// <summary>
		/// Fires 15 s after the last Navigating. It clears a pending approval flag and stops
		/// itself, so the gate does not stay off after a navigation that never completed.
		/// </summary>
		private void flagControl_Tick(object sender, EventArgs e)
		{
			isCheckSite = false;
			flagControl.Enabled = false;
		}

		/// <summary>
		/// Enter in the search box runs the same search as the Find button.
		/// </summary>
		private void tsSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) FindButtonClick();
		}

		private void WebBrowserEx1_ContextMenuStripChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("dsfsdf");
		}
	}
        #endregion

}

namespace ChildBrowser
{
    public partial class MainForm : System.Windows.Forms.Form {
        #region SYSTEM
        private System.Windows.Forms.ContextMenu ContextMenu1;
        private System.Windows.Forms.MenuItem MenuItem1;
        private System.Windows.Forms.Panel PanelTop;
        private System.Windows.Forms.MenuStrip MainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem TsFile;
        private System.Windows.Forms.ToolStripMenuItem TsEdit;
        private System.Windows.Forms.StatusStrip StatusStripAll;
        private System.Windows.Forms.Panel Panel3;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatus;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusMode;
        private System.Windows.Forms.ToolStripProgressBar ToolStripProgressBar1;
        private System.Windows.Forms.Panel Panel4;
        private System.ComponentModel.IContainer Components;
        private System.Windows.Forms.ToolStripMenuItem TsService;
        #endregion

        #region INTFACE
        private System.Windows.Forms.ToolStripMenuItem        NewWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem        OpenAddrToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem        OpenFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem        CloseWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator       ToolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem        TsSaveAs;
		private System.Windows.Forms.ToolStripSeparator       ToolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem        TsProperties;
		private System.Windows.Forms.ToolStripMenuItem        TsPrint;
		private System.Windows.Forms.ToolStripSeparator       ToolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem        TsExit;
		private System.Windows.Forms.ToolStripMenuItem        TsPrintPreview;

		private System.Windows.Forms.ToolStripMenuItem        CtrlXToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem        CtrlCToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem        CtrlVToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator       ToolStripSeparator4;

		//help
		private System.Windows.Forms.ToolStripMenuItem        HelpToolStripMenuItem;

		//service
		private System.Windows.Forms.ToolStripMenuItem        TsRegistration;
        private bool IsLoadComplit;
	    private string sCurrentUrl;
	    private string sCurrentTitle;
	    private bool IsEndOfDuration;
	    private bool IsTestSite;
        private bool BNotShowUpdate;
        bool Flag;
	    private bool IsStepByBanner;
	    private bool IsDeniSite;

        private bool BFamilyEnter;
        private bool BParentMode;

        private string SFieldUid;
        private string SFieldChuid;

		private bool bStartWithParam;
		private System.Windows.Forms.ToolStripMenuItem CtrlAToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CtrlZToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CtrlYToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
		private System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        private System.Windows.Forms.ToolStrip MainStrip;
        private System.Windows.Forms.ToolStripButton BtnGoBack;
        private System.Windows.Forms.ToolStripButton BtnGoForward;
        private System.Windows.Forms.ToolStripButton BtnRefresh;
        private System.Windows.Forms.ToolStripButton BtnStop;
        private System.Windows.Forms.ToolStripButton TsFamilyEnter;
        private System.Windows.Forms.ToolStripButton BtnHome;
        private TransparentPanel TransparentPanel1;
		private System.Windows.Forms.ToolStripMenuItem SkinsToolStripMenuItem;
		
		private System.Windows.Forms.ToolStripMenuItem UpdateStrip;
		private System.Windows.Forms.Panel PanelUpdate;
		private System.Windows.Forms.Timer UpdateTimer;
		private System.ComponentModel.IContainer components;
        #endregion

        private System.Windows.Forms.WebBrowser WebBanner;
		private System.Windows.Forms.WebBrowser WebBrowserEx1;
	    private readonly string StrUrlByStart;
        private System.Windows.Forms.Timer ShowBannerTimer;
        
        
	   

        private System.Windows.Forms.Timer validateUrl;

        #region intface Favorites
        /// <summary>
		/// Переопределенный пункт меню - избранное
		/// </summary>
        private System.Windows.Forms.ToolStripMenuItem FavoriteItems;
		/// <summary>
		/// Массив закладок
		/// </summary>
		private string[,] arFavorItems;
		/// <summary>
		/// MArray Favoritelist
		/// </summary>
    	private System.Collections.ArrayList	 arrListFavoriteItem;
        #endregion
        private System.Windows.Forms.ToolStrip AddressStrip;
        private System.Windows.Forms.ToolStripTextBox TextBoxAddress;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton ButtonGo;
	    
	    private System.Windows.Forms.ToolStripLabel toolStripLabel2;
	    private System.Windows.Forms.ToolStripTextBox tsSearch;
	    private System.Windows.Forms.ToolStripButton tsFindButton;
        private System.Windows.Forms.ToolStripButton tsCabinet;
        private System.Windows.Forms.ToolStripMenuItem tsFindText;
        private System.Windows.Forms.Timer timerDuration;
        private string sUrlForNewWindow;
        private System.Windows.Forms.Timer flagControl;
        private string strRequestError;
        private bool isCheckSite;
        private bool bAllowClickBanner;
        private bool isEnableShowBanner;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.PanelTop = new System.Windows.Forms.Panel();
            this.TransparentPanel1 = new TransparentPanel();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.AddressStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.TextBoxAddress = new System.Windows.Forms.ToolStripTextBox();
            this.ButtonGo = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tsFindButton = new System.Windows.Forms.ToolStripButton();
            this.WebBanner = new System.Windows.Forms.WebBrowser();
            this.MainStrip = new System.Windows.Forms.ToolStrip();
            this.BtnGoBack = new System.Windows.Forms.ToolStripButton();
            this.BtnGoForward = new System.Windows.Forms.ToolStripButton();
            this.BtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.BtnStop = new System.Windows.Forms.ToolStripButton();
            this.TsFamilyEnter = new System.Windows.Forms.ToolStripButton();
            this.BtnHome = new System.Windows.Forms.ToolStripButton();
            this.tsCabinet = new System.Windows.Forms.ToolStripButton();
            this.MainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.TsFile = new System.Windows.Forms.ToolStripMenuItem();
            this.NewWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenAddrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TsProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.TsPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.TsPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TsExit = new System.Windows.Forms.ToolStripMenuItem();
            this.TsEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.CtrlXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CtrlAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFindText = new System.Windows.Forms.ToolStripMenuItem();
            this.FavoriteItems = new System.Windows.Forms.ToolStripMenuItem();
            this.TsService = new System.Windows.Forms.ToolStripMenuItem();
            this.TsRegistration = new System.Windows.Forms.ToolStripMenuItem();
            this.SkinsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu1 = new System.Windows.Forms.ContextMenu();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.StatusStripAll = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.ToolStripStatusMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.WebBrowserEx1 = new System.Windows.Forms.WebBrowser();
            this.PanelUpdate = new System.Windows.Forms.Panel();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.ShowBannerTimer = new System.Windows.Forms.Timer(this.components);
            this.validateUrl = new System.Windows.Forms.Timer(this.components);
            this.timerDuration = new System.Windows.Forms.Timer(this.components);
            this.flagControl = new System.Windows.Forms.Timer(this.components);
            this.PanelTop.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            this.AddressStrip.SuspendLayout();
            this.MainStrip.SuspendLayout();
            this.MainMenuStrip.SuspendLayout();
            this.StatusStripAll.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.Panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTop
            // 
            this.PanelTop.Controls.Add(this.TransparentPanel1);
            this.PanelTop.Controls.Add(this.TableLayoutPanel1);
            this.PanelTop.Controls.Add(this.MainMenuStrip);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(1237, 150);
            this.PanelTop.TabIndex = 1;
            // 
            // TransparentPanel1
            // 
            this.TransparentPanel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TransparentPanel1.Location = new System.Drawing.Point(1006, 24);
            this.TransparentPanel1.Name = "TransparentPanel1";
            this.TransparentPanel1.Size = new System.Drawing.Size(228, 60);
            this.TransparentPanel1.TabIndex = 10;
            this.TransparentPanel1.Click += new System.EventHandler(this.OnClickBanner);
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 946F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanel1.Controls.Add(this.AddressStrip, 0, 1);
            this.TableLayoutPanel1.Controls.Add(this.WebBanner, 1, 0);
            this.TableLayoutPanel1.Controls.Add(this.MainStrip, 0, 0);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 2;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(1237, 117);
            this.TableLayoutPanel1.TabIndex = 12;
            // 
            // AddressStrip
            // 
            this.AddressStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.AddressStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.TextBoxAddress,
            this.ButtonGo,
            this.toolStripLabel2,
            this.tsSearch,
            this.tsFindButton});
            this.AddressStrip.Location = new System.Drawing.Point(0, 60);
            this.AddressStrip.Name = "AddressStrip";
            this.AddressStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.AddressStrip.Size = new System.Drawing.Size(946, 43);
            this.AddressStrip.TabIndex = 13;
            this.AddressStrip.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.toolStripLabel1.Size = new System.Drawing.Size(58, 40);
            this.toolStripLabel1.Text = "Адрес";
            // 
            // TextBoxAddress
            // 
            this.TextBoxAddress.Name = "TextBoxAddress";
            this.TextBoxAddress.Size = new System.Drawing.Size(500, 43);
            this.TextBoxAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAddress_KeyDown);
            // 
            // ButtonGo
            // 
            this.ButtonGo.AutoSize = false;
            this.ButtonGo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ButtonGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonGo.Name = "ButtonGo";
            this.ButtonGo.Size = new System.Drawing.Size(40, 40);
            this.ButtonGo.Text = "Перейти";
            this.ButtonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.toolStripLabel2.Size = new System.Drawing.Size(67, 40);
            this.toolStripLabel2.Text = "Поиск";
            // 
            // tsSearch
            // 
            this.tsSearch.Name = "tsSearch";
            this.tsSearch.Size = new System.Drawing.Size(250, 43);
            this.tsSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsSearch_KeyDown);
            // 
            // tsFindButton
            // 
            this.tsFindButton.AutoSize = false;
            this.tsFindButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsFindButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFindButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFindButton.Name = "tsFindButton";
            this.tsFindButton.Size = new System.Drawing.Size(40, 40);
            this.tsFindButton.Text = "Найти";
            this.tsFindButton.Click += new System.EventHandler(this.tsFindButton_Click);
            // 
            // WebBanner
            // 
            this.WebBanner.AllowWebBrowserDrop = false;
            this.WebBanner.Dock = System.Windows.Forms.DockStyle.Top;
            this.WebBanner.IsWebBrowserContextMenuEnabled = false;
            this.WebBanner.Location = new System.Drawing.Point(949, 3);
            this.WebBanner.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBanner.Name = "WebBanner";
            this.TableLayoutPanel1.SetRowSpan(this.WebBanner, 2);
            this.WebBanner.ScrollBarsEnabled = false;
            this.WebBanner.Size = new System.Drawing.Size(285, 57);
            this.WebBanner.TabIndex = 9;
            this.WebBanner.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBanner_DocumentCompleted);
            // 
            // MainStrip
            // 
            this.MainStrip.AutoSize = false;
            this.MainStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.MainStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnGoBack,
            this.BtnGoForward,
            this.BtnRefresh,
            this.BtnStop,
            this.TsFamilyEnter,
            this.BtnHome,
            this.tsCabinet});
            this.MainStrip.Location = new System.Drawing.Point(0, 0);
            this.MainStrip.Name = "MainStrip";
            this.MainStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MainStrip.Size = new System.Drawing.Size(946, 60);
            this.MainStrip.TabIndex = 8;
            // 
            // BtnGoBack
            // 
            this.BtnGoBack.AutoSize = false;
            this.BtnGoBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnGoBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnGoBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnGoBack.Name = "BtnGoBack";
            this.BtnGoBack.Size = new System.Drawing.Size(60, 55);
            this.BtnGoBack.Text = "toolStripButton1";
            this.BtnGoBack.ToolTipText = "Назад";
            this.BtnGoBack.Click += new System.EventHandler(this.btnGoBack_Click);
            // 
            // BtnGoForward
            // 
            this.BtnGoForward.AutoSize = false;
            this.BtnGoForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnGoForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnGoForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnGoForward.Name = "BtnGoForward";
            this.BtnGoForward.Size = new System.Drawing.Size(60, 55);
            this.BtnGoForward.Text = "toolStripButton2";
            this.BtnGoForward.ToolTipText = "Вперед";
            this.BtnGoForward.Click += new System.EventHandler(this.btnGoForward_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.AutoSize = false;
            this.BtnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(60, 55);
            this.BtnRefresh.Text = "Обновить";
            this.BtnRefresh.ToolTipText = "Обновить";
            this.BtnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // BtnStop
            // 
            this.BtnStop.AutoSize = false;
            this.BtnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnStop.Name = "BtnStop";
            this.BtnStop.Size = new System.Drawing.Size(60, 55);
            this.BtnStop.Text = "Остановить";
            this.BtnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // TsFamilyEnter
            // 
            this.TsFamilyEnter.AutoSize = false;
            this.TsFamilyEnter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TsFamilyEnter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TsFamilyEnter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsFamilyEnter.Name = "TsFamilyEnter";
            this.TsFamilyEnter.Size = new System.Drawing.Size(60, 55);
            this.TsFamilyEnter.Text = "Семейный вход";
            this.TsFamilyEnter.Click += new System.EventHandler(this.tsFamilyEnter_Click);
            // 
            // BtnHome
            // 
            this.BtnHome.AutoSize = false;
            this.BtnHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnHome.Name = "BtnHome";
            this.BtnHome.Size = new System.Drawing.Size(60, 55);
            this.BtnHome.Text = "Домой";
            this.BtnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // tsCabinet
            // 
            this.tsCabinet.AutoSize = false;
            this.tsCabinet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsCabinet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCabinet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCabinet.Name = "tsCabinet";
            this.tsCabinet.Size = new System.Drawing.Size(60, 55);
            this.tsCabinet.Text = "Личный кабинет";
            this.tsCabinet.Click += new System.EventHandler(this.tsCabinet_Click);
            // 
            // MainMenuStrip
            // 
            this.MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsFile,
            this.TsEdit,
            this.FavoriteItems,
            this.TsService,
            this.HelpToolStripMenuItem});
            this.MainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MainMenuStrip.Name = "MainMenuStrip";
            this.MainMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MainMenuStrip.Size = new System.Drawing.Size(1237, 24);
            this.MainMenuStrip.TabIndex = 4;
            this.MainMenuStrip.Text = "MenuStrip1";
            // 
            // TsFile
            // 
            this.TsFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewWindowToolStripMenuItem,
            this.OpenAddrToolStripMenuItem,
            this.OpenFileToolStripMenuItem,
            this.CloseWindowToolStripMenuItem,
            this.ToolStripSeparator1,
            this.TsSaveAs,
            this.ToolStripSeparator2,
            this.TsProperties,
            this.TsPrintPreview,
            this.TsPrint,
            this.ToolStripSeparator3,
            this.TsExit});
            this.TsFile.Name = "ФайлToolStripMenuItem";
            this.TsFile.Size = new System.Drawing.Size(45, 20);
            this.TsFile.Text = "Файл";
            // 
            // NewWindowToolStripMenuItem
            // 
            this.NewWindowToolStripMenuItem.Name = "NewWindowToolStripMenuItem";
            this.NewWindowToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.NewWindowToolStripMenuItem.Text = "Новое окно";
            this.NewWindowToolStripMenuItem.Click += new System.EventHandler(this.NewWindowToolStripMenuItem_Click);
            // 
            // OpenAddrToolStripMenuItem
            // 
            this.OpenAddrToolStripMenuItem.Name = "OpenAddrToolStripMenuItem";
            this.OpenAddrToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.OpenAddrToolStripMenuItem.Text = "Открыть адрес...";
            this.OpenAddrToolStripMenuItem.Click += new System.EventHandler(this.OpenAddrToolStripMenuItem_Click);
            // 
            // OpenFileToolStripMenuItem
            // 
            this.OpenFileToolStripMenuItem.Name = "OpenFileToolStripMenuItem";
            this.OpenFileToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.OpenFileToolStripMenuItem.Text = "Открыть файл...";
            this.OpenFileToolStripMenuItem.Click += new System.EventHandler(this.OpenFileToolStripMenuItem_Click);
            // 
            // CloseWindowToolStripMenuItem
            // 
            this.CloseWindowToolStripMenuItem.Name = "CloseWindowToolStripMenuItem";
            this.CloseWindowToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.CloseWindowToolStripMenuItem.Text = "Закрыть окно";
            this.CloseWindowToolStripMenuItem.Click += new System.EventHandler(this.CloseWindowToolStripMenuItem_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(238, 6);
            // 
            // TsSaveAs
            // 
            this.TsSaveAs.Name = "TsSaveAs";
            this.TsSaveAs.Size = new System.Drawing.Size(241, 22);
            this.TsSaveAs.Text = "Сохранить как...";
            this.TsSaveAs.Click += new System.EventHandler(this.tsSaveAs_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(238, 6);
            // 
            // TsProperties
            // 
            this.TsProperties.Name = "TsProperties";
            this.TsProperties.Size = new System.Drawing.Size(241, 22);
            this.TsProperties.Text = "Параметры страницы...";
            this.TsProperties.Click += new System.EventHandler(this.tsProperties_Click);
            // 
            // TsPrintPreview
            // 
            this.TsPrintPreview.Name = "TsPrintPreview";
            this.TsPrintPreview.Size = new System.Drawing.Size(241, 22);
            this.TsPrintPreview.Text = "Предварительный просмотр...";
            this.TsPrintPreview.Click += new System.EventHandler(this.tsPrintPreview_Click);
            // 
            // TsPrint
            // 
            this.TsPrint.Name = "TsPrint";
            this.TsPrint.Size = new System.Drawing.Size(241, 22);
            this.TsPrint.Text = "Печать";
            this.TsPrint.Click += new System.EventHandler(this.tsPrint_Click);
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new System.Drawing.Size(238, 6);
            // 
            // TsExit
            // 
            this.TsExit.Name = "TsExit";
            this.TsExit.Size = new System.Drawing.Size(241, 22);
            this.TsExit.Text = "Выход";
            this.TsExit.Click += new System.EventHandler(this.tsExit_Click);
            // 
            // TsEdit
            // 
            this.TsEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CtrlZToolStripMenuItem,
            this.CtrlYToolStripMenuItem,
            this.ToolStripSeparator6,
            this.CtrlXToolStripMenuItem,
            this.CtrlCToolStripMenuItem,
            this.CtrlVToolStripMenuItem,
            this.ToolStripSeparator4,
            this.CtrlAToolStripMenuItem,
            this.tsFindText});
            this.TsEdit.Name = "ПравкаToolStripMenuItem";
            this.TsEdit.Size = new System.Drawing.Size(56, 20);
            this.TsEdit.Text = "Правка";
            // 
            // CtrlZToolStripMenuItem
            // 
            this.CtrlZToolStripMenuItem.Name = "CtrlZToolStripMenuItem";
            this.CtrlZToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.CtrlZToolStripMenuItem.Text = "Отменить";
            this.CtrlZToolStripMenuItem.Click += new System.EventHandler(this.CTRL_ZToolStripMenuItem_Click);
            // 
            // CtrlYToolStripMenuItem
            // 
            this.CtrlYToolStripMenuItem.Name = "CtrlYToolStripMenuItem";
            this.CtrlYToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.CtrlYToolStripMenuItem.Text = "Повторить";
            this.CtrlYToolStripMenuItem.Click += new System.EventHandler(this.CTRL_YToolStripMenuItem_Click);
            // 
            // ToolStripSeparator6
            // 
            this.ToolStripSeparator6.Name = "ToolStripSeparator6";
            this.ToolStripSeparator6.Size = new System.Drawing.Size(153, 6);
            // 
            // CtrlXToolStripMenuItem
            // 
            this.CtrlXToolStripMenuItem.Name = "CtrlXToolStripMenuItem";
            this.CtrlXToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.CtrlXToolStripMenuItem.Text = "Вырезать";
            this.CtrlXToolStripMenuItem.Click += new System.EventHandler(this.CTRL_XToolStripMenuItem_Click);
            // 
            // CtrlCToolStripMenuItem
            // 
            this.CtrlCToolStripMenuItem.Name = "CtrlCToolStripMenuItem";
            this.CtrlCToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.CtrlCToolStripMenuItem.Text = "Копировать";
            this.CtrlCToolStripMenuItem.Click += new System.EventHandler(this.CTRL_CToolStripMenuItem_Click);
            // 
            // CtrlVToolStripMenuItem
            // 
            this.CtrlVToolStripMenuItem.Name = "CtrlVToolStripMenuItem";
            this.CtrlVToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.CtrlVToolStripMenuItem.Text = "Вставить";
            this.CtrlVToolStripMenuItem.Click += new System.EventHandler(this.CTRL_VToolStripMenuItem_Click);
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            this.ToolStripSeparator4.Size = new System.Drawing.Size(153, 6);
            // 
            // CtrlAToolStripMenuItem
            // 
            this.CtrlAToolStripMenuItem.Name = "CtrlAToolStripMenuItem";
            this.CtrlAToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.CtrlAToolStripMenuItem.Text = "Выделить все";
            this.CtrlAToolStripMenuItem.Click += new System.EventHandler(this.CTRL_AToolStripMenuItem_Click);
            // 
            // tsFindText
            // 
            this.tsFindText.Name = "tsFindText";
            this.tsFindText.Size = new System.Drawing.Size(156, 22);
            this.tsFindText.Text = "Найти...";
            this.tsFindText.Click += new System.EventHandler(this.tsFindText_Click);
            // 
            // FavoriteItems
            // 
            this.FavoriteItems.Name = "FavoriteItems";
            this.FavoriteItems.Size = new System.Drawing.Size(73, 20);
            this.FavoriteItems.Text = "Избранное";
            // 
            // TsService
            // 
            this.TsService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsRegistration,
            this.SkinsToolStripMenuItem,
            this.UpdateStrip});
            this.TsService.Name = "TsService";
            this.TsService.Size = new System.Drawing.Size(55, 20);
            this.TsService.Text = "Сервис";
            // 
            // TsRegistration
            // 
            this.TsRegistration.Name = "TsRegistration";
            this.TsRegistration.Size = new System.Drawing.Size(161, 22);
            this.TsRegistration.Text = "Регистрация...";
            this.TsRegistration.Click += new System.EventHandler(this.tsRegistration_Click);
            // 
            // SkinsToolStripMenuItem
            // 
            this.SkinsToolStripMenuItem.Name = "SkinsToolStripMenuItem";
            this.SkinsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.SkinsToolStripMenuItem.Text = "Шкурки...";
            this.SkinsToolStripMenuItem.Click += new System.EventHandler(this.SkinsToolStripMenuItem_Click);
            // 
            // UpdateStrip
            // 
            this.UpdateStrip.Name = "UpdateStrip";
            this.UpdateStrip.Size = new System.Drawing.Size(161, 22);
            this.UpdateStrip.Text = "Обновить";
            this.UpdateStrip.Click += new System.EventHandler(this.UpdateStrip_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.HelpToolStripMenuItem.Text = "Справка";
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.AboutToolStripMenuItem.Text = "О программе";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // ContextMenu1
            // 
            this.ContextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem1});
            // 
            // MenuItem1
            // 
            this.MenuItem1.Index = 0;
            this.MenuItem1.Text = "Do something";
            // 
            // StatusStripAll
            // 
            this.StatusStripAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatus,
            this.ToolStripProgressBar1,
            this.ToolStripStatusMode});
            this.StatusStripAll.Location = new System.Drawing.Point(0, 656);
            this.StatusStripAll.Name = "StatusStripAll";
            this.StatusStripAll.Size = new System.Drawing.Size(1237, 22);
            this.StatusStripAll.TabIndex = 7;
            this.StatusStripAll.Text = "statusStrip1";
            // 
            // ToolStripStatus
            // 
            this.ToolStripStatus.AutoSize = false;
            this.ToolStripStatus.Name = "ToolStripStatus";
            this.ToolStripStatus.Size = new System.Drawing.Size(900, 17);
            this.ToolStripStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToolStripProgressBar1
            // 
            this.ToolStripProgressBar1.AutoSize = false;
            this.ToolStripProgressBar1.Name = "ToolStripProgressBar1";
            this.ToolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // ToolStripStatusMode
            // 
            this.ToolStripStatusMode.Name = "ToolStripStatusMode";
            this.ToolStripStatusMode.Size = new System.Drawing.Size(39, 17);
            this.ToolStripStatusMode.Text = "режим";
            this.ToolStripStatusMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.Panel4);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel3.Location = new System.Drawing.Point(0, 150);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(1237, 506);
            this.Panel3.TabIndex = 8;
            // 
            // Panel4
            // 
            this.Panel4.Controls.Add(this.WebBrowserEx1);
            this.Panel4.Controls.Add(this.PanelUpdate);
            this.Panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel4.Location = new System.Drawing.Point(0, 0);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(1237, 506);
            this.Panel4.TabIndex = 7;
            this.Panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // WebBrowserEx1
            // 
            this.WebBrowserEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowserEx1.Location = new System.Drawing.Point(0, 0);
            this.WebBrowserEx1.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowserEx1.Name = "WebBrowserEx1";
            this.WebBrowserEx1.Size = new System.Drawing.Size(1237, 506);
            this.WebBrowserEx1.TabIndex = 8;
            this.WebBrowserEx1.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.WebBrowserEx1_ProgressChanged);
            this.WebBrowserEx1.ContextMenuStripChanged += new System.EventHandler(this.WebBrowserEx1_ContextMenuStripChanged);
            this.WebBrowserEx1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowserEx1_Navigating);
            this.WebBrowserEx1.NewWindow += new System.ComponentModel.CancelEventHandler(this.WebBrowserEx1_NewWindow);
            this.WebBrowserEx1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.WebBrowserEx1_PreviewKeyDown);
            this.WebBrowserEx1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowserEx1_DocumentCompleted);
            this.WebBrowserEx1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.WebBrowserEx1_Navigated);
            // 
            // PanelUpdate
            // 
            this.PanelUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelUpdate.Location = new System.Drawing.Point(1237, 0);
            this.PanelUpdate.Name = "PanelUpdate";
            this.PanelUpdate.Size = new System.Drawing.Size(0, 506);
            this.PanelUpdate.TabIndex = 7;
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 100000;
            this.UpdateTimer.Tick += new System.EventHandler(this.CheckUpdateProgram);
            // 
            // ShowBannerTimer
            // 
            this.ShowBannerTimer.Enabled = true;
            this.ShowBannerTimer.Interval = 3000;
            this.ShowBannerTimer.Tick += new System.EventHandler(this.ShowBannerTimer_Tick);
            // 
            // validateUrl
            // 
            this.validateUrl.Interval = 5000;
            this.validateUrl.Tick += new System.EventHandler(this.validateUrl_Tick);
            // 
            // timerDuration
            // 
            this.timerDuration.Interval = 60000;
            this.timerDuration.Tick += new System.EventHandler(this.timerDuration_Tick);
            // 
            // flagControl
            // 
            this.flagControl.Interval = 15000;
            this.flagControl.Tick += new System.EventHandler(this.flagControl_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1237, 678);
            this.Controls.Add(this.Panel3);
            this.Controls.Add(this.StatusStripAll);
            this.Controls.Add(this.PanelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Гогуль";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Show);
            this.PanelTop.ResumeLayout(false);
            this.PanelTop.PerformLayout();
            this.TableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanel1.PerformLayout();
            this.AddressStrip.ResumeLayout(false);
            this.AddressStrip.PerformLayout();
            this.MainStrip.ResumeLayout(false);
            this.MainStrip.PerformLayout();
            this.MainMenuStrip.ResumeLayout(false);
            this.MainMenuStrip.PerformLayout();
            this.StatusStripAll.ResumeLayout(false);
            this.StatusStripAll.PerformLayout();
            this.Panel3.ResumeLayout(false);
            this.Panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}

namespace Daily_Email
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ch_TEST = new System.Windows.Forms.CheckBox();
            this.lab_version = new System.Windows.Forms.Label();
            this.te_AdminCode = new System.Windows.Forms.TextBox();
            this.bu_MainTarget = new System.Windows.Forms.Button();
            this.la_HEADER_BLACK = new System.Windows.Forms.Label();
            this.tab_Main = new System.Windows.Forms.TabControl();
            this.tab_salesorders = new System.Windows.Forms.TabPage();
            this.tab_salesloads = new System.Windows.Forms.TabPage();
            this.tab_changelog = new System.Windows.Forms.TabPage();
            this.tab_datasets = new System.Windows.Forms.TabPage();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.gro_Email = new System.Windows.Forms.GroupBox();
            this.li_SalesEmail = new System.Windows.Forms.ListBox();
            this.te_SalesEmailInput = new System.Windows.Forms.TextBox();
            this.bu_GroupboxEmailAdd = new System.Windows.Forms.Button();
            this.bu_GroupboxEmailRemove = new System.Windows.Forms.Button();
            this.bu_GroupboxEmailSave = new System.Windows.Forms.Button();
            this.bu_GroupboxEmail = new System.Windows.Forms.Button();
            this.dtp_Sales = new System.Windows.Forms.DateTimePicker();
            this.bu_SalesCalcu = new System.Windows.Forms.Button();
            this.bu_SalesEmail = new System.Windows.Forms.Button();
            this.co_SalesReportLayout = new System.Windows.Forms.ComboBox();
            this.la_Percent = new System.Windows.Forms.Label();
            this.ra_SalesCAN = new System.Windows.Forms.RadioButton();
            this.ra_SalesUSA = new System.Windows.Forms.RadioButton();
            this.ra_SalesFarms = new System.Windows.Forms.RadioButton();
            this.ra_SalesRedirect = new System.Windows.Forms.RadioButton();
            this.ra_SalesCorrections = new System.Windows.Forms.RadioButton();
            this.ra_SalesCancellations = new System.Windows.Forms.RadioButton();
            this.bu_SalesHTMLrefresh = new System.Windows.Forms.Button();
            this.te_SalesEmail = new System.Windows.Forms.TextBox();
            this.ri_SalesCAN = new System.Windows.Forms.RichTextBox();
            this.ri_SalesUSA = new System.Windows.Forms.RichTextBox();
            this.ri_SalesFarms = new System.Windows.Forms.RichTextBox();
            this.ri_SalesRedirects = new System.Windows.Forms.RichTextBox();
            this.ri_SalesCorrections = new System.Windows.Forms.RichTextBox();
            this.ri_SalesCancellations = new System.Windows.Forms.RichTextBox();
            this.dg_SalesData = new System.Windows.Forms.DataGridView();
            this.webBrowserSA = new System.Windows.Forms.WebBrowser();
            this.webBrowserDC = new System.Windows.Forms.WebBrowser();
            this.webBrowserPH = new System.Windows.Forms.WebBrowser();
            this.webBrowserRE = new System.Windows.Forms.WebBrowser();
            this.webBrowserAR = new System.Windows.Forms.WebBrowser();
            this.webBrowserCA = new System.Windows.Forms.WebBrowser();
            this.dtp_Loads = new System.Windows.Forms.DateTimePicker();
            this.la_LoadMonth = new System.Windows.Forms.Label();
            this.la_LoadDate = new System.Windows.Forms.Label();
            this.bu_LoadsCalcu = new System.Windows.Forms.Button();
            this.bu_LoadsEmail = new System.Windows.Forms.Button();
            this.la_Percent2 = new System.Windows.Forms.Label();
            this.ra_LoadsReport = new System.Windows.Forms.RadioButton();
            this.ra_LoadsTodaySummary = new System.Windows.Forms.RadioButton();
            this.ra_LoadsTodayDetails = new System.Windows.Forms.RadioButton();
            this.ra_LoadsTomSummary = new System.Windows.Forms.RadioButton();
            this.ra_LoadsTomDetails = new System.Windows.Forms.RadioButton();
            this.bu_LoadsHTMLrefresh = new System.Windows.Forms.Button();
            this.ri_Loads = new System.Windows.Forms.RichTextBox();
            this.dg_TodaySummary = new System.Windows.Forms.DataGridView();
            this.dg_TodayDetails = new System.Windows.Forms.DataGridView();
            this.dg_TomorrowSummary = new System.Windows.Forms.DataGridView();
            this.dg_TomorrowDetails = new System.Windows.Forms.DataGridView();
            this.webBrowserLoads = new System.Windows.Forms.WebBrowser();
            this.dtp_ChangeLog = new System.Windows.Forms.DateTimePicker();
            this.co_ChangeLogOrderType = new System.Windows.Forms.ComboBox();
            this.co_ChangeLogChangeType = new System.Windows.Forms.ComboBox();
            this.te_ChangeLogUser = new System.Windows.Forms.TextBox();
            this.bu_ChangelogMain = new System.Windows.Forms.Button();
            this.rad_ChangelogReport = new System.Windows.Forms.RadioButton();
            this.rad_ChangeLogDataSet = new System.Windows.Forms.RadioButton();
            this.dg_changelogfiltered = new System.Windows.Forms.DataGridView();
            this.webBrowserChangelog = new System.Windows.Forms.WebBrowser();
            this.ri_Changelog = new System.Windows.Forms.RichTextBox();
            this.dgv_DataSetITEMS = new System.Windows.Forms.DataGridView();
            this.dgv_DataSetUOM = new System.Windows.Forms.DataGridView();
            this.dg_changelog = new System.Windows.Forms.DataGridView();
            this.dg_DataSetSalesOrder = new System.Windows.Forms.DataGridView();
            this.ri_AdminStartupLog = new System.Windows.Forms.RichTextBox();
            this.dgv_Creditials = new System.Windows.Forms.DataGridView();
            this.dgv_CreditialEncrypt = new System.Windows.Forms.DataGridView();
            this._NAVAUTHORIZE = new System.Windows.Forms.Label();
            this.MAIN_NAVAUTHO = new System.Windows.Forms.Label();
            this._UOM = new System.Windows.Forms.Label();
            this.MAIN_UOM = new System.Windows.Forms.Label();
            this._SALESH = new System.Windows.Forms.Label();
            this.MAIN_SALEHEADER = new System.Windows.Forms.Label();
            this._SALESL = new System.Windows.Forms.Label();
            this.MAIN_SALESLINE = new System.Windows.Forms.Label();
            this._PRODH = new System.Windows.Forms.Label();
            this.MAIN_PRODUCTIONHEADER = new System.Windows.Forms.Label();
            this._PRODL = new System.Windows.Forms.Label();
            this.MAIN_PRODUCTIONLINES = new System.Windows.Forms.Label();
            this._PURCH = new System.Windows.Forms.Label();
            this.MAIN_PURCHASEHEADER = new System.Windows.Forms.Label();
            this._PURCL = new System.Windows.Forms.Label();
            this.MAIN_PURCHASELINE = new System.Windows.Forms.Label();
            this._ITEMS = new System.Windows.Forms.Label();
            this.MAIN_ITEMS = new System.Windows.Forms.Label();
            this.context_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_MenuHTMLEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.context_MenuLoads = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_MenuLoadsHTMLEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_Main.SuspendLayout();
            this.tab_salesorders.SuspendLayout();
            this.tab_salesloads.SuspendLayout();
            this.tab_changelog.SuspendLayout();
            this.tab_datasets.SuspendLayout();
            this.tab_admin.SuspendLayout();
            this.gro_Email.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_SalesData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TodaySummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TodayDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TomorrowSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TomorrowDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_changelogfiltered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataSetITEMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataSetUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_changelog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_DataSetSalesOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Creditials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_CreditialEncrypt)).BeginInit();
            this.context_Menu.SuspendLayout();
            this.context_MenuLoads.SuspendLayout();
            this.SuspendLayout();
            // 
            // ch_TEST
            // 
            this.ch_TEST.BackColor = System.Drawing.Color.Black;
            this.ch_TEST.ForeColor = System.Drawing.Color.White;
            this.ch_TEST.Location = new System.Drawing.Point(900, 9);
            this.ch_TEST.Name = "ch_TEST";
            this.ch_TEST.Size = new System.Drawing.Size(80, 20);
            this.ch_TEST.Text = "TEST";
            this.ch_TEST.CheckedChanged += new System.EventHandler(this.ch_TEST_CheckedChanged);
            // 
            // lab_version
            // 
            this.lab_version.BackColor = System.Drawing.Color.Black;
            this.lab_version.ForeColor = System.Drawing.Color.White;
            this.lab_version.Location = new System.Drawing.Point(990, 10);
            this.lab_version.Name = "lab_version";
            this.lab_version.Size = new System.Drawing.Size(100, 20);
            // 
            // te_AdminCode
            // 
            this.te_AdminCode.Location = new System.Drawing.Point(1100, 7);
            this.te_AdminCode.Name = "te_AdminCode";
            this.te_AdminCode.Size = new System.Drawing.Size(130, 23);
            this.te_AdminCode.Visible = false;
            this.te_AdminCode.TextChanged += new System.EventHandler(this.te_AdminCode_TextChanged);
            // 
            // bu_MainTarget
            // 
            this.bu_MainTarget.Location = new System.Drawing.Point(1240, 6);
            this.bu_MainTarget.Name = "bu_MainTarget";
            this.bu_MainTarget.Size = new System.Drawing.Size(30, 25);
            this.bu_MainTarget.Text = "";
            this.bu_MainTarget.BackColor = System.Drawing.Color.Black;
            this.bu_MainTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bu_MainTarget.Click += new System.EventHandler(this.bu_MainTarget_Click);
            // 
            // la_HEADER_BLACK
            // 
            this.la_HEADER_BLACK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.la_HEADER_BLACK.BackColor = System.Drawing.Color.Black;
            this.la_HEADER_BLACK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.la_HEADER_BLACK.ForeColor = System.Drawing.Color.White;
            this.la_HEADER_BLACK.Location = new System.Drawing.Point(0, 0);
            this.la_HEADER_BLACK.Name = "la_HEADER_BLACK";
            this.la_HEADER_BLACK.Size = new System.Drawing.Size(1280, 36);
            this.la_HEADER_BLACK.Text = "  NAV Reports";
            this.la_HEADER_BLACK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.la_HEADER_BLACK.Click += new System.EventHandler(this.la_HEADER_BLACK_Click);
            // 
            // tab_Main
            // 
            this.tab_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_Main.Controls.Add(this.tab_salesorders);
            this.tab_Main.Controls.Add(this.tab_salesloads);
            this.tab_Main.Controls.Add(this.tab_changelog);
            this.tab_Main.Controls.Add(this.tab_datasets);
            this.tab_Main.Controls.Add(this.tab_admin);
            this.tab_Main.Location = new System.Drawing.Point(0, 36);
            this.tab_Main.Name = "tab_Main";
            this.tab_Main.Size = new System.Drawing.Size(1280, 784);
            this.tab_Main.SelectedIndex = 0;
            // 
            // tab_salesorders
            // 
            this.tab_salesorders.Controls.Add(this.gro_Email);
            this.tab_salesorders.Controls.Add(this.dtp_Sales);
            this.tab_salesorders.Controls.Add(this.bu_SalesCalcu);
            this.tab_salesorders.Controls.Add(this.bu_SalesEmail);
            this.tab_salesorders.Controls.Add(this.co_SalesReportLayout);
            this.tab_salesorders.Controls.Add(this.la_Percent);
            this.tab_salesorders.Controls.Add(this.ra_SalesCAN);
            this.tab_salesorders.Controls.Add(this.ra_SalesUSA);
            this.tab_salesorders.Controls.Add(this.ra_SalesFarms);
            this.tab_salesorders.Controls.Add(this.ra_SalesRedirect);
            this.tab_salesorders.Controls.Add(this.ra_SalesCorrections);
            this.tab_salesorders.Controls.Add(this.ra_SalesCancellations);
            this.tab_salesorders.Controls.Add(this.bu_SalesHTMLrefresh);
            this.tab_salesorders.Controls.Add(this.te_SalesEmail);
            this.tab_salesorders.Controls.Add(this.ri_SalesCAN);
            this.tab_salesorders.Controls.Add(this.ri_SalesUSA);
            this.tab_salesorders.Controls.Add(this.ri_SalesFarms);
            this.tab_salesorders.Controls.Add(this.ri_SalesRedirects);
            this.tab_salesorders.Controls.Add(this.ri_SalesCorrections);
            this.tab_salesorders.Controls.Add(this.ri_SalesCancellations);
            this.tab_salesorders.Controls.Add(this.dg_SalesData);
            this.tab_salesorders.Controls.Add(this.webBrowserSA);
            this.tab_salesorders.Controls.Add(this.webBrowserDC);
            this.tab_salesorders.Controls.Add(this.webBrowserPH);
            this.tab_salesorders.Controls.Add(this.webBrowserRE);
            this.tab_salesorders.Controls.Add(this.webBrowserAR);
            this.tab_salesorders.Controls.Add(this.webBrowserCA);
            this.tab_salesorders.Location = new System.Drawing.Point(4, 24);
            this.tab_salesorders.Name = "tab_salesorders";
            this.tab_salesorders.Size = new System.Drawing.Size(1272, 756);
            this.tab_salesorders.Text = "Sales Orders";
            this.tab_salesorders.ContextMenuStrip = this.context_Menu;
            // 
            // tab_salesloads
            // 
            this.tab_salesloads.Controls.Add(this.dtp_Loads);
            this.tab_salesloads.Controls.Add(this.la_LoadMonth);
            this.tab_salesloads.Controls.Add(this.la_LoadDate);
            this.tab_salesloads.Controls.Add(this.bu_LoadsCalcu);
            this.tab_salesloads.Controls.Add(this.bu_LoadsEmail);
            this.tab_salesloads.Controls.Add(this.la_Percent2);
            this.tab_salesloads.Controls.Add(this.ra_LoadsReport);
            this.tab_salesloads.Controls.Add(this.ra_LoadsTodaySummary);
            this.tab_salesloads.Controls.Add(this.ra_LoadsTodayDetails);
            this.tab_salesloads.Controls.Add(this.ra_LoadsTomSummary);
            this.tab_salesloads.Controls.Add(this.ra_LoadsTomDetails);
            this.tab_salesloads.Controls.Add(this.bu_LoadsHTMLrefresh);
            this.tab_salesloads.Controls.Add(this.ri_Loads);
            this.tab_salesloads.Controls.Add(this.dg_TodaySummary);
            this.tab_salesloads.Controls.Add(this.dg_TodayDetails);
            this.tab_salesloads.Controls.Add(this.dg_TomorrowSummary);
            this.tab_salesloads.Controls.Add(this.dg_TomorrowDetails);
            this.tab_salesloads.Controls.Add(this.webBrowserLoads);
            this.tab_salesloads.Location = new System.Drawing.Point(4, 24);
            this.tab_salesloads.Name = "tab_salesloads";
            this.tab_salesloads.Size = new System.Drawing.Size(1272, 756);
            this.tab_salesloads.Text = "Loads";
            this.tab_salesloads.ContextMenuStrip = this.context_MenuLoads;
            // 
            // tab_changelog
            // 
            this.tab_changelog.Controls.Add(this.dtp_ChangeLog);
            this.tab_changelog.Controls.Add(this.co_ChangeLogOrderType);
            this.tab_changelog.Controls.Add(this.co_ChangeLogChangeType);
            this.tab_changelog.Controls.Add(this.te_ChangeLogUser);
            this.tab_changelog.Controls.Add(this.bu_ChangelogMain);
            this.tab_changelog.Controls.Add(this.rad_ChangelogReport);
            this.tab_changelog.Controls.Add(this.rad_ChangeLogDataSet);
            this.tab_changelog.Controls.Add(this.dg_changelogfiltered);
            this.tab_changelog.Controls.Add(this.webBrowserChangelog);
            this.tab_changelog.Controls.Add(this.ri_Changelog);
            this.tab_changelog.Location = new System.Drawing.Point(4, 24);
            this.tab_changelog.Name = "tab_changelog";
            this.tab_changelog.Size = new System.Drawing.Size(1272, 756);
            this.tab_changelog.Text = "Change Log";
            // 
            // tab_datasets
            // 
            this.tab_datasets.Controls.Add(this.dgv_DataSetITEMS);
            this.tab_datasets.Controls.Add(this.dgv_DataSetUOM);
            this.tab_datasets.Controls.Add(this.dg_changelog);
            this.tab_datasets.Controls.Add(this.dg_DataSetSalesOrder);
            this.tab_datasets.Location = new System.Drawing.Point(4, 24);
            this.tab_datasets.Name = "tab_datasets";
            this.tab_datasets.Size = new System.Drawing.Size(1272, 756);
            this.tab_datasets.Text = "Datasets";
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.ri_AdminStartupLog);
            this.tab_admin.Controls.Add(this.dgv_Creditials);
            this.tab_admin.Controls.Add(this.dgv_CreditialEncrypt);
            this.tab_admin.Controls.Add(this._NAVAUTHORIZE);
            this.tab_admin.Controls.Add(this.MAIN_NAVAUTHO);
            this.tab_admin.Controls.Add(this._UOM);
            this.tab_admin.Controls.Add(this.MAIN_UOM);
            this.tab_admin.Controls.Add(this._SALESH);
            this.tab_admin.Controls.Add(this.MAIN_SALEHEADER);
            this.tab_admin.Controls.Add(this._SALESL);
            this.tab_admin.Controls.Add(this.MAIN_SALESLINE);
            this.tab_admin.Controls.Add(this._PRODH);
            this.tab_admin.Controls.Add(this.MAIN_PRODUCTIONHEADER);
            this.tab_admin.Controls.Add(this._PRODL);
            this.tab_admin.Controls.Add(this.MAIN_PRODUCTIONLINES);
            this.tab_admin.Controls.Add(this._PURCH);
            this.tab_admin.Controls.Add(this.MAIN_PURCHASEHEADER);
            this.tab_admin.Controls.Add(this._PURCL);
            this.tab_admin.Controls.Add(this.MAIN_PURCHASELINE);
            this.tab_admin.Controls.Add(this._ITEMS);
            this.tab_admin.Controls.Add(this.MAIN_ITEMS);
            this.tab_admin.Location = new System.Drawing.Point(4, 24);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Size = new System.Drawing.Size(1272, 756);
            this.tab_admin.Text = "Admin";
            // 
            // gro_Email
            // 
            this.gro_Email.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gro_Email.Controls.Add(this.li_SalesEmail);
            this.gro_Email.Controls.Add(this.te_SalesEmailInput);
            this.gro_Email.Controls.Add(this.bu_GroupboxEmailAdd);
            this.gro_Email.Controls.Add(this.bu_GroupboxEmailRemove);
            this.gro_Email.Controls.Add(this.bu_GroupboxEmailSave);
            this.gro_Email.Controls.Add(this.bu_GroupboxEmail);
            this.gro_Email.Location = new System.Drawing.Point(900, 50);
            this.gro_Email.Name = "gro_Email";
            this.gro_Email.Size = new System.Drawing.Size(360, 260);
            this.gro_Email.Text = "Email";
            this.gro_Email.Visible = false;
            // 
            // li_SalesEmail
            // 
            this.li_SalesEmail.ItemHeight = 15;
            this.li_SalesEmail.Location = new System.Drawing.Point(10, 22);
            this.li_SalesEmail.Name = "li_SalesEmail";
            this.li_SalesEmail.Size = new System.Drawing.Size(340, 154);
            // 
            // te_SalesEmailInput
            // 
            this.te_SalesEmailInput.Location = new System.Drawing.Point(10, 188);
            this.te_SalesEmailInput.Name = "te_SalesEmailInput";
            this.te_SalesEmailInput.Size = new System.Drawing.Size(240, 23);
            // 
            // bu_GroupboxEmailAdd
            // 
            this.bu_GroupboxEmailAdd.Location = new System.Drawing.Point(256, 187);
            this.bu_GroupboxEmailAdd.Name = "bu_GroupboxEmailAdd";
            this.bu_GroupboxEmailAdd.Size = new System.Drawing.Size(94, 25);
            this.bu_GroupboxEmailAdd.Text = "Add";
            this.bu_GroupboxEmailAdd.Click += new System.EventHandler(this.bu_GroupboxEmailAdd_Click);
            // 
            // bu_GroupboxEmailRemove
            // 
            this.bu_GroupboxEmailRemove.Location = new System.Drawing.Point(10, 222);
            this.bu_GroupboxEmailRemove.Name = "bu_GroupboxEmailRemove";
            this.bu_GroupboxEmailRemove.Size = new System.Drawing.Size(100, 25);
            this.bu_GroupboxEmailRemove.Text = "Remove";
            this.bu_GroupboxEmailRemove.Click += new System.EventHandler(this.bu_GroupboxEmailRemove_Click);
            // 
            // bu_GroupboxEmailSave
            // 
            this.bu_GroupboxEmailSave.Location = new System.Drawing.Point(116, 222);
            this.bu_GroupboxEmailSave.Name = "bu_GroupboxEmailSave";
            this.bu_GroupboxEmailSave.Size = new System.Drawing.Size(100, 25);
            this.bu_GroupboxEmailSave.Text = "Save";
            this.bu_GroupboxEmailSave.Click += new System.EventHandler(this.bu_GroupboxEmailSave_Click);
            // 
            // bu_GroupboxEmail
            // 
            this.bu_GroupboxEmail.Location = new System.Drawing.Point(222, 222);
            this.bu_GroupboxEmail.Name = "bu_GroupboxEmail";
            this.bu_GroupboxEmail.Size = new System.Drawing.Size(128, 25);
            this.bu_GroupboxEmail.Text = "Send";
            this.bu_GroupboxEmail.Click += new System.EventHandler(this.bu_GroupboxEmail_Click);
            // 
            // dtp_Sales
            // 
            this.dtp_Sales.Location = new System.Drawing.Point(12, 12);
            this.dtp_Sales.Name = "dtp_Sales";
            this.dtp_Sales.Size = new System.Drawing.Size(240, 23);
            // 
            // bu_SalesCalcu
            // 
            this.bu_SalesCalcu.Location = new System.Drawing.Point(260, 11);
            this.bu_SalesCalcu.Name = "bu_SalesCalcu";
            this.bu_SalesCalcu.Size = new System.Drawing.Size(90, 25);
            this.bu_SalesCalcu.Text = "Calculate";
            this.bu_SalesCalcu.Click += new System.EventHandler(this.bu_SalesCalcu_Click);
            // 
            // bu_SalesEmail
            // 
            this.bu_SalesEmail.Location = new System.Drawing.Point(356, 11);
            this.bu_SalesEmail.Name = "bu_SalesEmail";
            this.bu_SalesEmail.Size = new System.Drawing.Size(90, 25);
            this.bu_SalesEmail.Text = "Email";
            this.bu_SalesEmail.Click += new System.EventHandler(this.bu_SalesEmail_Click);
            // 
            // co_SalesReportLayout
            // 
            this.co_SalesReportLayout.Location = new System.Drawing.Point(452, 12);
            this.co_SalesReportLayout.Name = "co_SalesReportLayout";
            this.co_SalesReportLayout.Size = new System.Drawing.Size(120, 23);
            this.co_SalesReportLayout.SelectedIndexChanged += new System.EventHandler(this.co_SalesReportLayout_SelectedIndexChanged);
            // 
            // la_Percent
            // 
            this.la_Percent.Location = new System.Drawing.Point(580, 15);
            this.la_Percent.Name = "la_Percent";
            this.la_Percent.Size = new System.Drawing.Size(200, 20);
            this.la_Percent.Visible = false;
            // 
            // ra_SalesCAN
            // 
            this.ra_SalesCAN.Location = new System.Drawing.Point(12, 50);
            this.ra_SalesCAN.Name = "ra_SalesCAN";
            this.ra_SalesCAN.Size = new System.Drawing.Size(140, 24);
            this.ra_SalesCAN.Checked = true;
            this.ra_SalesCAN.TabStop = true;
            this.ra_SalesCAN.Text = "Sales-DC";
            this.ra_SalesCAN.CheckedChanged += new System.EventHandler(this.ra_SalesCAN_CheckedChanged);
            // 
            // ra_SalesUSA
            // 
            this.ra_SalesUSA.Location = new System.Drawing.Point(12, 75);
            this.ra_SalesUSA.Name = "ra_SalesUSA";
            this.ra_SalesUSA.Size = new System.Drawing.Size(140, 24);
            this.ra_SalesUSA.Text = "USA";
            this.ra_SalesUSA.CheckedChanged += new System.EventHandler(this.ra_SalesUSA_CheckedChanged);
            // 
            // ra_SalesFarms
            // 
            this.ra_SalesFarms.Location = new System.Drawing.Point(12, 100);
            this.ra_SalesFarms.Name = "ra_SalesFarms";
            this.ra_SalesFarms.Size = new System.Drawing.Size(140, 24);
            this.ra_SalesFarms.Text = "Farms";
            this.ra_SalesFarms.CheckedChanged += new System.EventHandler(this.ra_SalesFarms_CheckedChanged);
            // 
            // ra_SalesRedirect
            // 
            this.ra_SalesRedirect.Location = new System.Drawing.Point(12, 125);
            this.ra_SalesRedirect.Name = "ra_SalesRedirect";
            this.ra_SalesRedirect.Size = new System.Drawing.Size(140, 24);
            this.ra_SalesRedirect.Text = "Redirects";
            this.ra_SalesRedirect.CheckedChanged += new System.EventHandler(this.ra_SalesRedirect_CheckedChanged);
            // 
            // ra_SalesCorrections
            // 
            this.ra_SalesCorrections.Location = new System.Drawing.Point(12, 150);
            this.ra_SalesCorrections.Name = "ra_SalesCorrections";
            this.ra_SalesCorrections.Size = new System.Drawing.Size(140, 24);
            this.ra_SalesCorrections.Text = "Corrections";
            this.ra_SalesCorrections.CheckedChanged += new System.EventHandler(this.ra_SalesCorrections_CheckedChanged);
            // 
            // ra_SalesCancellations
            // 
            this.ra_SalesCancellations.Location = new System.Drawing.Point(12, 175);
            this.ra_SalesCancellations.Name = "ra_SalesCancellations";
            this.ra_SalesCancellations.Size = new System.Drawing.Size(140, 24);
            this.ra_SalesCancellations.Text = "Cancellations";
            this.ra_SalesCancellations.CheckedChanged += new System.EventHandler(this.ra_SalesCancellations_CheckedChanged);
            // 
            // bu_SalesHTMLrefresh
            // 
            this.bu_SalesHTMLrefresh.Location = new System.Drawing.Point(12, 205);
            this.bu_SalesHTMLrefresh.Name = "bu_SalesHTMLrefresh";
            this.bu_SalesHTMLrefresh.Size = new System.Drawing.Size(140, 25);
            this.bu_SalesHTMLrefresh.Text = "Refresh HTML";
            this.bu_SalesHTMLrefresh.Visible = false;
            this.bu_SalesHTMLrefresh.Click += new System.EventHandler(this.bu_SalesHTMLrefresh_Click);
            // 
            // te_SalesEmail
            // 
            this.te_SalesEmail.Location = new System.Drawing.Point(12, 240);
            this.te_SalesEmail.Name = "te_SalesEmail";
            this.te_SalesEmail.Size = new System.Drawing.Size(140, 23);
            // 
            // ri_SalesCAN
            // 
            this.ri_SalesCAN.Location = new System.Drawing.Point(160, 400);
            this.ri_SalesCAN.Name = "ri_SalesCAN";
            this.ri_SalesCAN.Size = new System.Drawing.Size(1100, 350);
            this.ri_SalesCAN.Visible = false;
            // 
            // ri_SalesUSA
            // 
            this.ri_SalesUSA.Location = new System.Drawing.Point(160, 400);
            this.ri_SalesUSA.Name = "ri_SalesUSA";
            this.ri_SalesUSA.Size = new System.Drawing.Size(1100, 350);
            this.ri_SalesUSA.Visible = false;
            // 
            // ri_SalesFarms
            // 
            this.ri_SalesFarms.Location = new System.Drawing.Point(160, 400);
            this.ri_SalesFarms.Name = "ri_SalesFarms";
            this.ri_SalesFarms.Size = new System.Drawing.Size(1100, 350);
            this.ri_SalesFarms.Visible = false;
            // 
            // ri_SalesRedirects
            // 
            this.ri_SalesRedirects.Location = new System.Drawing.Point(160, 400);
            this.ri_SalesRedirects.Name = "ri_SalesRedirects";
            this.ri_SalesRedirects.Size = new System.Drawing.Size(1100, 350);
            this.ri_SalesRedirects.Visible = false;
            // 
            // ri_SalesCorrections
            // 
            this.ri_SalesCorrections.Location = new System.Drawing.Point(160, 400);
            this.ri_SalesCorrections.Name = "ri_SalesCorrections";
            this.ri_SalesCorrections.Size = new System.Drawing.Size(1100, 350);
            this.ri_SalesCorrections.Visible = false;
            // 
            // ri_SalesCancellations
            // 
            this.ri_SalesCancellations.Location = new System.Drawing.Point(160, 400);
            this.ri_SalesCancellations.Name = "ri_SalesCancellations";
            this.ri_SalesCancellations.Size = new System.Drawing.Size(1100, 350);
            this.ri_SalesCancellations.Visible = false;
            // 
            // dg_SalesData
            // 
            this.dg_SalesData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_SalesData.Location = new System.Drawing.Point(160, 50);
            this.dg_SalesData.Name = "dg_SalesData";
            this.dg_SalesData.Size = new System.Drawing.Size(1100, 700);
            this.dg_SalesData.Visible = false;
            // 
            // webBrowserSA
            // 
            this.webBrowserSA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserSA.Location = new System.Drawing.Point(160, 50);
            this.webBrowserSA.Name = "webBrowserSA";
            this.webBrowserSA.Size = new System.Drawing.Size(1100, 700);
            // 
            // webBrowserDC
            // 
            this.webBrowserDC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserDC.Location = new System.Drawing.Point(160, 50);
            this.webBrowserDC.Name = "webBrowserDC";
            this.webBrowserDC.Size = new System.Drawing.Size(1100, 700);
            this.webBrowserDC.Visible = false;
            // 
            // webBrowserPH
            // 
            this.webBrowserPH.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserPH.Location = new System.Drawing.Point(160, 50);
            this.webBrowserPH.Name = "webBrowserPH";
            this.webBrowserPH.Size = new System.Drawing.Size(1100, 700);
            this.webBrowserPH.Visible = false;
            // 
            // webBrowserRE
            // 
            this.webBrowserRE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserRE.Location = new System.Drawing.Point(160, 50);
            this.webBrowserRE.Name = "webBrowserRE";
            this.webBrowserRE.Size = new System.Drawing.Size(1100, 700);
            this.webBrowserRE.Visible = false;
            // 
            // webBrowserAR
            // 
            this.webBrowserAR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserAR.Location = new System.Drawing.Point(160, 50);
            this.webBrowserAR.Name = "webBrowserAR";
            this.webBrowserAR.Size = new System.Drawing.Size(1100, 700);
            this.webBrowserAR.Visible = false;
            // 
            // webBrowserCA
            // 
            this.webBrowserCA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserCA.Location = new System.Drawing.Point(160, 50);
            this.webBrowserCA.Name = "webBrowserCA";
            this.webBrowserCA.Size = new System.Drawing.Size(1100, 700);
            this.webBrowserCA.Visible = false;
            // 
            // dtp_Loads
            // 
            this.dtp_Loads.Location = new System.Drawing.Point(12, 12);
            this.dtp_Loads.Name = "dtp_Loads";
            this.dtp_Loads.Size = new System.Drawing.Size(240, 23);
            // 
            // la_LoadMonth
            // 
            this.la_LoadMonth.Location = new System.Drawing.Point(260, 15);
            this.la_LoadMonth.Name = "la_LoadMonth";
            this.la_LoadMonth.Size = new System.Drawing.Size(90, 20);
            // 
            // la_LoadDate
            // 
            this.la_LoadDate.Location = new System.Drawing.Point(350, 15);
            this.la_LoadDate.Name = "la_LoadDate";
            this.la_LoadDate.Size = new System.Drawing.Size(100, 20);
            // 
            // bu_LoadsCalcu
            // 
            this.bu_LoadsCalcu.Location = new System.Drawing.Point(460, 11);
            this.bu_LoadsCalcu.Name = "bu_LoadsCalcu";
            this.bu_LoadsCalcu.Size = new System.Drawing.Size(90, 25);
            this.bu_LoadsCalcu.Text = "Calculate";
            this.bu_LoadsCalcu.Click += new System.EventHandler(this.bu_LoadsCalcu_Click);
            // 
            // bu_LoadsEmail
            // 
            this.bu_LoadsEmail.Location = new System.Drawing.Point(556, 11);
            this.bu_LoadsEmail.Name = "bu_LoadsEmail";
            this.bu_LoadsEmail.Size = new System.Drawing.Size(90, 25);
            this.bu_LoadsEmail.Text = "Email";
            this.bu_LoadsEmail.Click += new System.EventHandler(this.bu_LoadsEmail_Click);
            // 
            // la_Percent2
            // 
            this.la_Percent2.Location = new System.Drawing.Point(660, 15);
            this.la_Percent2.Name = "la_Percent2";
            this.la_Percent2.Size = new System.Drawing.Size(200, 20);
            this.la_Percent2.Visible = false;
            // 
            // ra_LoadsReport
            // 
            this.ra_LoadsReport.Location = new System.Drawing.Point(12, 50);
            this.ra_LoadsReport.Name = "ra_LoadsReport";
            this.ra_LoadsReport.Size = new System.Drawing.Size(140, 24);
            this.ra_LoadsReport.Checked = true;
            this.ra_LoadsReport.TabStop = true;
            this.ra_LoadsReport.Text = "Report";
            this.ra_LoadsReport.CheckedChanged += new System.EventHandler(this.ra_LoadsReport_CheckedChanged);
            // 
            // ra_LoadsTodaySummary
            // 
            this.ra_LoadsTodaySummary.Location = new System.Drawing.Point(12, 75);
            this.ra_LoadsTodaySummary.Name = "ra_LoadsTodaySummary";
            this.ra_LoadsTodaySummary.Size = new System.Drawing.Size(140, 24);
            this.ra_LoadsTodaySummary.Text = "Today Summary";
            this.ra_LoadsTodaySummary.CheckedChanged += new System.EventHandler(this.ra_LoadsTodaySummary_CheckedChanged);
            // 
            // ra_LoadsTodayDetails
            // 
            this.ra_LoadsTodayDetails.Location = new System.Drawing.Point(12, 100);
            this.ra_LoadsTodayDetails.Name = "ra_LoadsTodayDetails";
            this.ra_LoadsTodayDetails.Size = new System.Drawing.Size(140, 24);
            this.ra_LoadsTodayDetails.Text = "Today Details";
            this.ra_LoadsTodayDetails.CheckedChanged += new System.EventHandler(this.ra_LoadsTodayDetails_CheckedChanged);
            // 
            // ra_LoadsTomSummary
            // 
            this.ra_LoadsTomSummary.Location = new System.Drawing.Point(12, 125);
            this.ra_LoadsTomSummary.Name = "ra_LoadsTomSummary";
            this.ra_LoadsTomSummary.Size = new System.Drawing.Size(140, 24);
            this.ra_LoadsTomSummary.Text = "Tomorrow Summary";
            this.ra_LoadsTomSummary.CheckedChanged += new System.EventHandler(this.ra_LoadsTomSummary_CheckedChanged);
            // 
            // ra_LoadsTomDetails
            // 
            this.ra_LoadsTomDetails.Location = new System.Drawing.Point(12, 150);
            this.ra_LoadsTomDetails.Name = "ra_LoadsTomDetails";
            this.ra_LoadsTomDetails.Size = new System.Drawing.Size(140, 24);
            this.ra_LoadsTomDetails.Text = "Tomorrow Details";
            this.ra_LoadsTomDetails.CheckedChanged += new System.EventHandler(this.ra_LoadsTomDetails_CheckedChanged);
            // 
            // bu_LoadsHTMLrefresh
            // 
            this.bu_LoadsHTMLrefresh.Location = new System.Drawing.Point(12, 180);
            this.bu_LoadsHTMLrefresh.Name = "bu_LoadsHTMLrefresh";
            this.bu_LoadsHTMLrefresh.Size = new System.Drawing.Size(140, 25);
            this.bu_LoadsHTMLrefresh.Text = "Refresh HTML";
            this.bu_LoadsHTMLrefresh.Visible = false;
            this.bu_LoadsHTMLrefresh.Click += new System.EventHandler(this.bu_LoadsHTMLrefresh_Click);
            // 
            // ri_Loads
            // 
            this.ri_Loads.Location = new System.Drawing.Point(160, 400);
            this.ri_Loads.Name = "ri_Loads";
            this.ri_Loads.Size = new System.Drawing.Size(1100, 350);
            this.ri_Loads.Visible = false;
            // 
            // dg_TodaySummary
            // 
            this.dg_TodaySummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_TodaySummary.Location = new System.Drawing.Point(160, 50);
            this.dg_TodaySummary.Name = "dg_TodaySummary";
            this.dg_TodaySummary.Size = new System.Drawing.Size(1100, 700);
            this.dg_TodaySummary.Visible = false;
            // 
            // dg_TodayDetails
            // 
            this.dg_TodayDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_TodayDetails.Location = new System.Drawing.Point(160, 50);
            this.dg_TodayDetails.Name = "dg_TodayDetails";
            this.dg_TodayDetails.Size = new System.Drawing.Size(1100, 700);
            this.dg_TodayDetails.Visible = false;
            // 
            // dg_TomorrowSummary
            // 
            this.dg_TomorrowSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_TomorrowSummary.Location = new System.Drawing.Point(160, 50);
            this.dg_TomorrowSummary.Name = "dg_TomorrowSummary";
            this.dg_TomorrowSummary.Size = new System.Drawing.Size(1100, 700);
            this.dg_TomorrowSummary.Visible = false;
            // 
            // dg_TomorrowDetails
            // 
            this.dg_TomorrowDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_TomorrowDetails.Location = new System.Drawing.Point(160, 50);
            this.dg_TomorrowDetails.Name = "dg_TomorrowDetails";
            this.dg_TomorrowDetails.Size = new System.Drawing.Size(1100, 700);
            this.dg_TomorrowDetails.Visible = false;
            // 
            // webBrowserLoads
            // 
            this.webBrowserLoads.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserLoads.Location = new System.Drawing.Point(160, 50);
            this.webBrowserLoads.Name = "webBrowserLoads";
            this.webBrowserLoads.Size = new System.Drawing.Size(1100, 700);
            // 
            // dtp_ChangeLog
            // 
            this.dtp_ChangeLog.Location = new System.Drawing.Point(12, 12);
            this.dtp_ChangeLog.Name = "dtp_ChangeLog";
            this.dtp_ChangeLog.Size = new System.Drawing.Size(240, 23);
            // 
            // co_ChangeLogOrderType
            // 
            this.co_ChangeLogOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_ChangeLogOrderType.Items.AddRange(new object[] {
            "Sales Orders", "Purchase Orders"});
            this.co_ChangeLogOrderType.Location = new System.Drawing.Point(260, 12);
            this.co_ChangeLogOrderType.Name = "co_ChangeLogOrderType";
            this.co_ChangeLogOrderType.Size = new System.Drawing.Size(140, 23);
            // 
            // co_ChangeLogChangeType
            // 
            this.co_ChangeLogChangeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_ChangeLogChangeType.Items.AddRange(new object[] {
            "ALL", "Quantity", "Unit Price"});
            this.co_ChangeLogChangeType.Location = new System.Drawing.Point(406, 12);
            this.co_ChangeLogChangeType.Name = "co_ChangeLogChangeType";
            this.co_ChangeLogChangeType.Size = new System.Drawing.Size(120, 23);
            // 
            // te_ChangeLogUser
            // 
            this.te_ChangeLogUser.Location = new System.Drawing.Point(532, 12);
            this.te_ChangeLogUser.Name = "te_ChangeLogUser";
            this.te_ChangeLogUser.Size = new System.Drawing.Size(150, 23);
            // 
            // bu_ChangelogMain
            // 
            this.bu_ChangelogMain.Location = new System.Drawing.Point(688, 11);
            this.bu_ChangelogMain.Name = "bu_ChangelogMain";
            this.bu_ChangelogMain.Size = new System.Drawing.Size(90, 25);
            this.bu_ChangelogMain.Text = "Run";
            this.bu_ChangelogMain.Click += new System.EventHandler(this.bu_ChangelogMain_Click);
            // 
            // rad_ChangelogReport
            // 
            this.rad_ChangelogReport.Location = new System.Drawing.Point(12, 50);
            this.rad_ChangelogReport.Name = "rad_ChangelogReport";
            this.rad_ChangelogReport.Size = new System.Drawing.Size(140, 24);
            this.rad_ChangelogReport.Checked = true;
            this.rad_ChangelogReport.TabStop = true;
            this.rad_ChangelogReport.Text = "Report";
            this.rad_ChangelogReport.CheckedChanged += new System.EventHandler(this.rad_ChangelogReport_CheckedChanged);
            // 
            // rad_ChangeLogDataSet
            // 
            this.rad_ChangeLogDataSet.Location = new System.Drawing.Point(12, 75);
            this.rad_ChangeLogDataSet.Name = "rad_ChangeLogDataSet";
            this.rad_ChangeLogDataSet.Size = new System.Drawing.Size(140, 24);
            this.rad_ChangeLogDataSet.Text = "DataSet";
            this.rad_ChangeLogDataSet.CheckedChanged += new System.EventHandler(this.rad_ChangeLogDataSet_CheckedChanged);
            // 
            // dg_changelogfiltered
            // 
            this.dg_changelogfiltered.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_changelogfiltered.Location = new System.Drawing.Point(160, 50);
            this.dg_changelogfiltered.Name = "dg_changelogfiltered";
            this.dg_changelogfiltered.Size = new System.Drawing.Size(1100, 450);
            this.dg_changelogfiltered.Visible = false;
            // 
            // webBrowserChangelog
            // 
            this.webBrowserChangelog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserChangelog.Location = new System.Drawing.Point(160, 50);
            this.webBrowserChangelog.Name = "webBrowserChangelog";
            this.webBrowserChangelog.Size = new System.Drawing.Size(1100, 450);
            this.webBrowserChangelog.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserChangelog_DocumentCompleted);
            // 
            // ri_Changelog
            // 
            this.ri_Changelog.Location = new System.Drawing.Point(160, 510);
            this.ri_Changelog.Name = "ri_Changelog";
            this.ri_Changelog.Size = new System.Drawing.Size(1100, 240);
            // 
            // dgv_DataSetITEMS
            // 
            this.dgv_DataSetITEMS.Location = new System.Drawing.Point(12, 12);
            this.dgv_DataSetITEMS.Name = "dgv_DataSetITEMS";
            this.dgv_DataSetITEMS.Size = new System.Drawing.Size(620, 360);
            // 
            // dgv_DataSetUOM
            // 
            this.dgv_DataSetUOM.Location = new System.Drawing.Point(640, 12);
            this.dgv_DataSetUOM.Name = "dgv_DataSetUOM";
            this.dgv_DataSetUOM.Size = new System.Drawing.Size(620, 360);
            // 
            // dg_changelog
            // 
            this.dg_changelog.Location = new System.Drawing.Point(12, 380);
            this.dg_changelog.Name = "dg_changelog";
            this.dg_changelog.Size = new System.Drawing.Size(620, 370);
            this.dg_changelog.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_changelog_CellContentClick);
            // 
            // dg_DataSetSalesOrder
            // 
            this.dg_DataSetSalesOrder.Location = new System.Drawing.Point(640, 380);
            this.dg_DataSetSalesOrder.Name = "dg_DataSetSalesOrder";
            this.dg_DataSetSalesOrder.Size = new System.Drawing.Size(620, 370);
            // 
            // ri_AdminStartupLog
            // 
            this.ri_AdminStartupLog.Location = new System.Drawing.Point(12, 12);
            this.ri_AdminStartupLog.Name = "ri_AdminStartupLog";
            this.ri_AdminStartupLog.Size = new System.Drawing.Size(620, 738);
            // 
            // dgv_Creditials
            // 
            this.dgv_Creditials.Location = new System.Drawing.Point(640, 12);
            this.dgv_Creditials.Name = "dgv_Creditials";
            this.dgv_Creditials.Size = new System.Drawing.Size(620, 200);
            // 
            // dgv_CreditialEncrypt
            // 
            this.dgv_CreditialEncrypt.Location = new System.Drawing.Point(640, 220);
            this.dgv_CreditialEncrypt.Name = "dgv_CreditialEncrypt";
            this.dgv_CreditialEncrypt.Size = new System.Drawing.Size(620, 200);
            // 
            // _NAVAUTHORIZE
            // 
            this._NAVAUTHORIZE.Location = new System.Drawing.Point(640, 430);
            this._NAVAUTHORIZE.Name = "_NAVAUTHORIZE";
            this._NAVAUTHORIZE.Size = new System.Drawing.Size(620, 20);
            // 
            // MAIN_NAVAUTHO
            // 
            this.MAIN_NAVAUTHO.Location = new System.Drawing.Point(640, 430);
            this.MAIN_NAVAUTHO.Name = "MAIN_NAVAUTHO";
            this.MAIN_NAVAUTHO.Size = new System.Drawing.Size(620, 20);
            this.MAIN_NAVAUTHO.Visible = false;
            // 
            // _UOM
            // 
            this._UOM.Location = new System.Drawing.Point(640, 454);
            this._UOM.Name = "_UOM";
            this._UOM.Size = new System.Drawing.Size(620, 20);
            // 
            // MAIN_UOM
            // 
            this.MAIN_UOM.Location = new System.Drawing.Point(640, 454);
            this.MAIN_UOM.Name = "MAIN_UOM";
            this.MAIN_UOM.Size = new System.Drawing.Size(620, 20);
            this.MAIN_UOM.Visible = false;
            // 
            // _SALESH
            // 
            this._SALESH.Location = new System.Drawing.Point(640, 478);
            this._SALESH.Name = "_SALESH";
            this._SALESH.Size = new System.Drawing.Size(620, 20);
            // 
            // MAIN_SALEHEADER
            // 
            this.MAIN_SALEHEADER.Location = new System.Drawing.Point(640, 478);
            this.MAIN_SALEHEADER.Name = "MAIN_SALEHEADER";
            this.MAIN_SALEHEADER.Size = new System.Drawing.Size(620, 20);
            this.MAIN_SALEHEADER.Visible = false;
            // 
            // _SALESL
            // 
            this._SALESL.Location = new System.Drawing.Point(640, 502);
            this._SALESL.Name = "_SALESL";
            this._SALESL.Size = new System.Drawing.Size(620, 20);
            // 
            // MAIN_SALESLINE
            // 
            this.MAIN_SALESLINE.Location = new System.Drawing.Point(640, 502);
            this.MAIN_SALESLINE.Name = "MAIN_SALESLINE";
            this.MAIN_SALESLINE.Size = new System.Drawing.Size(620, 20);
            this.MAIN_SALESLINE.Visible = false;
            // 
            // _PRODH
            // 
            this._PRODH.Location = new System.Drawing.Point(640, 526);
            this._PRODH.Name = "_PRODH";
            this._PRODH.Size = new System.Drawing.Size(620, 20);
            // 
            // MAIN_PRODUCTIONHEADER
            // 
            this.MAIN_PRODUCTIONHEADER.Location = new System.Drawing.Point(640, 526);
            this.MAIN_PRODUCTIONHEADER.Name = "MAIN_PRODUCTIONHEADER";
            this.MAIN_PRODUCTIONHEADER.Size = new System.Drawing.Size(620, 20);
            this.MAIN_PRODUCTIONHEADER.Visible = false;
            // 
            // _PRODL
            // 
            this._PRODL.Location = new System.Drawing.Point(640, 550);
            this._PRODL.Name = "_PRODL";
            this._PRODL.Size = new System.Drawing.Size(620, 20);
            // 
            // MAIN_PRODUCTIONLINES
            // 
            this.MAIN_PRODUCTIONLINES.Location = new System.Drawing.Point(640, 550);
            this.MAIN_PRODUCTIONLINES.Name = "MAIN_PRODUCTIONLINES";
            this.MAIN_PRODUCTIONLINES.Size = new System.Drawing.Size(620, 20);
            this.MAIN_PRODUCTIONLINES.Visible = false;
            // 
            // _PURCH
            // 
            this._PURCH.Location = new System.Drawing.Point(640, 574);
            this._PURCH.Name = "_PURCH";
            this._PURCH.Size = new System.Drawing.Size(620, 20);
            // 
            // MAIN_PURCHASEHEADER
            // 
            this.MAIN_PURCHASEHEADER.Location = new System.Drawing.Point(640, 574);
            this.MAIN_PURCHASEHEADER.Name = "MAIN_PURCHASEHEADER";
            this.MAIN_PURCHASEHEADER.Size = new System.Drawing.Size(620, 20);
            this.MAIN_PURCHASEHEADER.Visible = false;
            // 
            // _PURCL
            // 
            this._PURCL.Location = new System.Drawing.Point(640, 598);
            this._PURCL.Name = "_PURCL";
            this._PURCL.Size = new System.Drawing.Size(620, 20);
            // 
            // MAIN_PURCHASELINE
            // 
            this.MAIN_PURCHASELINE.Location = new System.Drawing.Point(640, 598);
            this.MAIN_PURCHASELINE.Name = "MAIN_PURCHASELINE";
            this.MAIN_PURCHASELINE.Size = new System.Drawing.Size(620, 20);
            this.MAIN_PURCHASELINE.Visible = false;
            // 
            // _ITEMS
            // 
            this._ITEMS.Location = new System.Drawing.Point(640, 622);
            this._ITEMS.Name = "_ITEMS";
            this._ITEMS.Size = new System.Drawing.Size(620, 20);
            // 
            // MAIN_ITEMS
            // 
            this.MAIN_ITEMS.Location = new System.Drawing.Point(640, 622);
            this.MAIN_ITEMS.Name = "MAIN_ITEMS";
            this.MAIN_ITEMS.Size = new System.Drawing.Size(620, 20);
            this.MAIN_ITEMS.Visible = false;
            // 
            // context_Menu
            // 
            this.context_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.context_MenuHTMLEditor});
            this.context_Menu.Name = "context_Menu";
            this.context_Menu.Size = new System.Drawing.Size(140, 26);
            // 
            // context_MenuHTMLEditor
            // 
            this.context_MenuHTMLEditor.Name = "context_MenuHTMLEditor";
            this.context_MenuHTMLEditor.Size = new System.Drawing.Size(139, 22);
            this.context_MenuHTMLEditor.Text = "HTML Editor";
            this.context_MenuHTMLEditor.Click += new System.EventHandler(this.context_MenuHTMLEditor_Click);
            // 
            // context_MenuLoads
            // 
            this.context_MenuLoads.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.context_MenuLoadsHTMLEditor});
            this.context_MenuLoads.Name = "context_MenuLoads";
            this.context_MenuLoads.Size = new System.Drawing.Size(140, 26);
            // 
            // context_MenuLoadsHTMLEditor
            // 
            this.context_MenuLoadsHTMLEditor.Name = "context_MenuLoadsHTMLEditor";
            this.context_MenuLoadsHTMLEditor.Size = new System.Drawing.Size(139, 22);
            this.context_MenuLoadsHTMLEditor.Text = "HTML Editor";
            this.context_MenuLoadsHTMLEditor.Click += new System.EventHandler(this.context_MenuLoadsHTMLEditor_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 820);
            this.Controls.Add(this.ch_TEST);
            this.Controls.Add(this.lab_version);
            this.Controls.Add(this.te_AdminCode);
            this.Controls.Add(this.bu_MainTarget);
            this.Controls.Add(this.la_HEADER_BLACK);
            this.Controls.Add(this.tab_Main);
            this.Name = "Form1";
            this.Text = "NAV Reports";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tab_Main.ResumeLayout(false);
            this.tab_salesorders.ResumeLayout(false);
            this.tab_salesorders.PerformLayout();
            this.tab_salesloads.ResumeLayout(false);
            this.tab_salesloads.PerformLayout();
            this.tab_changelog.ResumeLayout(false);
            this.tab_changelog.PerformLayout();
            this.tab_datasets.ResumeLayout(false);
            this.tab_datasets.PerformLayout();
            this.tab_admin.ResumeLayout(false);
            this.tab_admin.PerformLayout();
            this.gro_Email.ResumeLayout(false);
            this.gro_Email.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_SalesData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TodaySummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TodayDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TomorrowSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TomorrowDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_changelogfiltered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataSetITEMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DataSetUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_changelog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_DataSetSalesOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Creditials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_CreditialEncrypt)).EndInit();
            this.context_Menu.ResumeLayout(false);
            this.context_MenuLoads.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

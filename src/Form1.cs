/*
 * Windows Forms window that keeps running totals for today and tomorrow, split into can, us and
 * combined figures for pallets, LBS and cases, along with a booking date string, working folder
 * paths and the form's controls. The constructor builds the controls and shows the running
 * assembly's version in a label. The read-only properties at the end supply the application name,
 * ID, assembly, icon, an update XML address and the form itself to satisfy IDailyEmail_Updatable;
 * none of them read or change the totals or paths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using RestSharp;
using System.Net.Mail;
using System.Net.NetworkInformation;
using Control = System.Windows.Forms.Control;
using MessageBox = System.Windows.Forms.MessageBox;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using Font = System.Drawing.Font;
using CheckBox = System.Windows.Forms.CheckBox;
using Clipboard = System.Windows.Forms.Clipboard;
using ContextMenu = System.Windows.Forms.ContextMenu;
using ImageFormat = System.Drawing.Imaging.ImageFormat;


namespace Daily_Email
{
    public partial class Form1 : Form, IDailyEmail_Updatable
    {
        /// <summary>
        /// Totals are decimal rather than double, so adding pallet, weight and case counts gives
        /// exact decimal sums with no binary rounding drift; each starts at zero.
        /// </summary>
        private decimal todayAllcanpallets = 0;
        private decimal todayAlluspallets = 0;
        private decimal todayAllpallets = 0;
        private decimal todayAllcanLBS = 0;
        private decimal todayAllusLBS = 0;
        private decimal todayAllLBS = 0;
        private decimal todayAllcancases = 0;
        private decimal todayAlluscases = 0;
        private decimal todayAllcases = 0;
        /// <summary>
        /// Tomorrow's totals mirror today's nine fields one for one, so any new measure needs a
        /// field in both groups.
        /// </summary>
        private decimal tomAllcanpallets = 0;
        private decimal tomAlluspallets = 0;
        private decimal tomAllpallets = 0;
        private decimal tomAllcanLBS = 0;
        private decimal tomAllusLBS = 0;
        private decimal tomAllLBS = 0;
        private decimal tomAllcancases = 0;
        private decimal tomAlluscases = 0;
        private decimal tomAllcases = 0;

        /// <summary>
        /// The second argument false turns off the user's regional overrides, so casing through
        /// this TextInfo (for example ToTitleCase) is the same on every machine.
        /// </summary>
        System.Globalization.TextInfo textInfo = new System.Globalization.CultureInfo("en-US", false).TextInfo;
        /// <summary>
        /// Set once when the form is constructed, from local time, as a dash-separated four-digit
        /// year, two-digit month and two-digit day; the value does not change if the form stays
        /// open past midnight, and the format sorts as text in date order.
        /// </summary>
        private string bookeddate = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>
        /// Built from the current user's desktop folder and ending in a backslash, so a file name
        /// can be appended directly without adding a separator.
        /// </summary>
        private string desktob2 = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\XML to Upload\\ArchivedXML\\";
        /// <summary>
        /// SpecialFolder.Personal is the user's documents folder; the trailing backslash again lets
        /// file names be joined by plain concatenation.
        /// </summary>
        private string desktob = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Daily Email\\";
        /// <summary>
        /// Fixed drive-letter path, so it resolves only on machines where that drive is mapped.
        /// </summary>
        private string serverob = @"X:\Packing Documents\QC-One\";

        private string hash = "2Receive";
        /// <summary>
        /// Starting these as empty strings rather than null means concatenation and Length checks
        /// work before anything is assigned.
        /// </summary>
        private string salesOrders = "";
        private string orderField = "";

        /// <summary>
        /// Ten separate string fields, all empty until code assigns them.
        /// </summary>
        private string stphrase1 = "";
        private string stphrase2 = "";
        private string stphrase3 = "";
        private string stphrase4 = "";
        private string stphrase5 = "";
        private string stphrase6 = "";
        private string stphrase7 = "";
        private string stphrase8 = "";
        private string stphrase9 = "";
        private string stphrase10 = "";


        private string mailBody3 = "";
        private string EmailBody3 = "";

        private string bookeddate2 = "";
        private string Ebookeddate2 = "";

        /// <summary>
        /// Designer container plus the form's controls; none is assigned here, so each stays null
        /// until InitializeComponent runs, and code that reads them must come after that call.
        /// </summary>
        private IContainer components;
        private DataGridView dg_SalesData;
        private CheckBox ch_TEST;
        private RichTextBox ri_SalesRedirects;
        private RichTextBox ri_SalesUSA;
        private RichTextBox ri_SalesFarms;
        private RichTextBox ri_SalesCorrections;
        private RichTextBox ri_SalesCancellations;
        private GroupBox gro_Sales;
        private Button bu_LoadsCalcu;
        private RadioButton ra_SalesCAN;
        private RadioButton ra_SalesRedirect;
        private RadioButton ra_SalesCorrections;
        private RadioButton ra_SalesFarms;
        private RadioButton ra_SalesUSA;
        private RadioButton ra_SalesCancellations;
        private Button bu_SalesCalcu;
        private Button bu_SalesEmail;
        private WebBrowser webBrowserSA;
        private WebBrowser webBrowserCA;
        private WebBrowser webBrowserDC;
        private WebBrowser webBrowserPH;
        private WebBrowser webBrowserAR;
        private WebBrowser webBrowserRE;
        private WebBrowser webBrowserLoads;
        private TabControl tab_Main;
        private TabPage tab_salesorders;
        private TabPage tab_salesloads;
        private Label la_SalesSeparator;
        private Label la_HEADER_BLACK;
        private DataGridView dg_changelog;
        private DataGridView dg_changelogfiltered;
        private Button bu_MainTarget;
        private TextBox te_SalesCalcu;
        private Label la_HEADER_GREY;
        private TextBox te_SalesEmail;
        private TabPage tab_changelog;
        private ComboBox co_SalesReportLayout;
        private Button bu_HomeButtonImage;
        private Label la_SalesButtonHider;
        private Label la_SalesOrderlistMaintain;
        private Label la_SalesOutstanding;
        private Label la_Percent;
        private Label la_SalesDynamic;
        private Button bu_SalesHTMLrefresh;
        private ContextMenuStrip context_Menu;
        private ToolStripMenuItem context_MenuHTMLEditor;
        private GroupBox gro_Email;
        private Button bu_GroupboxEmail;
        private Button bu_GroupboxEmailSave;
        private Button bu_GroupboxEmailAdd;
        private TextBox te_SalesEmailInput;
        private ListBox li_SalesEmail;
        private Button bu_GroupboxEmailRemove;
        private RichTextBox ri_Changelog;
        private RichTextBox ri_AdminStartupLog;
        private GroupBox gro_Admin;
        private Label MAIN_PURCHASEHEADER;
        private Label MAIN_PRODUCTIONLINES;
        private Label MAIN_PRODUCTIONHEADER;
        private Label MAIN_SALESLINE;
        private Label MAIN_SALEHEADER;
        private Label MAIN_UOM;
        private Label MAIN_NAVAUTHO;
        private Label MAIN_ITEMS;
        private Label MAIN_PURCHASELINE;
        private DataGridView dgv_Creditials;
        private DataGridView dgv_CreditialEncrypt;
        private RichTextBox ri_SalesCAN;
        private Label _ITEMS;
        private Label _PURCL;
        private Label _PURCH;
        private Label _PRODL;
        private Label _PRODH;
        private Label _SALESL;
        private Label _SALESH;
        private Label _UOM;
        private Label _NAVAUTHORIZE;
        private DataGridView dgv_DataSetITEMS;
        private TabPage tab_datasets;
        private TabPage tab_admin;
        private DataGridView dgv_DataSetUOM;
        private DateTimePicker dtp_Loads;
        private Label la_LoadDate;
        private Label la_LoadMonth;
        private Label label1;
        private DateTimePicker dtp_Sales;
        private DataGridView dg_DataSetSalesOrder;
        private DateTimePicker dtp_ChangeLog;
        private ComboBox co_ChangeLogChangeType;
        private ComboBox co_ChangeLogOrderType;
        private WebBrowser webBrowserChangelog;
        private Button button1;
        private TextBox te_ChangeLogUser;
        private RadioButton rad_ChangeLogDataSet;
        private RadioButton rad_ChangelogReport;
        private Button bu_ChangelogMain;
        private Label la_Percent2;
        private TextBox textBox4;
        private Button bu_LoadsEmail;
        private TextBox textBox2;
        private Label la_Percent3;
        private TextBox textBox5;
        private TextBox textBox3;
        private RichTextBox richTextBox6;
        private RichTextBox richTextBox5;
        private RichTextBox richTextBox4;
        private RichTextBox richTextBox3;
        private RichTextBox richTextBox2;
        private RichTextBox richTextBox1;
        private RichTextBox ri_Loads;
        private GroupBox groupBox1;
        private Label label2;
        private DataGridView dg_TomorrowDetails;
        private DataGridView dg_TomorrowSummary;
        private DataGridView dg_TodayDetails;
        private DataGridView dg_TodaySummary;
        private Label label3;
        private ComboBox comboBox1;
        private Button button3;
        private Label label4;
        private Label label5;
        private Label label6;
        private RadioButton ra_LoadsTodaySummary;
        private RadioButton ra_LoadsTomDetails;
        private RadioButton ra_LoadsReport;
        private RadioButton ra_LoadsTomSummary;
        private RadioButton ra_LoadsTodayDetails;
        private ContextMenuStrip context_MenuLoads;
        private ToolStripMenuItem context_MenuLoadsHTMLEditor;
        private Button bu_LoadsHTMLrefresh;
        private TextBox te_AdminCode;
        private Button button2;
        private Label lab_version;

        /// <summary>
        /// The order matters: lab_version is null before InitializeComponent creates it, so setting
        /// its text first would throw a NullReferenceException.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // Version.ToString gives the assembly version as dot-separated major, minor, build and
            // revision, which lets the running build be checked on screen.
            lab_version.Text = ApplicationAssembly.GetName().Version.ToString();

        }

        /// <summary>
        /// Both this and ApplicationID return the same constant text, so whatever reads them
        /// through the interface gets one label for both name and ID.
        /// </summary>
        public string ApplicationName
        {
            get { return "NAV Reports"; }
        }

        public string ApplicationID
        {
            get { return "NAV Reports"; }
        }

        /// <summary>
        /// GetExecutingAssembly returns the assembly that holds this code, which is the same one
        /// whose version the constructor displays.
        /// </summary>
        public System.Reflection.Assembly ApplicationAssembly
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly(); }
        }

        /// <summary>
        /// Hands back the form's own Icon property, so it reflects whatever icon the form has when
        /// the getter is called.
        /// </summary>
        public Icon ApplicationIcon
        {
            get { return Icon; }
        }

        /// <summary>
        /// A new Uri is built on each read; the address is a constant, so every call gives an equal
        /// value.
        /// </summary>
        public Uri UpdateXmlLocation
        {
            get { return new Uri("https://updates.example/Repo/master/update202.xml"); }
        }

        /// <summary>
        /// Returns this form instance, letting code that works through the interface reach the live
        /// window.
        /// </summary>
        public Form Context
        {
            get { return this; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using QuareNor.Co.Model;
using QuareNor.Co.BLL;
using QuareNor.Common;

namespace RalmeVex
{
    public class FormMain : Form
    {
        //不要修改此处字符串
        private const string cmstemplet = "{cmstemplet}";
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEdit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtEndCode;
        private System.Windows.Forms.TextBox txtStartStr;
        private System.Windows.Forms.TextBox txtEndStr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtStartCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnCollect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnDbToSystem;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnDbDelete;
        private System.Windows.Forms.TextBox txtDbStartStr;
        private System.Windows.Forms.TextBox txtDbEndStr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnDbModify;
        private System.Windows.Forms.Button btnDbAdd;
        private System.Windows.Forms.TextBox txtDbField;
        private System.Windows.Forms.ListBox listDbBox;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnPoPost;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFileExit;
        private System.Windows.Forms.Button btnDbSelect;
        private System.Windows.Forms.TextBox txtDbPath;
        private System.Windows.Forms.Button btnDbToCurrent;
        private System.Windows.Forms.TextBox txtDbSql;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ListBox litPoForm;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtPoSum;
        private System.Windows.Forms.TextBox txtPoResponse;
        private System.Windows.Forms.Button btnPoDelete;
        private System.Windows.Forms.Button btnPoSet;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFileDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFileInit;
        private System.Windows.Forms.Button btnPoAdd;
        private System.Windows.Forms.Timer timCollect;
        private System.Windows.Forms.Timer timPost;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnDbTo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDbOldFiter;
        private System.Windows.Forms.Timer timToDb;
        private System.Windows.Forms.TextBox txtDbNewFiter;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFileOpen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFileHelp;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnShNewGo;
        private System.Windows.Forms.Label lblShMsg;
        private System.Windows.Forms.ComboBox cbxPoField;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnShDelSelect;
        private System.Windows.Forms.TextBox txtPoForm;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cbxPoAddForm;
        private System.Windows.Forms.TextBox txtPoField;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbxReEncoding;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox chbDbCover;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFileCopy;
        private System.Windows.Forms.Button btnShPostedSelect;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRegister;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSayHelp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAbout;
        public QuareNor.Co.BLL.CollectHtml CollectHtml;
        public QuareNor.Co.BLL.CollectData cData;
        public QuareNor.Co.BLL.CollectPost cPost;
        public static QuareNor.Co.BLL.Reg register;
        private ToolStripMenuItem MenuItemFileSetings;
        public TabControl tabControl1;
        public bool isDoAuto = false;
        private bool firstInitFlag = true;
        private Timer timAuto;
        private Label label28;
        public TreeView treeView1;
        private TreeNode currNode;
        private TreeNode tmpNode;
        private int webOpenFlag = 0;
        private CoFile Cofile = null;
        private List<NameAndValue> litNameValues;
        private Button btnShClearField;
        private Button btnShModifyField;
        private ListBox litShFields;
        private TextBox txtShField;
        private Button btnShFake;
        private Label label26;
        private CoConfig config = null;
        private List<DataTable> wrodTables = null;	//伪原创替换表(Dictionary)
        private FormAutoMode autodialog = null;
        private ToolStripMenuItem MenuItemSubmitBug;
        private Button btnCmsTemplet;
        private RadioButton rbtnCustom;
        private RadioButton rbtnField;
        private RadioButton rbtnTemplet;
        private Button btnShPostedUnSelect;
        private Label label29;
        private Label label30;
        private Button btnTake;
        private Label label22;
        private TextBox txtPoUrl;
        private Label label31;
        private ComboBox cbxRsEncoding;
        private TextBox txtOvertime;
        private Label label34;
        private ToolStripMenuItem MenuItemDataDelete;
        private ComboBox cbxCoRsEncoding;
        private Label label14;
        private ToolStripMenuItem MenuItemLog;
        private Button btnPoClear;
        private Label label20;
        private Label label24;
        private CheckBox chbRemoveLink;
        private CheckBox chbRemoveHtml;
        private Button btnSaveCollect;
        private Label label4;
        private ComboBox cbxShNoPost;
        private Label label32;
        private TextBox txtPoAttribute;
        private Label label33;
        private Button cbxShLookClipboard;
        private CheckBox cbxShClipboard;
        private GroupBox groupBox4;
        private Button btnPoSave;
        private ToolStripMenuItem MenuItemWrod;
        private ToolStripMenuItem MenuItemFileCreate;
        /// <summary>
        /// SetCollectControl removes the "2f" and "3f" pairs from this value before deserializing
        /// from it.
        /// </summary>
        private string coollectfilepath = "2fC3fo2fl3fl2fe3fc2ft3f.2fd3fa2ft3f";
        private string coollectnse = "";
        private string coollectname1 = "";
        private string coollectname2 = "";
        private string coollectname3 = "";
        private string coollectname4 = "";
        /// <summary>
        /// A null dhelper doubles as the "not yet prepared" flag for SetCollectControl; the bytes
        /// and the four names below are filled together with it.
        /// </summary>
        private QuareNor.Safe.DHelper dhelper = null;
        private byte[] coollectbytes = null;

        public FormMain()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDataDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileInit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileSetings = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFileHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSayHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSubmitBug = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemWrod = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxShLookClipboard = new System.Windows.Forms.Button();
            this.cbxShClipboard = new System.Windows.Forms.CheckBox();
            this.btnSaveCollect = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.cbxCoRsEncoding = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEndCode = new System.Windows.Forms.TextBox();
            this.txtStartStr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.txtEndStr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStartCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCollect = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbRemoveHtml = new System.Windows.Forms.CheckBox();
            this.chbRemoveLink = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btnCmsTemplet = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.chbDbCover = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtDbNewFiter = new System.Windows.Forms.TextBox();
            this.btnDbTo = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDbOldFiter = new System.Windows.Forms.TextBox();
            this.btnDbToCurrent = new System.Windows.Forms.Button();
            this.txtDbSql = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnDbSelect = new System.Windows.Forms.Button();
            this.txtDbPath = new System.Windows.Forms.TextBox();
            this.btnDbToSystem = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnDbDelete = new System.Windows.Forms.Button();
            this.txtDbStartStr = new System.Windows.Forms.TextBox();
            this.txtDbEndStr = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnDbModify = new System.Windows.Forms.Button();
            this.btnDbAdd = new System.Windows.Forms.Button();
            this.txtDbField = new System.Windows.Forms.TextBox();
            this.listDbBox = new System.Windows.Forms.ListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxShNoPost = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.btnShClearField = new System.Windows.Forms.Button();
            this.btnShModifyField = new System.Windows.Forms.Button();
            this.litShFields = new System.Windows.Forms.ListBox();
            this.txtShField = new System.Windows.Forms.TextBox();
            this.btnShFake = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.lblShMsg = new System.Windows.Forms.Label();
            this.btnShPostedUnSelect = new System.Windows.Forms.Button();
            this.btnShDelSelect = new System.Windows.Forms.Button();
            this.btnShPostedSelect = new System.Windows.Forms.Button();
            this.btnShNewGo = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtPoAttribute = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.btnPoClear = new System.Windows.Forms.Button();
            this.txtOvertime = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbxRsEncoding = new System.Windows.Forms.ComboBox();
            this.btnTake = new System.Windows.Forms.Button();
            this.rbtnTemplet = new System.Windows.Forms.RadioButton();
            this.rbtnField = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.txtPoForm = new System.Windows.Forms.TextBox();
            this.rbtnCustom = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPoUrl = new System.Windows.Forms.TextBox();
            this.cbxReEncoding = new System.Windows.Forms.ComboBox();
            this.cbxPoAddForm = new System.Windows.Forms.ComboBox();
            this.txtPoField = new System.Windows.Forms.TextBox();
            this.cbxPoField = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnPoAdd = new System.Windows.Forms.Button();
            this.txtPoResponse = new System.Windows.Forms.TextBox();
            this.btnPoDelete = new System.Windows.Forms.Button();
            this.btnPoSet = new System.Windows.Forms.Button();
            this.txtPoSum = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.litPoForm = new System.Windows.Forms.ListBox();
            this.btnPoPost = new System.Windows.Forms.Button();
            this.timCollect = new System.Windows.Forms.Timer(this.components);
            this.timPost = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timToDb = new System.Windows.Forms.Timer(this.components);
            this.timAuto = new System.Windows.Forms.Timer(this.components);
            this.btnPoSave = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();

            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemEdit,
            this.MenuItemFileHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(888, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";

            this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFileOpen,
            this.MenuItemFileCreate,
            this.MenuItemFileExit});
            this.MenuItemFile.Name = "MenuItemFile";
            this.MenuItemFile.Size = new System.Drawing.Size(43, 20);
            this.MenuItemFile.Text = "文件";

            this.MenuItemFileOpen.Name = "MenuItemFileOpen";
            this.MenuItemFileOpen.Size = new System.Drawing.Size(134, 22);
            this.MenuItemFileOpen.Text = "打开模板";

            this.MenuItemFileCreate.Name = "MenuItemFileCreate";
            this.MenuItemFileCreate.Size = new System.Drawing.Size(134, 22);
            this.MenuItemFileCreate.Text = "新建模板...";
            this.MenuItemFileCreate.Click += new System.EventHandler(this.MenuItemFileCreate_Click);

            this.MenuItemFileExit.Name = "MenuItemFileExit";
            this.MenuItemFileExit.Size = new System.Drawing.Size(134, 22);
            this.MenuItemFileExit.Text = "退出";
            this.MenuItemFileExit.Click += new System.EventHandler(this.MenuItemFileExit_Click);

            this.MenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFileCopy,
            this.MenuItemFileDelete,
            this.MenuItemDataDelete,
            this.MenuItemFileInit,
            this.MenuItemFileSetings});
            this.MenuItemEdit.Name = "MenuItemEdit";
            this.MenuItemEdit.Size = new System.Drawing.Size(43, 20);
            this.MenuItemEdit.Text = "编辑";
            this.MenuItemEdit.Click += new System.EventHandler(this.MenuItemEdit_Click);

            this.MenuItemFileCopy.Name = "MenuItemFileCopy";
            this.MenuItemFileCopy.Size = new System.Drawing.Size(158, 22);
            this.MenuItemFileCopy.Text = "复制网址结构";
            this.MenuItemFileCopy.Click += new System.EventHandler(this.MenuItemFileCopy_Click);

            this.MenuItemFileDelete.Name = "MenuItemFileDelete";
            this.MenuItemFileDelete.Size = new System.Drawing.Size(158, 22);
            this.MenuItemFileDelete.Text = "删除网址";
            this.MenuItemFileDelete.Click += new System.EventHandler(this.MenuItemFileDelete_Click);

            this.MenuItemDataDelete.Name = "MenuItemDataDelete";
            this.MenuItemDataDelete.Size = new System.Drawing.Size(158, 22);
            this.MenuItemDataDelete.Text = "删除数据";
            this.MenuItemDataDelete.Click += new System.EventHandler(this.MenuItemDataDelete_Click);

            this.MenuItemFileInit.Name = "MenuItemFileInit";
            this.MenuItemFileInit.Size = new System.Drawing.Size(158, 22);
            this.MenuItemFileInit.Text = "初始化默认配置";
            this.MenuItemFileInit.Click += new System.EventHandler(this.MenuItemFileInit_Click);

            this.MenuItemFileSetings.Name = "MenuItemFileSetings";
            this.MenuItemFileSetings.Size = new System.Drawing.Size(158, 22);
            this.MenuItemFileSetings.Text = "选项设置...";
            this.MenuItemFileSetings.Click += new System.EventHandler(this.MenuItemFileSetings_Click);

            this.MenuItemFileHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSayHelp,
            this.MenuItemSubmitBug,
            this.MenuItemRegister,
            this.MenuItemLog,
            this.MenuItemWrod,
            this.MenuItemAbout});
            this.MenuItemFileHelp.Name = "MenuItemFileHelp";
            this.MenuItemFileHelp.Size = new System.Drawing.Size(43, 20);
            this.MenuItemFileHelp.Text = "帮助";

            this.MenuItemSayHelp.Name = "MenuItemSayHelp";
            this.MenuItemSayHelp.Size = new System.Drawing.Size(122, 22);
            this.MenuItemSayHelp.Text = "帮助说明";
            this.MenuItemSayHelp.Click += new System.EventHandler(this.MenuItemSayHelp_Click);

            this.MenuItemSubmitBug.Name = "MenuItemSubmitBug";
            this.MenuItemSubmitBug.Size = new System.Drawing.Size(122, 22);
            this.MenuItemSubmitBug.Text = "提交BUG";
            this.MenuItemSubmitBug.Click += new System.EventHandler(this.MenuItemSubmitBug_Click);

            this.MenuItemRegister.Name = "MenuItemRegister";
            this.MenuItemRegister.Size = new System.Drawing.Size(122, 22);
            this.MenuItemRegister.Text = "软件注册";
            this.MenuItemRegister.Click += new System.EventHandler(this.MenuItemRegister_Click);

            this.MenuItemLog.Name = "MenuItemLog";
            this.MenuItemLog.Size = new System.Drawing.Size(122, 22);
            this.MenuItemLog.Text = "查看日志";
            this.MenuItemLog.Click += new System.EventHandler(this.MenuItemLog_Click);

            this.MenuItemWrod.Name = "MenuItemWrod";
            this.MenuItemWrod.Size = new System.Drawing.Size(122, 22);
            this.MenuItemWrod.Text = "同义词库";
            this.MenuItemWrod.Click += new System.EventHandler(this.MenuItemWrod_Click);

            this.MenuItemAbout.Name = "MenuItemAbout";
            this.MenuItemAbout.Size = new System.Drawing.Size(122, 22);
            this.MenuItemAbout.Text = "关于";
            this.MenuItemAbout.Click += new System.EventHandler(this.MenuItemAbout_Click);

            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(888, 621);
            this.splitContainer1.SplitterDistance = 193;
            this.splitContainer1.TabIndex = 3;

            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(2, 2);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(189, 617);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);

            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer2.Panel1.Controls.Add(this.webBrowser1);
            this.splitContainer2.Panel1.Controls.Add(this.richTextBox1);
            this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainer2.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainer2.Size = new System.Drawing.Size(691, 621);
            this.splitContainer2.SplitterDistance = 310;
            this.splitContainer2.TabIndex = 0;

            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(240, 18);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(112, 91);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.Click += new System.EventHandler(this.dataGridView1_Click);

            this.webBrowser1.Location = new System.Drawing.Point(112, 14);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(112, 96);
            this.webBrowser1.TabIndex = 3;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);

            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.Location = new System.Drawing.Point(6, 14);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(100, 96);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";

            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(687, 303);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);

            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(679, 278);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "  网站采集  ";
            this.tabPage1.UseVisualStyleBackColor = true;

            this.groupBox1.Controls.Add(this.cbxShLookClipboard);
            this.groupBox1.Controls.Add(this.cbxShClipboard);
            this.groupBox1.Controls.Add(this.btnSaveCollect);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.cbxCoRsEncoding);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtEndCode);
            this.groupBox1.Controls.Add(this.txtStartStr);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtUrl);
            this.groupBox1.Controls.Add(this.txtEndStr);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtStartCode);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btnCollect);
            this.groupBox1.Location = new System.Drawing.Point(2, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 266);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;

            this.cbxShLookClipboard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxShLookClipboard.Location = new System.Drawing.Point(413, 233);
            this.cbxShLookClipboard.Name = "cbxShLookClipboard";
            this.cbxShLookClipboard.Size = new System.Drawing.Size(89, 25);
            this.cbxShLookClipboard.TabIndex = 64;
            this.cbxShLookClipboard.Text = "查看剪切板";
            this.cbxShLookClipboard.UseVisualStyleBackColor = true;
            this.cbxShLookClipboard.Click += new System.EventHandler(this.cbxShLookClipboard_Click);

            this.cbxShClipboard.AutoSize = true;
            this.cbxShClipboard.Location = new System.Drawing.Point(553, 24);
            this.cbxShClipboard.Name = "cbxShClipboard";
            this.cbxShClipboard.Size = new System.Drawing.Size(108, 16);
            this.cbxShClipboard.TabIndex = 63;
            this.cbxShClipboard.Text = "从剪切板中采集";
            this.cbxShClipboard.UseVisualStyleBackColor = true;
            this.cbxShClipboard.CheckedChanged += new System.EventHandler(this.cbxShClipboard_CheckedChanged);

            this.btnSaveCollect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveCollect.Location = new System.Drawing.Point(511, 233);
            this.btnSaveCollect.Name = "btnSaveCollect";
            this.btnSaveCollect.Size = new System.Drawing.Size(51, 25);
            this.btnSaveCollect.TabIndex = 62;
            this.btnSaveCollect.Text = "保存";
            this.btnSaveCollect.UseVisualStyleBackColor = true;
            this.btnSaveCollect.Click += new System.EventHandler(this.btnSaveCollect_Click);

            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(46, 210);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(485, 12);
            this.label20.TabIndex = 61;
            this.label20.Text = "含有关键字的正则只能提取链接<>标记中的内容，如需匹配含有标记内容请不要使用正则。";

            this.cbxCoRsEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCoRsEncoding.FormattingEnabled = true;
            this.cbxCoRsEncoding.Location = new System.Drawing.Point(315, 235);
            this.cbxCoRsEncoding.Name = "cbxCoRsEncoding";
            this.cbxCoRsEncoding.Size = new System.Drawing.Size(87, 20);
            this.cbxCoRsEncoding.TabIndex = 60;

            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(248, 240);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 22;
            this.label14.Text = "响应编码：";

            this.txtName.AcceptsReturn = true;
            this.txtName.Location = new System.Drawing.Point(423, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(120, 21);
            this.txtName.TabIndex = 19;

            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Red;
            this.label29.Location = new System.Drawing.Point(6, 193);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(593, 12);
            this.label29.TabIndex = 21;
            this.label29.Text = "(提示：开始字符串正则关键字最多三个且必须放在<>标记中，{key1}{key2}{key3}如“<p class=\"{key1}\">”)";

            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(356, 23);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 21;
            this.label27.Text = "网址名称：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(162, 241);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "到";

            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(2, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(509, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "(提示：*代表网址通配符，如无*表示单页采集，例如->http://www.softvendor.example/file(*).htm。";

            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(79, 241);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "从";

            this.txtEndCode.Location = new System.Drawing.Point(183, 235);
            this.txtEndCode.Name = "txtEndCode";
            this.txtEndCode.Size = new System.Drawing.Size(62, 21);
            this.txtEndCode.TabIndex = 16;

            this.txtStartStr.Location = new System.Drawing.Point(10, 96);
            this.txtStartStr.Multiline = true;
            this.txtStartStr.Name = "txtStartStr";
            this.txtStartStr.Size = new System.Drawing.Size(300, 89);
            this.txtStartStr.TabIndex = 14;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "采集网址：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.txtUrl.AcceptsReturn = true;
            this.txtUrl.Location = new System.Drawing.Point(74, 19);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(270, 21);
            this.txtUrl.TabIndex = 17;

            this.txtEndStr.Location = new System.Drawing.Point(343, 96);
            this.txtEndStr.Multiline = true;
            this.txtEndStr.Name = "txtEndStr";
            this.txtEndStr.Size = new System.Drawing.Size(317, 89);
            this.txtEndStr.TabIndex = 15;

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "开始字符串(采集中网页)：";

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(341, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "结束字符串(采集中网页)：";

            this.txtStartCode.AcceptsReturn = true;
            this.txtStartCode.Location = new System.Drawing.Point(99, 235);
            this.txtStartCode.Name = "txtStartCode";
            this.txtStartCode.Size = new System.Drawing.Size(59, 21);
            this.txtStartCode.TabIndex = 11;

            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 241);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "网址通配符：";

            this.btnCollect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCollect.Location = new System.Drawing.Point(571, 233);
            this.btnCollect.Name = "btnCollect";
            this.btnCollect.Size = new System.Drawing.Size(89, 25);
            this.btnCollect.TabIndex = 9;
            this.btnCollect.Text = "保存并采集";
            this.btnCollect.UseVisualStyleBackColor = true;
            this.btnCollect.Click += new System.EventHandler(this.btnCollect_Click);

            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(679, 278);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "  数据入库";
            this.tabPage2.UseVisualStyleBackColor = true;

            this.groupBox2.Controls.Add(this.chbRemoveHtml);
            this.groupBox2.Controls.Add(this.chbRemoveLink);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.btnCmsTemplet);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.chbDbCover);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.txtDbNewFiter);
            this.groupBox2.Controls.Add(this.btnDbTo);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtDbOldFiter);
            this.groupBox2.Controls.Add(this.btnDbToCurrent);
            this.groupBox2.Controls.Add(this.txtDbSql);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.btnDbSelect);
            this.groupBox2.Controls.Add(this.txtDbPath);
            this.groupBox2.Controls.Add(this.btnDbToSystem);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.btnDbDelete);
            this.groupBox2.Controls.Add(this.txtDbStartStr);
            this.groupBox2.Controls.Add(this.txtDbEndStr);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.btnDbModify);
            this.groupBox2.Controls.Add(this.btnDbAdd);
            this.groupBox2.Controls.Add(this.txtDbField);
            this.groupBox2.Controls.Add(this.listDbBox);
            this.groupBox2.Location = new System.Drawing.Point(1, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(673, 269);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;

            this.chbRemoveHtml.AutoSize = true;
            this.chbRemoveHtml.Location = new System.Drawing.Point(509, 175);
            this.chbRemoveHtml.Name = "chbRemoveHtml";
            this.chbRemoveHtml.Size = new System.Drawing.Size(72, 16);
            this.chbRemoveHtml.TabIndex = 64;
            this.chbRemoveHtml.Text = "去除HTML";
            this.chbRemoveHtml.UseVisualStyleBackColor = true;
            this.chbRemoveHtml.Click += new System.EventHandler(this.chbRemoveHtml_Click);

            this.chbRemoveLink.AutoSize = true;
            this.chbRemoveLink.Location = new System.Drawing.Point(590, 175);
            this.chbRemoveLink.Name = "chbRemoveLink";
            this.chbRemoveLink.Size = new System.Drawing.Size(72, 16);
            this.chbRemoveLink.TabIndex = 63;
            this.chbRemoveLink.Text = "去除链接";
            this.chbRemoveLink.UseVisualStyleBackColor = true;
            this.chbRemoveLink.Click += new System.EventHandler(this.chbRemoveLink_Click);

            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(48, 156);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(485, 12);
            this.label24.TabIndex = 62;
            this.label24.Text = "含有关键字的正则只能提取链接<>标记中的内容，如需匹配含有标记内容请不要使用正则。";

            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(6, 140);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(593, 12);
            this.label30.TabIndex = 39;
            this.label30.Text = "(提示：开始字符串正则关键字最多三个且必须放在<>标记中，{key1}{key2}{key3}如“<p class=\"{key1}\">”)";

            this.btnCmsTemplet.Location = new System.Drawing.Point(363, 212);
            this.btnCmsTemplet.Name = "btnCmsTemplet";
            this.btnCmsTemplet.Size = new System.Drawing.Size(92, 23);
            this.btnCmsTemplet.TabIndex = 38;
            this.btnCmsTemplet.Text = "制作Cms模板";
            this.btnCmsTemplet.UseVisualStyleBackColor = true;
            this.btnCmsTemplet.Click += new System.EventHandler(this.btnCmsTemplet_Click);

            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(58, 196);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(335, 12);
            this.label28.TabIndex = 37;
            this.label28.Text = "(提示：左右对应旧新字符串，替换中有“,”表示多个替换。)";

            this.chbDbCover.AutoSize = true;
            this.chbDbCover.Location = new System.Drawing.Point(461, 216);
            this.chbDbCover.Name = "chbDbCover";
            this.chbDbCover.Size = new System.Drawing.Size(96, 16);
            this.chbDbCover.TabIndex = 36;
            this.chbDbCover.Text = "覆盖重复字段";
            this.chbDbCover.UseVisualStyleBackColor = true;

            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(148, 175);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 35;
            this.label23.Text = "->";

            this.txtDbNewFiter.AcceptsReturn = true;
            this.txtDbNewFiter.Location = new System.Drawing.Point(355, 171);
            this.txtDbNewFiter.Name = "txtDbNewFiter";
            this.txtDbNewFiter.Size = new System.Drawing.Size(144, 21);
            this.txtDbNewFiter.TabIndex = 34;

            this.btnDbTo.Location = new System.Drawing.Point(179, 211);
            this.btnDbTo.Name = "btnDbTo";
            this.btnDbTo.Size = new System.Drawing.Size(65, 23);
            this.btnDbTo.TabIndex = 33;
            this.btnDbTo.Text = "保存字段";
            this.btnDbTo.UseVisualStyleBackColor = true;
            this.btnDbTo.Click += new System.EventHandler(this.btnDbTo_Click);

            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(322, 176);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 32;
            this.label13.Text = "替换";

            this.txtDbOldFiter.AcceptsReturn = true;
            this.txtDbOldFiter.Location = new System.Drawing.Point(170, 170);
            this.txtDbOldFiter.Name = "txtDbOldFiter";
            this.txtDbOldFiter.Size = new System.Drawing.Size(148, 21);
            this.txtDbOldFiter.TabIndex = 31;

            this.btnDbToCurrent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDbToCurrent.Location = new System.Drawing.Point(562, 239);
            this.btnDbToCurrent.Name = "btnDbToCurrent";
            this.btnDbToCurrent.Size = new System.Drawing.Size(96, 24);
            this.btnDbToCurrent.TabIndex = 29;
            this.btnDbToCurrent.Text = "入本地数据库";
            this.btnDbToCurrent.UseVisualStyleBackColor = true;
            this.btnDbToCurrent.Click += new System.EventHandler(this.btnDbToCurrent_Click);

            this.txtDbSql.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.txtDbSql.Location = new System.Drawing.Point(208, 240);
            this.txtDbSql.Name = "txtDbSql";
            this.txtDbSql.Size = new System.Drawing.Size(348, 21);
            this.txtDbSql.TabIndex = 28;
            this.txtDbSql.Text = "insert into tablename(a,b,c) values({a},{b},{c})";
            this.txtDbSql.TextChanged += new System.EventHandler(this.txtDbSql_TextChanged);

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(178, 245);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 12);
            this.label16.TabIndex = 27;
            this.label16.Text = "SQL：";

            this.btnDbSelect.Location = new System.Drawing.Point(131, 238);
            this.btnDbSelect.Name = "btnDbSelect";
            this.btnDbSelect.Size = new System.Drawing.Size(44, 23);
            this.btnDbSelect.TabIndex = 26;
            this.btnDbSelect.Text = "选择";
            this.btnDbSelect.UseVisualStyleBackColor = true;
            this.btnDbSelect.Click += new System.EventHandler(this.btnDbSelect_Click);

            this.txtDbPath.Location = new System.Drawing.Point(9, 240);
            this.txtDbPath.Name = "txtDbPath";
            this.txtDbPath.Size = new System.Drawing.Size(117, 21);
            this.txtDbPath.TabIndex = 25;

            this.btnDbToSystem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDbToSystem.Location = new System.Drawing.Point(562, 211);
            this.btnDbToSystem.Name = "btnDbToSystem";
            this.btnDbToSystem.Size = new System.Drawing.Size(95, 24);
            this.btnDbToSystem.TabIndex = 24;
            this.btnDbToSystem.Text = "入系统数据库";
            this.btnDbToSystem.UseVisualStyleBackColor = true;
            this.btnDbToSystem.Click += new System.EventHandler(this.btnDbToSystem_Click);

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(544, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "字段列表：";

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 174);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "字段名：";

            this.btnDbDelete.Location = new System.Drawing.Point(111, 212);
            this.btnDbDelete.Name = "btnDbDelete";
            this.btnDbDelete.Size = new System.Drawing.Size(48, 22);
            this.btnDbDelete.TabIndex = 20;
            this.btnDbDelete.Text = "删除";
            this.btnDbDelete.UseVisualStyleBackColor = true;
            this.btnDbDelete.Click += new System.EventHandler(this.btnDbDelete_Click);

            this.txtDbStartStr.Location = new System.Drawing.Point(9, 35);
            this.txtDbStartStr.Multiline = true;
            this.txtDbStartStr.Name = "txtDbStartStr";
            this.txtDbStartStr.Size = new System.Drawing.Size(250, 100);
            this.txtDbStartStr.TabIndex = 18;

            this.txtDbEndStr.Location = new System.Drawing.Point(278, 35);
            this.txtDbEndStr.Multiline = true;
            this.txtDbEndStr.Name = "txtDbEndStr";
            this.txtDbEndStr.Size = new System.Drawing.Size(248, 99);
            this.txtDbEndStr.TabIndex = 19;

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(149, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "开始字符串(采集后网页)：";

            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(277, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(149, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "结束字符串(采集后网页)：";

            this.btnDbModify.Location = new System.Drawing.Point(59, 212);
            this.btnDbModify.Name = "btnDbModify";
            this.btnDbModify.Size = new System.Drawing.Size(48, 22);
            this.btnDbModify.TabIndex = 3;
            this.btnDbModify.Text = "修改";
            this.btnDbModify.UseVisualStyleBackColor = true;
            this.btnDbModify.Click += new System.EventHandler(this.btnDbModify_Click);

            this.btnDbAdd.Location = new System.Drawing.Point(8, 212);
            this.btnDbAdd.Name = "btnDbAdd";
            this.btnDbAdd.Size = new System.Drawing.Size(48, 22);
            this.btnDbAdd.TabIndex = 2;
            this.btnDbAdd.Text = "添加";
            this.btnDbAdd.UseVisualStyleBackColor = true;
            this.btnDbAdd.Click += new System.EventHandler(this.btnDbAdd_Click);

            this.txtDbField.Location = new System.Drawing.Point(60, 170);
            this.txtDbField.Name = "txtDbField";
            this.txtDbField.Size = new System.Drawing.Size(84, 21);
            this.txtDbField.TabIndex = 1;

            this.listDbBox.FormattingEnabled = true;
            this.listDbBox.ItemHeight = 12;
            this.listDbBox.Location = new System.Drawing.Point(544, 36);
            this.listDbBox.Name = "listDbBox";
            this.listDbBox.Size = new System.Drawing.Size(113, 100);
            this.listDbBox.TabIndex = 0;
            this.listDbBox.SelectedIndexChanged += new System.EventHandler(this.listDbBox_SelectedIndexChanged);

            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(679, 278);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "  数据操作  ";
            this.tabPage3.UseVisualStyleBackColor = true;

            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.cbxShNoPost);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.btnShClearField);
            this.groupBox4.Controls.Add(this.btnShModifyField);
            this.groupBox4.Controls.Add(this.litShFields);
            this.groupBox4.Controls.Add(this.txtShField);
            this.groupBox4.Controls.Add(this.btnShFake);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.lblShMsg);
            this.groupBox4.Controls.Add(this.btnShPostedUnSelect);
            this.groupBox4.Controls.Add(this.btnShDelSelect);
            this.groupBox4.Controls.Add(this.btnShPostedSelect);
            this.groupBox4.Controls.Add(this.btnShNewGo);
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(670, 269);
            this.groupBox4.TabIndex = 39;
            this.groupBox4.TabStop = false;

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 44;
            this.label4.Text = "选择：";

            this.cbxShNoPost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxShNoPost.FormattingEnabled = true;
            this.cbxShNoPost.Location = new System.Drawing.Point(49, 17);
            this.cbxShNoPost.Name = "cbxShNoPost";
            this.cbxShNoPost.Size = new System.Drawing.Size(79, 20);
            this.cbxShNoPost.TabIndex = 43;

            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Location = new System.Drawing.Point(3, 241);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(245, 12);
            this.label32.TabIndex = 42;
            this.label32.Text = "(提示：单击左边列表框可以逐个修改记录。)";

            this.btnShClearField.Location = new System.Drawing.Point(460, 234);
            this.btnShClearField.Name = "btnShClearField";
            this.btnShClearField.Size = new System.Drawing.Size(95, 28);
            this.btnShClearField.TabIndex = 41;
            this.btnShClearField.Tag = "Common.";
            this.btnShClearField.Text = "清空";
            this.btnShClearField.UseVisualStyleBackColor = true;
            this.btnShClearField.Click += new System.EventHandler(this.btnShClearField_Click);

            this.btnShModifyField.Location = new System.Drawing.Point(562, 234);
            this.btnShModifyField.Name = "btnShModifyField";
            this.btnShModifyField.Size = new System.Drawing.Size(95, 28);
            this.btnShModifyField.TabIndex = 40;
            this.btnShModifyField.Tag = "Common.";
            this.btnShModifyField.Text = "修改";
            this.btnShModifyField.UseVisualStyleBackColor = true;
            this.btnShModifyField.Click += new System.EventHandler(this.btnShModifyField_Click);

            this.litShFields.FormattingEnabled = true;
            this.litShFields.ItemHeight = 12;
            this.litShFields.Location = new System.Drawing.Point(9, 89);
            this.litShFields.Name = "litShFields";
            this.litShFields.Size = new System.Drawing.Size(174, 136);
            this.litShFields.TabIndex = 25;
            this.litShFields.SelectedIndexChanged += new System.EventHandler(this.litShFields_SelectedIndexChanged);

            this.txtShField.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.txtShField.Location = new System.Drawing.Point(201, 88);
            this.txtShField.Multiline = true;
            this.txtShField.Name = "txtShField";
            this.txtShField.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtShField.Size = new System.Drawing.Size(456, 136);
            this.txtShField.TabIndex = 35;

            this.btnShFake.Location = new System.Drawing.Point(562, 13);
            this.btnShFake.Name = "btnShFake";
            this.btnShFake.Size = new System.Drawing.Size(95, 28);
            this.btnShFake.TabIndex = 39;
            this.btnShFake.Tag = "Common.";
            this.btnShFake.Text = "伪原创";
            this.btnShFake.UseVisualStyleBackColor = true;
            this.btnShFake.Click += new System.EventHandler(this.btnShFake_Click);

            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Red;
            this.label26.Location = new System.Drawing.Point(4, 46);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(611, 12);
            this.label26.TabIndex = 38;
            this.label26.Text = "(提示：单击左边栏拖动可以选择多项，按住Ctrl键可继续选择需要的选项，Cms模板制作可以实现一般的伪原创。)";

            this.lblShMsg.AutoSize = true;
            this.lblShMsg.Location = new System.Drawing.Point(7, 64);
            this.lblShMsg.Name = "lblShMsg";
            this.lblShMsg.Size = new System.Drawing.Size(35, 12);
            this.lblShMsg.TabIndex = 4;
            this.lblShMsg.Text = "empty";

            this.btnShPostedUnSelect.Location = new System.Drawing.Point(355, 12);
            this.btnShPostedUnSelect.Name = "btnShPostedUnSelect";
            this.btnShPostedUnSelect.Size = new System.Drawing.Size(100, 29);
            this.btnShPostedUnSelect.TabIndex = 9;
            this.btnShPostedUnSelect.Tag = "Common.";
            this.btnShPostedUnSelect.Text = "设置数据未提交";
            this.btnShPostedUnSelect.UseVisualStyleBackColor = true;
            this.btnShPostedUnSelect.Click += new System.EventHandler(this.btnShPostedUnSelect_Click);

            this.btnShDelSelect.Location = new System.Drawing.Point(461, 13);
            this.btnShDelSelect.Name = "btnShDelSelect";
            this.btnShDelSelect.Size = new System.Drawing.Size(95, 28);
            this.btnShDelSelect.TabIndex = 6;
            this.btnShDelSelect.Tag = "Common.";
            this.btnShDelSelect.Text = "删除选中数据";
            this.btnShDelSelect.UseVisualStyleBackColor = true;
            this.btnShDelSelect.Click += new System.EventHandler(this.btnShDelSelect_Click);

            this.btnShPostedSelect.Location = new System.Drawing.Point(249, 12);
            this.btnShPostedSelect.Name = "btnShPostedSelect";
            this.btnShPostedSelect.Size = new System.Drawing.Size(100, 29);
            this.btnShPostedSelect.TabIndex = 8;
            this.btnShPostedSelect.Tag = "Common.";
            this.btnShPostedSelect.Text = "设置数据已提交";
            this.btnShPostedSelect.UseVisualStyleBackColor = true;
            this.btnShPostedSelect.Click += new System.EventHandler(this.btnShPostedSelect_Click);

            this.btnShNewGo.Location = new System.Drawing.Point(143, 12);
            this.btnShNewGo.Name = "btnShNewGo";
            this.btnShNewGo.Size = new System.Drawing.Size(100, 29);
            this.btnShNewGo.TabIndex = 3;
            this.btnShNewGo.Tag = "Common.";
            this.btnShNewGo.Text = "查看重排数据";
            this.btnShNewGo.UseVisualStyleBackColor = true;
            this.btnShNewGo.Click += new System.EventHandler(this.btnShNewGo_Click);

            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(679, 278);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "  上载数据  ";
            this.tabPage4.UseVisualStyleBackColor = true;

            this.groupBox3.Controls.Add(this.btnPoSave);
            this.groupBox3.Controls.Add(this.txtPoAttribute);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Controls.Add(this.btnPoClear);
            this.groupBox3.Controls.Add(this.txtOvertime);
            this.groupBox3.Controls.Add(this.label34);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.cbxRsEncoding);
            this.groupBox3.Controls.Add(this.btnTake);
            this.groupBox3.Controls.Add(this.rbtnTemplet);
            this.groupBox3.Controls.Add(this.rbtnField);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.txtPoForm);
            this.groupBox3.Controls.Add(this.rbtnCustom);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.txtPoUrl);
            this.groupBox3.Controls.Add(this.cbxReEncoding);
            this.groupBox3.Controls.Add(this.cbxPoAddForm);
            this.groupBox3.Controls.Add(this.txtPoField);
            this.groupBox3.Controls.Add(this.cbxPoField);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.btnPoAdd);
            this.groupBox3.Controls.Add(this.txtPoResponse);
            this.groupBox3.Controls.Add(this.btnPoDelete);
            this.groupBox3.Controls.Add(this.btnPoSet);
            this.groupBox3.Controls.Add(this.txtPoSum);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.litPoForm);
            this.groupBox3.Controls.Add(this.btnPoPost);
            this.groupBox3.Location = new System.Drawing.Point(6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(667, 269);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;

            this.txtPoAttribute.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.txtPoAttribute.ForeColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtPoAttribute.Location = new System.Drawing.Point(284, 186);
            this.txtPoAttribute.Multiline = true;
            this.txtPoAttribute.Name = "txtPoAttribute";
            this.txtPoAttribute.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPoAttribute.Size = new System.Drawing.Size(188, 74);
            this.txtPoAttribute.TabIndex = 67;
            this.txtPoAttribute.Click += new System.EventHandler(this.txtPoAttribute_Click);
            this.txtPoAttribute.Leave += new System.EventHandler(this.txtPoAttribute_Leave);

            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(481, 55);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(101, 12);
            this.label33.TabIndex = 66;
            this.label33.Text = "响应中文本内容：";

            this.btnPoClear.Location = new System.Drawing.Point(429, 144);
            this.btnPoClear.Name = "btnPoClear";
            this.btnPoClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPoClear.Size = new System.Drawing.Size(43, 25);
            this.btnPoClear.TabIndex = 65;
            this.btnPoClear.Text = "清空";
            this.btnPoClear.UseVisualStyleBackColor = true;
            this.btnPoClear.Click += new System.EventHandler(this.btnPoClear_Click);

            this.txtOvertime.Location = new System.Drawing.Point(565, 126);
            this.txtOvertime.Name = "txtOvertime";
            this.txtOvertime.Size = new System.Drawing.Size(91, 21);
            this.txtOvertime.TabIndex = 64;
            this.txtOvertime.Text = "5000";

            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(482, 131);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 12);
            this.label34.TabIndex = 63;
            this.label34.Text = "超时(毫秒)：";

            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(482, 212);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 60;
            this.label31.Text = "响应编码：";

            this.cbxRsEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRsEncoding.FormattingEnabled = true;
            this.cbxRsEncoding.Location = new System.Drawing.Point(564, 207);
            this.cbxRsEncoding.Name = "cbxRsEncoding";
            this.cbxRsEncoding.Size = new System.Drawing.Size(91, 20);
            this.cbxRsEncoding.TabIndex = 59;

            this.btnTake.Location = new System.Drawing.Point(565, 21);
            this.btnTake.Name = "btnTake";
            this.btnTake.Size = new System.Drawing.Size(90, 25);
            this.btnTake.TabIndex = 56;
            this.btnTake.Text = "获取元素值";
            this.btnTake.UseVisualStyleBackColor = true;
            this.btnTake.Click += new System.EventHandler(this.btnTake_Click);

            this.rbtnTemplet.AutoSize = true;
            this.rbtnTemplet.Location = new System.Drawing.Point(420, 98);
            this.rbtnTemplet.Name = "rbtnTemplet";
            this.rbtnTemplet.Size = new System.Drawing.Size(47, 16);
            this.rbtnTemplet.TabIndex = 55;
            this.rbtnTemplet.TabStop = true;
            this.rbtnTemplet.Text = "模板";
            this.rbtnTemplet.UseVisualStyleBackColor = true;
            this.rbtnTemplet.Click += new System.EventHandler(this.rbtnTemplet_Click);

            this.rbtnField.AutoSize = true;
            this.rbtnField.Location = new System.Drawing.Point(356, 98);
            this.rbtnField.Name = "rbtnField";
            this.rbtnField.Size = new System.Drawing.Size(47, 16);
            this.rbtnField.TabIndex = 54;
            this.rbtnField.TabStop = true;
            this.rbtnField.Text = "字段";
            this.rbtnField.UseVisualStyleBackColor = true;
            this.rbtnField.Click += new System.EventHandler(this.rbtnField_Click);

            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 26);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 49;
            this.label25.Text = "表单网址：";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.txtPoForm.AcceptsReturn = true;
            this.txtPoForm.Location = new System.Drawing.Point(73, 22);
            this.txtPoForm.Name = "txtPoForm";
            this.txtPoForm.Size = new System.Drawing.Size(206, 21);
            this.txtPoForm.TabIndex = 50;

            this.rbtnCustom.AutoSize = true;
            this.rbtnCustom.Location = new System.Drawing.Point(285, 98);
            this.rbtnCustom.Name = "rbtnCustom";
            this.rbtnCustom.Size = new System.Drawing.Size(59, 16);
            this.rbtnCustom.TabIndex = 53;
            this.rbtnCustom.TabStop = true;
            this.rbtnCustom.Text = "自定义";
            this.rbtnCustom.UseVisualStyleBackColor = true;
            this.rbtnCustom.Click += new System.EventHandler(this.rbtnCustom_Click);

            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(286, 27);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 58;
            this.label22.Text = "提交网址：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(482, 186);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 52;
            this.label15.Text = "请求编码：";

            this.txtPoUrl.Location = new System.Drawing.Point(352, 23);
            this.txtPoUrl.Name = "txtPoUrl";
            this.txtPoUrl.Size = new System.Drawing.Size(204, 21);
            this.txtPoUrl.TabIndex = 54;

            this.cbxReEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxReEncoding.FormattingEnabled = true;
            this.cbxReEncoding.Location = new System.Drawing.Point(565, 180);
            this.cbxReEncoding.Name = "cbxReEncoding";
            this.cbxReEncoding.Size = new System.Drawing.Size(91, 20);
            this.cbxReEncoding.TabIndex = 51;

            this.cbxPoAddForm.FormattingEnabled = true;
            this.cbxPoAddForm.Location = new System.Drawing.Point(285, 76);
            this.cbxPoAddForm.Name = "cbxPoAddForm";
            this.cbxPoAddForm.Size = new System.Drawing.Size(185, 20);
            this.cbxPoAddForm.TabIndex = 45;
            this.cbxPoAddForm.SelectedIndexChanged += new System.EventHandler(this.cbxPoAddForm_SelectedIndexChanged);

            this.txtPoField.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.txtPoField.Location = new System.Drawing.Point(284, 121);
            this.txtPoField.Name = "txtPoField";
            this.txtPoField.Size = new System.Drawing.Size(187, 21);
            this.txtPoField.TabIndex = 44;

            this.cbxPoField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPoField.FormattingEnabled = true;
            this.cbxPoField.Location = new System.Drawing.Point(285, 116);
            this.cbxPoField.Name = "cbxPoField";
            this.cbxPoField.Size = new System.Drawing.Size(186, 20);
            this.cbxPoField.TabIndex = 42;

            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(285, 59);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 12);
            this.label21.TabIndex = 40;
            this.label21.Text = "表单元素名：";

            this.btnPoAdd.Location = new System.Drawing.Point(284, 144);
            this.btnPoAdd.Name = "btnPoAdd";
            this.btnPoAdd.Size = new System.Drawing.Size(43, 25);
            this.btnPoAdd.TabIndex = 35;
            this.btnPoAdd.Text = "添加";
            this.btnPoAdd.UseVisualStyleBackColor = true;
            this.btnPoAdd.Click += new System.EventHandler(this.btnPoAdd_Click);

            this.txtPoResponse.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.txtPoResponse.Location = new System.Drawing.Point(483, 75);
            this.txtPoResponse.Multiline = true;
            this.txtPoResponse.Name = "txtPoResponse";
            this.txtPoResponse.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPoResponse.Size = new System.Drawing.Size(177, 48);
            this.txtPoResponse.TabIndex = 34;

            this.btnPoDelete.Location = new System.Drawing.Point(380, 144);
            this.btnPoDelete.Name = "btnPoDelete";
            this.btnPoDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPoDelete.Size = new System.Drawing.Size(43, 25);
            this.btnPoDelete.TabIndex = 32;
            this.btnPoDelete.Text = "删除";
            this.btnPoDelete.UseVisualStyleBackColor = true;
            this.btnPoDelete.Click += new System.EventHandler(this.btnPoDelete_Click);

            this.btnPoSet.Location = new System.Drawing.Point(332, 144);
            this.btnPoSet.Name = "btnPoSet";
            this.btnPoSet.Size = new System.Drawing.Size(43, 25);
            this.btnPoSet.TabIndex = 31;
            this.btnPoSet.Text = "设置";
            this.btnPoSet.UseVisualStyleBackColor = true;
            this.btnPoSet.Click += new System.EventHandler(this.btnPoSet_Click);

            this.txtPoSum.Location = new System.Drawing.Point(565, 152);
            this.txtPoSum.Name = "txtPoSum";
            this.txtPoSum.Size = new System.Drawing.Size(91, 21);
            this.txtPoSum.TabIndex = 29;

            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(481, 158);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 28;
            this.label19.Text = "上载数(条)：";

            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(282, 172);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(101, 12);
            this.label18.TabIndex = 27;
            this.label18.Text = "附加表单元素值：";

            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 58);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(125, 12);
            this.label17.TabIndex = 26;
            this.label17.Text = "上载表单元素值列表：";

            this.litPoForm.FormattingEnabled = true;
            this.litPoForm.ItemHeight = 12;
            this.litPoForm.Location = new System.Drawing.Point(7, 76);
            this.litPoForm.Name = "litPoForm";
            this.litPoForm.Size = new System.Drawing.Size(271, 184);
            this.litPoForm.TabIndex = 24;
            this.litPoForm.SelectedIndexChanged += new System.EventHandler(this.litPoForm_SelectedIndexChanged);

            this.btnPoPost.Location = new System.Drawing.Point(540, 235);
            this.btnPoPost.Name = "btnPoPost";
            this.btnPoPost.Size = new System.Drawing.Size(115, 25);
            this.btnPoPost.TabIndex = 23;
            this.btnPoPost.Text = "保存并上载";
            this.btnPoPost.UseVisualStyleBackColor = true;
            this.btnPoPost.Click += new System.EventHandler(this.btnPoPost_Click);

            this.timCollect.Tick += new System.EventHandler(this.timCollect_Tick);

            this.timPost.Tick += new System.EventHandler(this.timPost_Tick);

            this.openFileDialog1.FileName = "openFileDialog1";

            this.timToDb.Tick += new System.EventHandler(this.timToDb_Tick);

            this.timAuto.Enabled = true;
            this.timAuto.Tick += new System.EventHandler(this.timAuto_Tick);

            this.btnPoSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPoSave.Location = new System.Drawing.Point(483, 235);
            this.btnPoSave.Name = "btnPoSave";
            this.btnPoSave.Size = new System.Drawing.Size(51, 25);
            this.btnPoSave.TabIndex = 68;
            this.btnPoSave.Text = "保存";
            this.btnPoSave.UseVisualStyleBackColor = true;
            this.btnPoSave.Click += new System.EventHandler(this.btnPoSave_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 645);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cms内容采集上载助手";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Rebuilds the whole view. Inputs are cleared and cached helpers dropped first, so nothing
        /// from the previous template or address survives a reload.
        /// </summary>
        private void Init()
        {
            SetControlsNull();

            //初始化控件状态
            if (FormMain.register == null)
            {
                // The register object is static and created only once per process, so later
                // reloads keep the same instance.
                FormMain.register = GetRegister();
            }
            this.litNameValues = new List<NameAndValue>();
            this.Cofile = null;
            this.CollectHtml = null;
            this.cData = null;
            this.cPost = null;

            btnShDelSelect.Enabled = false;
            btnShPostedSelect.Enabled = false;
            btnShPostedUnSelect.Enabled = false;
            btnShClearField.Enabled = false;
            btnShModifyField.Enabled = false;
            btnShFake.Enabled = false;

            richTextBox1.Text = "";
            treeView1.Nodes.Clear();
            // This must come before the root node is built. On the first load it sets
            // Common.TempName from the config, and the root label depends on that name.
            MenuItemFileOpenInit();
            if (Common.TempName == "Default")
            {
                currNode = new TreeNode("网址列表(默认数据库)");
                treeView1.Nodes.Add(currNode);
            }
            else
            {
                currNode = new TreeNode(Common.TempName);
                treeView1.Nodes.Add(currNode);
            }

            // Every stored address becomes a child of currNode, with its CoProperty in Tag;
            // GetCoProperty reads it back from there.
            List<CoProperty> coPropertys = Common.GetCoPropertys();
            foreach (CoProperty coProperty in coPropertys)
            {
                this.AddTreeNode(coProperty);
            }

            treeView1.ExpandAll();
            ShowControl(richTextBox1);

            lblShMsg.Text = "";
            dataGridView1.ReadOnly = true;
            btnShDelSelect.Enabled = false;

            this.SetEncoding();
            // txtPoField and cbxPoField share one position; SetPoFieldControl shows only one of
            // them at a time.
            txtPoField.Location = cbxPoField.Location;
            this.SetPoFieldControl(0);
            this.SetCollectControl();

            #region 软件自动注入广告
            // Init runs again on every reload, so the name check keeps the form at a single bottom
            // panel.
            if (!this.Controls.ContainsKey("panSoftAd"))
            {
                 Panel panSoftAd = new Panel();
                panSoftAd.Name = "panSoftAd";
                panSoftAd.Tag = "goto start";
                panSoftAd.Height = 50;
                panSoftAd.Dock = DockStyle.Bottom;

                WebBrowser webSoftAd = new WebBrowser();
                webSoftAd.Name = "webSoftAd";
                webSoftAd.Dock = DockStyle.Fill;
                webSoftAd.Url = new Uri("http://www.softvendor.example/soft/ad/index.html", UriKind.Absolute);
                webSoftAd.ScrollBarsEnabled = false;
                webSoftAd.IsWebBrowserContextMenuEnabled = false;
                panSoftAd.Controls.Add(webSoftAd);
                this.Controls.Add(panSoftAd);

            }
            #endregion
        }

        /// <summary>
        /// The menu text is the folder name, so it becomes the template name. Clearing
        /// firstInitFlag stops the reload from overwriting that choice with config.tempname.
        /// </summary>
        private void toolSubItem_Click(object sender, EventArgs e)
        {
            Common.TempName = sender.ToString();
            firstInitFlag = false;
            Form1_Load(sender, new EventArgs());
        }

        /// <summary>
        /// Builds one Open entry per subdirectory of Common.DataPath. The items are cleared first
        /// because Init calls this on every reload.
        /// </summary>
        private void MenuItemFileOpenInit()
        {
            if (MenuItemFileOpen.DropDownItems.Count > 0)
            {
                MenuItemFileOpen.DropDownItems.Clear();
            }

            string[] dirPaths = Directory.GetDirectories(Common.DataPath);
            foreach (string dirPath in dirPaths)
            {
                // Takes the text after the last '\\' or '/'. For "data\\news" this gives "news".
                // With no separator, -1 + 1 is 0 and the whole string is kept.
                string tempName = dirPath.Substring(dirPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                ToolStripMenuItem toolSubItem = new ToolStripMenuItem();
                toolSubItem.Text = tempName;
                toolSubItem.Click += new EventHandler(toolSubItem_Click);

                MenuItemFileOpen.DropDownItems.Add(toolSubItem);
            }

            // Only the first load takes the template from config; later loads keep the one picked
            // from the menu. The config is read once and then cached.
            if (firstInitFlag)
            {
                if (config == null)
                {
                    config = Common.GetConfig();
                }
                Common.TempName = config.tempname;
            }
        }


        /// <summary>
        /// Resets the database, then deletes every subdirectory of the current template folder,
        /// which holds one folder per address. Errors go to richTextBox1 instead of propagating.
        /// </summary>
        private void MenuItemFileInit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("默认配置将删除所有采集记录并删除所有网址，确定初始化吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                try
                {
                    Common.ResetDataBase();

                    string[] dirs = Directory.GetDirectories(Common.DataPath + "\\" + Common.TempName);
                    for (int j = dirs.Length, i = 0; i < j; i++)
                    {
                        Directory.Delete(dirs[i], true);
                    }

                    Form1_Load(sender, new EventArgs());
                }
                catch (Exception ex)
                {
                    richTextBox1.Text = ex.Message;
                }
            }
        }

        /// <summary>
        /// The cached config is replaced only on OK with a non-null result. If fixed-time mode is
        /// on, a new FormAutoMode starts straight away.
        /// </summary>
        private void MenuItemFileSetings_Click(object sender, EventArgs e)
        {
            FormSetings frmSetings = new FormSetings();
            Common.DoEvents(100);
            if (frmSetings.ShowDialog() == DialogResult.OK)
            {
                if (frmSetings.config != null)
                {
                    config = frmSetings.config;

                    if (frmSetings.config.isfixedtime)
                    {
                        autodialog = new FormAutoMode();
                        autodialog.config = frmSetings.config;
                        autodialog.mainFrm = this;
                        autodialog.Run();
                    }
                }
            }
        }

        private void MenuItemAbout_Click(object sender, EventArgs e)
        {
            string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            MessageBox.Show("程序制作：Kovar\n当前版本："+ver+"\n加密算法：v1.0\n软件授权：共享软件\n程序定制：请联系QQ100000001！\n", "关于", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void MenuItemLog_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Common.GetLogPath());
        }

        private void MenuItemWrod_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Common.GetWrodPath());
        }

        private void MenuItemSayHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.softvendor.example/soft/help/index.html");
        }

        private void MenuItemSubmitBug_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.softvendor.example/soft/bug/index.html");
        }

        /// <summary>
        /// The dialog opens only when Check reports no registration. A successful Set closes the
        /// main form. A failed Set opens the registration page with the GetCode value in the query.
        /// </summary>
        private void MenuItemRegister_Click(object sender, EventArgs e)
        {
            FormRegister frmReg = new FormRegister();
            Common.DoEvents(100);
            string code = register.GetCode();
            bool IsReg = register.Check();
            frmReg.RegCode = code;
            frmReg.PassDays = register.GetDays();
            frmReg.IsRegistered = IsReg;

            if (IsReg)
            {
                MessageBox.Show("您已经注册过了该软件！");
            }
            else
            {
                if (frmReg.ShowDialog() == DialogResult.OK)
                {
                    string reurl = "http://www.softvendor.example/soft/register.aspx?code=" + code;
                    Common.DoEvents(100);
                    if (register.Set(frmReg.Pass))
                    {
                        MessageBox.Show("注册成功！");
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("注册码输入错误！");
                        System.Diagnostics.Process.Start(reurl);
                    }
                }
            }

            if (frmReg != null)
            {
                if(!frmReg.IsDisposed)
                    frmReg.Dispose();
                frmReg = null;
            }
        }

        /// <summary>
        /// Needs both the new URL and the new name. It copies the selected address, and a false
        /// result from CopyUrlFromDataBase is reported as an existing URL.
        /// </summary>
        private void MenuItemFileCopy_Click(object sender, EventArgs e)
        {
            FormDialog frmDialog = new FormDialog(FormDialogType.copyDataByUrl);
            if (frmDialog.ShowDialog() == DialogResult.OK)
            {
                if (frmDialog.NewUrl != "" && frmDialog.NewName != "")
                {
                    CoProperty coProperty = GetCoProperty();
                    if (coProperty != null)
                    {
                        if (Common.CopyUrlFromDataBase(coProperty.id, frmDialog.NewUrl, frmDialog.NewName))
                        {
                            Form1_Load(sender, new EventArgs());
                        }
                        else
                        {
                            MessageBox.Show("数据库中已存在此网址！");
                        }
                    }
                    else
                    {
                        MessageBox.Show("您未选择任何网址！");
                    }
                }
                else
                {
                    MessageBox.Show("网址或网址名称不能为空！");
                }
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // on every path.
            if (frmDialog != null)
            {
                if(!frmDialog.IsDisposed)
                    frmDialog.Dispose();
                frmDialog = null;
            }
        }

        private void MenuItemFileDelete_Click(object sender, EventArgs e)
        {
            CoProperty coProperty = GetCoProperty();
            if (coProperty != null)
            {
                TreeNode tn = treeView1.SelectedNode;
                if (MessageBox.Show("确定删除此网址吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    if (coProperty != null)
                    {
                        string subPath = Common.DataPath + "\\" + Common.TempName + "\\" + coProperty.rndcode;
                        //删除附件
                        if (coProperty.rndcode != "" && Directory.Exists(subPath))
                        {
                            Directory.Delete(subPath, true);
                        }

                        //删除数据
                        Common.DeleteUrlFromDataBase(coProperty.id);
                        Common.DeleteDataFromDataBase(coProperty.id);

                        // If siblings remain, the next one (or else the previous one) is selected
                        // and loaded before the old node is removed. Deleting the last address
                        // instead reloads everything.
                        if (tn.NextNode != null || tn.PrevNode != null)
                        {
                            if (tn.NextNode != null)
                            {
                                treeView1.SelectedNode = tn.NextNode;
                            }
                            else
                            {
                                treeView1.SelectedNode = tn.PrevNode;
                            }
                            coProperty = GetCoProperty();
                            this.SetFrmValue(coProperty.id);

                            currNode.Nodes.Remove(tn);
                        }
                        else
                        {
                            Form1_Load(sender, new EventArgs());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like delete, but the address entry and tree node stay; only its attachment folder and
        /// data rows go.
        /// </summary>
        private void MenuItemDataDelete_Click(object sender, EventArgs e)
        {
            CoProperty coProperty = GetCoProperty();
            if (coProperty != null)
            {
                TreeNode tn = treeView1.SelectedNode;
                if (MessageBox.Show("确定删除该网址的数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    if (coProperty != null)
                    {
                        string subPath = Common.DataPath + "\\" + Common.TempName + "\\" + coProperty.rndcode;
                        //删除附件
                        if (coProperty.rndcode != "" && Directory.Exists(subPath))
                        {
                            Directory.Delete(subPath, true);
                        }

                        //删除数据
                        Common.DeleteDataFromDataBase(coProperty.id);
                    }
                }
            }
        }

        /// <summary>
        /// The address-specific items are enabled only when a child of currNode is selected; the
        /// root node does not count. With no children, the items keep their previous state.
        /// </summary>
        private void MenuItemEdit_Click(object sender, EventArgs e)
        {
            if (currNode.Nodes.Count > 0)
            {
                bool flag = false;
                foreach (TreeNode tn in currNode.Nodes)
                {
                    if (tn.IsSelected)
                    {
                        flag = true;
                        break;
                    }
                }

                if (flag)
                {
                    MenuItemDataDelete.Enabled = true;
                    MenuItemFileDelete.Enabled = true;
                    MenuItemFileCopy.Enabled = true;
                }
                else
                {
                    MenuItemDataDelete.Enabled = false;
                    MenuItemFileDelete.Enabled = false;
                    MenuItemFileCopy.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The template name becomes a folder under Common.DataPath, so an existing folder of that
        /// name is refused. A new folder gets its database through Utils.BackupFile from
        /// Common.DbBakPath before the reload.
        /// </summary>
        private void MenuItemFileCreate_Click(object sender, EventArgs e)
        {
            FormDialog frmDialog = new FormDialog(FormDialogType.createTemplet);
            if (frmDialog.ShowDialog() == DialogResult.OK)
            {
                if (frmDialog.TempName != "")
                {
                    string coll = Common.DataPath + "\\" + frmDialog.TempName;
                    if (Directory.Exists(coll))
                    {
                        MessageBox.Show("已存在名为" + frmDialog.TempName + "的模板！");
                    }
                    else
                    {
                        Directory.CreateDirectory(coll);

                        Utils.BackupFile(Common.DbBakPath,coll + "\\" + Common.DbName,true);

                        Form1_Load(sender, new EventArgs());
                    }
                }
                else
                {
                    MessageBox.Show("模板名称不能为空！");
                }
            }
            if (frmDialog != null)
            {
                if (!frmDialog.IsDisposed)
                    frmDialog.Dispose();
                frmDialog = null;
            }
        }

        private void MenuItemFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Tab 1 reloads the field list from the database on every visit. Tab 3 loads fields only
        /// when none are cached. Tab 2 shows the grid; every other tab shows the text box.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 1:
                    ShowControl(richTextBox1);
                    if (Cofile != null)
                    {
                        Cofile.Dbfields = Common.GetCoFieldsCollection(Cofile.id);

                        CoFieldsCollection coFieldsCollection = Cofile.Dbfields;
                        if (coFieldsCollection != null && coFieldsCollection.Count > 0)
                        {
                            listDbBox.Items.Clear();
                            foreach (CoFields coFields in coFieldsCollection)
                            {
                                listDbBox.Items.Add(coFields);
                            }
                            // Selecting the first item makes listDbBox_SelectedIndexChanged fill
                            // the field editors.
                            listDbBox.SelectedIndex = 0;
                        }
                    }

                    break;
                case 2:
                    ShowControl(dataGridView1);
                    break;
                case 3:
                    ShowControl(richTextBox1);
                    if (Cofile != null)
                    {
                        if(Cofile.Dbfields == null)
                            Cofile.Dbfields = Common.GetCoFieldsCollection(Cofile.id);

                        CoFieldsCollection coFieldsCollection = Cofile.Dbfields;
                        if (coFieldsCollection != null && coFieldsCollection.Count > 0)
                        {
                            cbxPoField.Items.Clear();
                            foreach (CoFields coFields in coFieldsCollection)
                            {
                                cbxPoField.Items.Add(coFields.fieldname);
                            }
                            // "addtime" is offered after the stored fields as one more value
                            // source.
                            cbxPoField.Items.Add("addtime");
                            cbxPoField.SelectedIndex = 0;
                        }

                        // After the first load Postpros is non-null, so later visits keep unsaved
                        // edits in litPoForm instead of reloading them.
                        if (Cofile.Postpros == null)
                        {
                            Cofile.Postpros = Common.GetNameAndValueCollection(Cofile.id);

                            NameAndValueCollection values = Cofile.Postpros;
                            if (values != null && values.Count > 0)
                            {
                                litPoForm.Items.Clear();
                                foreach (NameAndValue nv in values)
                                {
                                    litPoForm.Items.Add(nv);
                                }
                            }
                        }
                    }
                    break;
                default:
                    ShowControl(richTextBox1);
                    break;
            }
        }

        /// <summary>
        /// Clears all inputs first. Clicking the root (no Tag) also drops Cofile, so the next save
        /// in SaveAndCollect creates a new address instead of updating one.
        /// </summary>
        public void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            SetControlsNull();
            CoProperty coProperty = GetCoProperty(e.Node);
            if (coProperty != null)
            {
                SetFrmValue(coProperty.id);
            }
            else
            {
                this.SetEncoding();
                Cofile = null;
            }
        }

        /// <summary>
        /// Marks the current node green and resets the previous one to white. The very first
        /// selection is only remembered, not coloured.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tmpNode == null)
            {
                tmpNode = treeView1.SelectedNode;
            }
            else
            {
                tmpNode.BackColor = Color.White;
                treeView1.SelectedNode.BackColor = Color.Green;
                tmpNode = treeView1.SelectedNode;
            }
        }

        /// <summary>
        /// Loads one address into all four tabs and builds fresh helper objects for it. config must
        /// already be loaded; the first Init does that.
        /// </summary>
        public void SetFrmValue(int id)
        {
            richTextBox1.Text = "常见错误提示：\n";
            richTextBox1.Text += "   Asp.Net网站提交不成功出现“远程服务器返回错误: (500) 内部服务器错误。”时请到帮助菜单中查看\n";
            richTextBox1.Text += "   错误日志或在服务器端Aspx文件头部设置“EnableViewStateMac=\"false\" EnableViewState=\"false\"”！\n";
            richTextBox1.Text += "   上载数小于或等于0则表示全部，超时时间默认为5秒设置小于或等于0则表示无限等待响应！\n";

            SetControlsNull();
            this.Cofile = Common.GetCoFile(id);
            if (Cofile != null)
            {
                tabControl1.SelectedIndex = 0;

                ShowControl(richTextBox1);
                this.SetEncoding();

                CollectHtml = this.GetCollectHtml();
                CollectHtml.RichBox = richTextBox1;
                CollectHtml.ParentFrm = this;
                // An empty traitstr gives null, not a one-element array holding "". "a,b" gives
                // ["a","b"].
                CollectHtml.TraitsArr = (config.traitstr == "") ? null : config.traitstr.Split(new char[] { ',' });

                txtUrl.Text = Cofile.url;
                txtName.Text = Cofile.name;
                txtStartStr.Text = Cofile.startstr;
                txtEndStr.Text = Cofile.endstr;
                txtStartCode.Text = Cofile.startcode;
                txtEndCode.Text = Cofile.endcode;
                cbxCoRsEncoding.Text = Cofile.corsencode;


                // These three texts must match the cases in btnShNewGo_Click.
                cbxShNoPost.Items.Clear();
                cbxShNoPost.Items.Add("未提交");
                cbxShNoPost.Items.Add("已提交");
                cbxShNoPost.Items.Add("全部");
                cbxShNoPost.SelectedIndex = 0;

                this.cData = this.GetCollectData();
                cData.RichBox = richTextBox1;
                cData.ParentFrm = this;
                txtDbPath.Text = Cofile.mdbpath;
                txtDbSql.Text = Cofile.mdbsql;

                // An empty stored value shows the poAttribute hint text instead.
                if (Cofile.postatt == "")
                {
                    txtPoAttribute.Text = poAttribute;
                }
                else
                {
                    txtPoAttribute.Text = Cofile.postatt;
                    txtPoAttribute.ForeColor = Color.Black;
                }

                cPost = this.GetCollectPost();
                cPost.RichBox = richTextBox1;
                cPost.ParentFrm = this;
                txtPoResponse.Text = Cofile.rpestr;
                txtPoUrl.Text = Cofile.purl;
                txtPoForm.Text = Cofile.furl;
                txtOvertime.Text = Cofile.overtime.ToString();
                txtPoSum.Text = Cofile.uploadcount.ToString();
                cbxReEncoding.Text = Cofile.reencode;
                cbxRsEncoding.Text = Cofile.rsencode;

                this.SetPoFieldControl(0);
            }
        }

        /// <summary>
        /// The timers poll the worker's done flag and unlock the tree and tabs that the start
        /// handlers disabled.
        /// </summary>
        private void timPost_Tick(object sender, EventArgs e)
        {
            if (cPost != null && cPost.IsPosted)
            {
                treeView1.Enabled = true;
                tabControl1.Enabled = true;
                timPost.Enabled = false;
            }
        }

        private void timToDb_Tick(object sender, EventArgs e)
        {
            if (cData != null && cData.IsToSystemDataBase)
            {
                treeView1.Enabled = true;
                tabControl1.Enabled = true;
                timToDb.Enabled = false;
            }
        }

        /// <summary>
        /// With no CollectHtml there is nothing to wait for, so the controls unlock on the first
        /// tick.
        /// </summary>
        private void timCollect_Tick(object sender, EventArgs e)
        {
            if (CollectHtml != null)
            {
                if (CollectHtml.IsCollected)
                {
                    treeView1.Enabled = true;
                    tabControl1.Enabled = true;
                    timCollect.Enabled = false;
                }
            }
            else
            {
                treeView1.Enabled = true;
                tabControl1.Enabled = true;
                timCollect.Enabled = false;
            }
        }

        /// <summary>
        /// Validates in order: URL, name, start and end strings given together or both empty, then
        /// numeric wildcard bounds. It then updates the current address or adds a new one, and
        /// collects only when andCollect is true.
        /// </summary>
        private void SaveAndCollect(bool andCollect)
        {
            string strurl = txtUrl.Text.Trim();
            string name = txtName.Text.Trim();
            if (strurl == "")
            {
                MessageBox.Show("网址不能为空！");
            }
            else if (name == "")
            {
                MessageBox.Show("网址名称不能为空！");
            }
            else if ((txtStartStr.Text.Trim() == "" && txtEndStr.Text.Trim() != "") || (txtStartStr.Text.Trim() != "" && txtEndStr.Text.Trim() == ""))
            {
                MessageBox.Show("下载list页面必须全部匹配！");
            }
            else if (!Utils.IsNumeric(txtStartCode.Text.Trim()))
            {
                MessageBox.Show("通配符开始字符必须为数字！");
            }
            else if (!Utils.IsNumeric(txtEndCode.Text.Trim()))
            {
                MessageBox.Show("通配符结束字符必须为数字！");
            }
            else
            {
                string noPostParam = null;
                if (Cofile != null)
                {
                    Cofile.url = strurl;
                    Cofile.name = name;
                    Cofile.startstr = txtStartStr.Text.Trim();
                    Cofile.endstr = txtEndStr.Text.Trim();
                    Cofile.startcode = txtStartCode.Text.Trim();
                    Cofile.endcode = txtEndCode.Text.Trim();
                    Cofile.corsencode = cbxCoRsEncoding.Text.Trim();

                    //不提交的附加字段
                    noPostParam = txtPoAttribute.Text.Trim();
                    // The hint text is never saved, and line breaks are dropped, so "&a=1\r\n&b=2"
                    // is stored as "&a=1&b=2".
                    if (noPostParam != "" && noPostParam != poAttribute)
                    {
                        Cofile.postatt = noPostParam.Replace("\r\n", "");
                    }

                    Common.UpdateCoFile(Cofile);


                    // The tree node is refreshed from the database record found by the saved URL.
                    CoProperty coProperty = Common.GetCoProperty(strurl);
                    this.UpdateTreeNode(coProperty);
                    richTextBox1.Text = "采集配置已更新！";
                }
                else
                {
                    Cofile = new CoFile();
                    Cofile.url = strurl;
                    Cofile.name = name;
                    Cofile.startstr = txtStartStr.Text.Trim();
                    Cofile.endstr = txtEndStr.Text.Trim();
                    Cofile.startcode = txtStartCode.Text.Trim();
                    Cofile.endcode = txtEndCode.Text.Trim();
                    Cofile.corsencode = cbxCoRsEncoding.Text.Trim();

                    //不提交的附加字段
                    noPostParam = txtPoAttribute.Text.Trim();
                    if (noPostParam != "" && noPostParam != poAttribute)
                    {
                        Cofile.postatt = noPostParam.Replace("\r\n", "");
                    }

                    // rndcode names this address's folder under the template folder, which the
                    // delete handlers remove.
                    Cofile.rndcode = Utils.GetDateTimeCode();
                    Cofile.addtime = System.DateTime.Now.ToString();
                    Common.AddCoFile(Cofile);

                    CoProperty coProperty = Common.GetCoProperty(strurl);
                    TreeNode tnode = this.AddTreeNode(coProperty);
                    if (currNode != null)
                    {
                        treeView1.SelectedNode = tnode;
                    }
                    // SetFrmValue re-reads the new record and rebuilds CollectHtml, which is used
                    // just below.
                    this.SetFrmValue(coProperty.id);
                    richTextBox1.Text = "采集配置已添加！";
                }

                // checkFlag becomes true when clipboard mode finds nothing usable.
                bool checkFlag = false;
                //从粘贴板中采集数据
                if (cbxShClipboard.Checked)
                {
                    // The "Html Format" clipboard data arrives as a UTF-8 MemoryStream. The whole
                    // stream, header lines included, is kept as the text.
                    if (Clipboard.ContainsText(TextDataFormat.Html) && Clipboard.GetData("Html Format") is System.IO.MemoryStream)
                    {
                        System.IO.MemoryStream ms = Clipboard.GetData("Html Format") as System.IO.MemoryStream;
                        ms.Position = 0;
                        byte[] bt = new byte[ms.Length];
                        ms.Read(bt, 0, (int)ms.Length);
                        Cofile.text = Encoding.UTF8.GetString(bt);
                        checkFlag = (Cofile.text == "");
                    }
                    else if (Clipboard.ContainsText(TextDataFormat.Text))
                    {
                        Cofile.text = Clipboard.GetText(TextDataFormat.Text);
                        checkFlag = (Cofile.text == "");
                    }
                    else
                    {
                        checkFlag = true;
                    }
                }
                else
                {
                    // Clearing the text keeps clipboard content from an earlier run out of a URL
                    // collection.
                    Cofile.text = "";
                }

                if (cbxShClipboard.Checked && checkFlag)
                {
                    richTextBox1.Text = "剪切板中没有可用的数据，请先复制数据后再采集！";
                    // Marking the run finished lets timCollect unlock the controls.
                    CollectHtml.IsCollected = true;
                }
                else
                {
                    if (andCollect)
                    {
                        CollectHtml.Cofile = Cofile;
                        CollectHtml.IsDoAuto = isDoAuto;
                        CollectHtml.DataCollect();
                    }
                }
            }
        }

        private void cbxShClipboard_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxShClipboard.Checked)
            {
                txtUrl.Enabled = false;
                txtName.Enabled = false;
            }
            else
            {
                txtUrl.Enabled = true;
                txtName.Enabled = true;
            }
        }

        private void cbxShLookClipboard_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText(TextDataFormat.Html) && Clipboard.GetData("Html Format") is System.IO.MemoryStream)
            {
                System.IO.MemoryStream ms = Clipboard.GetData("Html Format") as System.IO.MemoryStream;
                ms.Position = 0;
                byte[] bt = new byte[ms.Length];
                ms.Read(bt, 0, (int)ms.Length);
                richTextBox1.Text = Encoding.UTF8.GetString(bt);
            }
            else if (Clipboard.ContainsText(TextDataFormat.Text))
            {
                richTextBox1.Text = Clipboard.GetText(TextDataFormat.Text);
            }
            else
            {
                richTextBox1.Text = "剪切板中没有可用的数据！";
            }
        }

        private void btnSaveCollect_Click(object sender, EventArgs e)
        {
            ShowControl(richTextBox1);
            SaveAndCollect(false);
        }

        /// <summary>
        /// The controls are locked and polling starts before saving. Setting IsCollected first
        /// means a failed validation leaves the flag set, so the next tick unlocks.
        /// </summary>
        public void btnCollect_Click(object sender, EventArgs e)
        {
            ShowControl(richTextBox1);
            timCollect.Enabled = true;
            tabControl1.Enabled = false;
            treeView1.Enabled = false;
            if (CollectHtml != null)
            {
                CollectHtml.IsCollected = true;
            }
            SaveAndCollect(true);
        }

        /// <summary>
        /// The two removal options exclude each other.
        /// </summary>
        private void chbRemoveHtml_Click(object sender, EventArgs e)
        {
            chbRemoveLink.Checked = false;
        }

        private void chbRemoveLink_Click(object sender, EventArgs e)
        {
            chbRemoveHtml.Checked = false;
        }

        private void listDbBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsSelectItem())
            {
                CoFields coFields = (CoFields)listDbBox.SelectedItem;

                txtDbStartStr.Text = coFields.startstr;
                txtDbEndStr.Text = coFields.endstr;
                txtDbField.Text = coFields.fieldname;
                txtDbOldFiter.Text = coFields.oldstr;
                txtDbNewFiter.Text = coFields.newstr;
                chbRemoveLink.Checked = coFields.isremovelink;
                chbRemoveHtml.Checked = coFields.isremovehtml;
            }
        }

        /// <summary>
        /// Adds to the on-screen list only; btnDbTo_Click saves it. The name must be non-empty and
        /// not already listed, and both strings are required.
        /// </summary>
        private void btnDbAdd_Click(object sender, EventArgs e)
        {
            string fieldvalue = txtDbField.Text.Trim();
            string startstr = txtDbStartStr.Text.Trim();
            string endstr = txtDbEndStr.Text.Trim();

            if (!IsValidField(fieldvalue, false))
            {
                MessageBox.Show("您没选择网址或字段列表中已存在该字段或其他！");
            }
            else if (startstr == "")
            {
                MessageBox.Show("请输入有效开始字符串！");
            }
            else if (endstr == "")
            {
                MessageBox.Show("请输入有效结束字符串！");
            }
            else
            {
                CoFields coFields = new CoFields();
                coFields.startstr = startstr;
                coFields.endstr = endstr;
                coFields.fieldname = fieldvalue;
                coFields.oldstr = txtDbOldFiter.Text.Trim();
                coFields.newstr = txtDbNewFiter.Text.Trim();
                coFields.isremovelink = chbRemoveLink.Checked;
                coFields.isremovehtml = chbRemoveHtml.Checked;
                listDbBox.Items.Add(coFields);
            }
        }

        /// <summary>
        /// Like add, except the item may keep its own name. An empty end string is accepted only
        /// when the start string begins with "&lt;" or contains a space.
        /// </summary>
        private void btnDbModify_Click(object sender, EventArgs e)
        {
            if (this.IsSelectItem())
            {
                string fieldvalue = txtDbField.Text.Trim();
                string startstr = txtDbStartStr.Text.Trim();
                string endstr = txtDbEndStr.Text.Trim();

                if (!IsSelectItem())
                {
                    return;
                }
                else if (!IsValidField(fieldvalue, true))
                {
                    return;
                }
                else if (startstr == "")
                {
                    return;
                }
                else if (endstr == "")
                {
                    if (startstr.IndexOf("<") != 0 && startstr.IndexOf(" ") < 0)
                    {
                        MessageBox.Show("请输入有效字符！");
                        return;
                    }
                }

                CoFields coFields = new CoFields();
                coFields.startstr = startstr;
                coFields.endstr = endstr;
                coFields.fieldname = fieldvalue;
                coFields.oldstr = txtDbOldFiter.Text.Trim();
                coFields.newstr = txtDbNewFiter.Text.Trim();
                coFields.isremovelink = chbRemoveLink.Checked;
                coFields.isremovehtml = chbRemoveHtml.Checked;
                // Replaced in place, so the field order is kept.
                listDbBox.Items[listDbBox.SelectedIndex] = coFields;

            }
        }

        private void btnDbDelete_Click(object sender, EventArgs e)
        {
            if (this.IsSelectItem())
            {
                this.RemoveListDbBox();
            }
        }

        private bool ShowMessage()
        {
            if(MessageBox.Show("添加，修改，删除字段会影响数据结构造成提交以前的数据出错，确定执行这些操作吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The list order becomes the saved field order, and cData.FieldToDataBase writes it.
        /// </summary>
        private void btnDbTo_Click(object sender, EventArgs e)
        {
            if (ShowMessage())
            {
                if (Cofile != null)
                {
                    CoFieldsCollection coFieldsCollection = new CoFieldsCollection();
                    foreach (CoFields coFields in listDbBox.Items)
                    {
                        coFieldsCollection.Add(coFields);
                    }
                    Cofile.Dbfields = coFieldsCollection;
                    if (coFieldsCollection != null && coFieldsCollection.Count > 0)
                    {
                        foreach (CoFields cf in coFieldsCollection)
                        {
                            cbxPoField.Items.Add(cf.fieldname);
                        }
                        cbxPoField.Items.Add("addtime");
                    }
                    cData.Cofile = Cofile;
                    cData.FieldToDataBase();
                }
            }
        }

        /// <summary>
        /// Fields are loaded only if not cached; the template is saved only on OK.
        /// </summary>
        private void btnCmsTemplet_Click(object sender, EventArgs e)
        {
            if (Cofile != null)
            {
                FormTemplet frmTemplet = new FormTemplet();
                frmTemplet.Text = "字段模板";
                frmTemplet.Content = Common.GetCmsTemplet(Cofile.id);
                if (Cofile.Dbfields == null)
                {
                    Cofile.Dbfields = Common.GetCoFieldsCollection(Cofile.id);
                }
                frmTemplet.Fields = Cofile.Dbfields;

                if (frmTemplet.ShowDialog() == DialogResult.OK)
                {
                    //保存模板
                    Common.UpdateCmsTemplet(Cofile.id, frmTemplet.Content);
                }
                if (frmTemplet != null)
                {
                    if (!frmTemplet.IsDisposed)
                        frmTemplet.Dispose();
                    frmTemplet = null;
                }
            }
        }

        public void btnDbToSystem_Click(object sender, EventArgs e)
        {
            if (Cofile != null)
            {
                timToDb.Enabled = true;
                tabControl1.Enabled = false;
                treeView1.Enabled = false;

                cData.IsCover = chbDbCover.Checked;
                cData.Cofile = this.Cofile;
                cData.IsDoAuto = isDoAuto;
                cData.ToSystemDataBase();
            }
        }

        /// <summary>
        /// Nothing is locked or started unless a database path is given.
        /// </summary>
        private void btnDbToCurrent_Click(object sender, EventArgs e)
        {
            if (Cofile != null)
            {
                string access = txtDbPath.Text.Trim();
                if (access != "")
                {
                    timToDb.Enabled = true;
                    tabControl1.Enabled = false;
                    treeView1.Enabled = false;

                    richTextBox1.Text = "";
                    cData.RichBox = richTextBox1;
                    cData.Cofile = Cofile;
                    cData.IsDoAuto = isDoAuto;
                    cData.ToCurrentDataBase(txtDbPath.Text.Trim(), txtDbSql.Text.Trim());
                }
            }
        }

        private void btnDbSelect_Click(object sender, EventArgs e)
        {
            // Only Access .mdb files can be picked.
            openFileDialog1.Filter = "Access file(*.mdb)|*.mdb";
            openFileDialog1.FileName = "";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtDbPath.ForeColor = Color.Black;
                txtDbPath.Text = openFileDialog1.FileName.ToString();
            }
        }

        /// <summary>
        /// An empty box is refilled with the example SQL in gray. Setting Text raises this event
        /// again, but the second pass sees the example text and changes nothing, so it does not
        /// loop.
        /// </summary>
        private void txtDbSql_TextChanged(object sender, EventArgs e)
        {
            string sql = "insert into tablename(a,b,c) values({a},{b},{c})";
            string newSql = txtDbSql.Text.Trim();
            if (newSql == "")
            {
                txtDbSql.Text = sql;
                txtDbSql.ForeColor = Color.Gray;
            }
            else if (newSql != sql)
            {
                txtDbSql.ForeColor = Color.Black;
            }
        }

        private void rbtnCustom_Click(object sender, EventArgs e)
        {
            this.SetPoFieldControl(0);
        }

        private void rbtnField_Click(object sender, EventArgs e)
        {
            this.SetPoFieldControl(1);
        }

        /// <summary>
        /// Template mode stores the cmstemplet marker as the value.
        /// </summary>
        private void rbtnTemplet_Click(object sender, EventArgs e)
        {
            txtPoField.Text = cmstemplet;
            this.SetPoFieldControl(2);
        }

        /// <summary>
        /// True when no listed item has this exact name; the match is case-sensitive.
        /// </summary>
        private bool CheckPoFormValue(string str)
        {
            foreach (NameAndValue nv in litPoForm.Items)
            {
                if (nv.Name == str)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds an entry in the current mode: the cmstemplet marker, a field as "$name$" ("title"
        /// gives "$title$"), or the typed text. setFlag skips the duplicate check so the selected
        /// entry can be overwritten.
        /// </summary>
        private NameAndValue GetPostpro(bool setFlag)
        {
            string paramItem = cbxPoAddForm.Text.Trim();
            if (paramItem != "")
            {
                if (this.CheckPoFormValue(paramItem) || setFlag)
                {
                    NameAndValue nv = new NameAndValue();
                    string cbxValue;
                    if (rbtnTemplet.Checked)
                    {
                        nv.Name = paramItem;
                        nv.Value = cmstemplet;
                    }
                    else if (rbtnField.Checked)
                    {
                        cbxValue = cbxPoField.Text.Trim();
                        nv.Name = paramItem;
                        nv.Value = "$" + cbxValue + "$";
                    }
                    else
                    {
                        nv.Name = paramItem;
                        nv.Value = txtPoField.Text.Trim();
                    }
                    return nv;
                }
                else
                {
                    MessageBox.Show("已经添加了名为" + paramItem + "的表单元素！");
                    return null;
                }
            }
            else
            {
                MessageBox.Show("表单元素名称不能为空！");
                return null;
            }
        }

        private void btnPoAdd_Click(object sender, EventArgs e)
        {
            NameAndValue nv = GetPostpro(false);
            if (nv != null)
            {
                litPoForm.Items.Add(nv);
            }
        }

        private void btnPoSet_Click(object sender, EventArgs e)
        {
            if (litPoForm.SelectedItems.Count == 1)
            {
                NameAndValue nv = GetPostpro(true);
                if (nv != null)
                {
                    litPoForm.Items[litPoForm.SelectedIndex] = nv;
                }
            }
            else
            {
                MessageBox.Show("请先选定要设置的表单名称！");
            }
        }

        private void btnPoDelete_Click(object sender, EventArgs e)
        {
            if (litPoForm.SelectedItems.Count == 1)
            {
                litPoForm.Items.RemoveAt(litPoForm.SelectedIndex);
            }
            else
            {
                MessageBox.Show("请先选定要删除的表单名称！");
            }
        }

        private void btnPoClear_Click(object sender, EventArgs e)
        {
            litPoForm.Items.Clear();
        }

        /// <summary>
        /// Fills in the page's default value for the chosen name from the last form fetch. The loop
        /// does not stop, so a later element with the same name wins.
        /// </summary>
        private void cbxPoAddForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (NameAndValue nv in litNameValues)
            {
                if (cbxPoAddForm.Text.Trim() == nv.Name)
                {
                    txtPoField.Text = nv.Value;
                }
            }
        }

        /// <summary>
        /// Splits the item text on "-&gt;" into name and value, so index 1 must exist. The mode is
        /// restored as 2 for the marker, 1 for "$field$" matching a known field, otherwise 0.
        /// </summary>
        private void litPoForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = litPoForm.SelectedIndex;
            if (index >= 0)
            {
                string item = litPoForm.Items[index].ToString();
                string[] keyValues = Utils.SplitString(item, "->");
                this.cbxPoAddForm.Text = keyValues[0];
                this.txtPoField.Text = keyValues[1];

                int count = cbxPoField.Items.Count;
                int flag = 0;
                if (keyValues[1] != "")
                {
                    if (cmstemplet == keyValues[1])
                    {
                        flag = 2;
                    }
                    else
                    {
                        for (int i = 0; i < count; i++)
                        {
                            if ("$" + cbxPoField.Items[i].ToString() + "$" == keyValues[1])
                            {
                                cbxPoField.SelectedIndex = i;
                                flag = 1;
                                break;
                            }
                        }
                    }
                }
                this.SetPoFieldControl(flag);
            }
        }

        /// <summary>
        /// DocumentCompleted can fire more than once per page, for example with frames. The flag
        /// makes only the first completion after btnTake read the forms.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webOpenFlag == 1)
            {
                webOpenFlag = 0;

                SetPoFormElements();
            }
        }

        /// <summary>
        /// Collects INPUT, TEXTAREA and SELECT elements from every form. litPoForm is prefilled
        /// only if it was empty at the start, so an existing setup is never overwritten.
        /// </summary>
        private void SetPoFormElements()
        {
            cbxPoAddForm.Items.Clear();
            litNameValues.Clear();
            int formCount = litPoForm.Items.Count;
            foreach (HtmlElement hf in webBrowser1.Document.Forms)
            {
                if (hf != null)
                {
                    HtmlElementCollection elements = hf.All;
                    foreach (HtmlElement ht in elements)
                    {
                        string tag = ht.TagName.ToUpper();
                        if (tag == "INPUT" || tag == "TEXTAREA" || tag == "SELECT")
                        {
                            NameAndValue nv = new NameAndValue(ht.Name, ht.GetAttribute("value"));
                            litNameValues.Add(nv);
                            cbxPoAddForm.Items.Add(nv.Name);
                            if (formCount == 0)
                            {
                                litPoForm.Items.Add(nv);
                            }
                        }
                    }
                }
            }
            if (cbxPoAddForm.Items.Count > 0)
            {
                cbxPoAddForm.SelectedIndex = 0;
            }
            richTextBox1.Text = "获取表单已完成，请从表单元素名下拉框中添加或设置！";
        }

        /// <summary>
        /// Clicking the box clears the hint text; leaving it empty restores the hint in gray.
        /// </summary>
        private void txtPoAttribute_Click(object sender, EventArgs e)
        {
            if (txtPoAttribute.Text.Trim() == poAttribute)
            {
                txtPoAttribute.ForeColor = Color.Black;
                txtPoAttribute.Text = "";
            }
        }

        private void txtPoAttribute_Leave(object sender, EventArgs e)
        {
            if (txtPoAttribute.Text.Trim() == "")
            {
                txtPoAttribute.ForeColor = Color.Gray;
                txtPoAttribute.Text = poAttribute;
            }
            else
            {
                txtPoAttribute.ForeColor = Color.Black;
            }
        }

        public void btnTake_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = "正在获取表单元素中请稍候...";
            Common.DoEvents(100);

            // The flag must be set before Navigate so the completion handler sees it.
            webOpenFlag = 1;
            webBrowser1.Navigate(txtPoForm.Text.Trim());
        }

        private const string poAttribute = "&name=value\r\n&name=$value$";

        /// <summary>
        /// Both counts must parse as int; int.Parse throws on empty or non-numeric text and the
        /// handler returns. Posting settings are saved first, then the form values, and the post
        /// starts only when isPost is true.
        /// </summary>
        private void saveAdnPost(object sender, bool isPost)
        {
            // The flag is static, so only the first post in the process fetches the form page
            // again.
            if (!isDownPostUrl)
            {
                if (isPost)
                {
                    isDownPostUrl = true;
                    btnTake_Click(sender, new EventArgs());
                }
            }

            int postCount = -1;
            int overtime = -1;
            if (litPoForm.Items.Count <= 0)
            {
                MessageBox.Show("您没有设置表单元素！");
                litPoForm.Focus();
            }
            else if (txtPoUrl.Text.Trim() == "")
            {
                MessageBox.Show("您没有设置提交的Url！");
                txtPoUrl.Focus();
            }
            else if (txtPoResponse.Text.Trim() == "")
            {
                MessageBox.Show("您没有设置响应提交的内容！");
                txtPoResponse.Focus();
            }
            else
            {
                try
                {
                    postCount = int.Parse(txtPoSum.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("您设置的提交数不是有效数字！");
                    txtPoSum.Focus();
                    return;
                }

                try
                {
                    overtime = int.Parse(txtOvertime.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("您设置的超时数不是有效数字！");
                    txtOvertime.Focus();
                    return;
                }


                if (Cofile != null)
                {
                    ShowControl(richTextBox1);
                    // Only a real post locks the controls; timPost unlocks them.
                    if (isPost)
                    {
                        timPost.Enabled = true;
                        tabControl1.Enabled = false;
                        treeView1.Enabled = false;
                    }
                    Cofile.purl = txtPoUrl.Text.Trim();
                    Cofile.rpestr = txtPoResponse.Text.Trim();
                    Cofile.furl = txtPoForm.Text.Trim();
                    Cofile.overtime = overtime;
                    Cofile.uploadcount = postCount;
                    Cofile.reencode = cbxReEncoding.Text.Trim();
                    Cofile.rsencode = cbxRsEncoding.Text.Trim();

                    //不提交的附加字段
                    string noPostParam = txtPoAttribute.Text.Trim();
                    if (noPostParam != "" && noPostParam != poAttribute)
                    {
                        Cofile.postatt = noPostParam.Replace("\r\n", "");
                    }

                    Common.UpdateCoFile(Cofile);

                    NameAndValueCollection nvc = new NameAndValueCollection();
                    foreach (NameAndValue nv in litPoForm.Items)
                    {
                        nvc.Add(nv);
                    }
                    Cofile.Postpros = nvc;
                    Common.UpdateCoFilePostpros(Cofile);

                    if (isPost)
                    {
                        cPost.Cofile = this.Cofile;
                        cPost.PostCount = postCount;
                        cPost.IsDoAuto = isDoAuto;
                        cPost.DataPost();
                    }
                    else
                    {
                        richTextBox1.Text = "提交信息已保存！";
                    }
                }
            }
        }

        private void btnPoSave_Click(object sender, EventArgs e)
        {
            this.saveAdnPost(sender, false);
        }

        public void btnPoPost_Click(object sender, EventArgs e)
        {
            this.saveAdnPost(sender, true);
        }

        /// <summary>
        /// The dropdown text picks the query: 0 not posted, 1 posted, 2 all.
        /// </summary>
        private void btnShNewGo_Click(object sender, EventArgs e)
        {
            if (Cofile != null)
            {
                lblShMsg.Text = "正在查询中，请稍后...";
                Common.DoEvents(100);

                if (Cofile.Dbfields == null)
                {
                    Cofile.Dbfields = Common.GetCoFieldsCollection(Cofile.id);
                }

                int flag = 0;
                string item = cbxShNoPost.Items[cbxShNoPost.SelectedIndex].ToString();
                switch (item)
                {
                    case "未提交":
                        flag = 0; break;
                    case "已提交":
                        flag = 1; break;
                    case "全部":
                        flag = 2; break;
                }

                DataTable dt = Common.GetContentTable(Cofile, flag);
                Common.DoEvents(100);

                lblShMsg.Text = "查询到" + dt.Rows.Count.ToString() + "条记录！";

                dataGridView1.DataSource = dt;
            }
        }

        /// <summary>
        /// Each selected row is deleted by its fileid and filename; rows missing either value are
        /// skipped. The count shown is the number selected.
        /// </summary>
        private void btnShDelSelect_Click(object sender, EventArgs e)
        {
            int sum = dataGridView1.SelectedRows.Count;
            if (sum > 0)
            {
                if (MessageBox.Show("确定删除这些内容吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    foreach (DataGridViewRow dgvr in dataGridView1.SelectedRows)
                    {
                        Object idObj = dgvr.Cells["fileid"].Value;
                        Object fileObj = dgvr.Cells["filename"].Value;
                        if (idObj != null && fileObj != null)
                        {
                            lblShMsg.Text = "正在删除" + fileObj + "...";
                            Common.DoEvents(100);
                            Common.DeleteContent(idObj.ToString(), fileObj.ToString());
                        }
                    }
                    lblShMsg.Text = "记录已删除！";
                    MessageBox.Show("已删除" + sum.ToString() + "条记录！", "结果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
        }

        private void btnShPostedSelect_Click(object sender, EventArgs e)
        {
            this.SetPosted(true);
        }

        private void btnShPostedUnSelect_Click(object sender, EventArgs e)
        {
            this.SetPosted(false);
        }

        private void SetPosted(bool flag)
        {
            int sum = dataGridView1.SelectedRows.Count;
            if (sum > 0)
            {
                if (MessageBox.Show("确定设置这些内容吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    foreach (DataGridViewRow dgvr in dataGridView1.SelectedRows)
                    {
                        Object idObj = dgvr.Cells["fileid"].Value;
                        Object fileObj = dgvr.Cells["filename"].Value;
                        if (idObj != null && fileObj != null)
                        {
                            lblShMsg.Text = "正在设置" + fileObj + "...";
                            Common.DoEvents(100);
                            Common.UpdatePostFlag(idObj.ToString(), fileObj.ToString(), flag);
                        }
                    }
                    lblShMsg.Text = "记录已设置！";
                    MessageBox.Show("已设置" + sum.ToString() + "条记录！", "结果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Word tables are read once from the .xls files in the word folder and cached. Only the
        /// selected rows and the ticked fields are rewritten, and the grid is queried again
        /// afterwards.
        /// </summary>
        private void btnShFake_Click(object sender, EventArgs e)
        {
            Common.DoEvents(100);
            if (wrodTables == null)
            {
                wrodTables = new List<DataTable>();
                string[] files = Directory.GetFiles(Common.GetWrodPath());
                foreach (string file in files)
                {
                    if (file.ToLower().EndsWith(".xls"))
                    {
                        DataTable dt = Common.OpenExcel(file);
                        if (dt != null)
                        {
                            wrodTables.Add(dt);
                        }
                    }
                }
            }

            Common.DoEvents(100);
            FormDialog frmDialog = new FormDialog(FormDialogType.fakeOriginal);
            frmDialog.Text = "伪原创选择字段";
            // Columns before index 3 are not offered as fields.
            int j = dataGridView1.Columns.Count;
            if (j > 3)
            {
                for (int i = 3; i < j; i++)
                {
                    string str = dataGridView1.Columns[i].Name;
                    frmDialog.AddFields(str);
                }

                if (frmDialog.ShowDialog() == DialogResult.OK)
                {
                    if (frmDialog.Fields.Count > 0)
                    {
                        lblShMsg.Text = "正在执行伪原创替换...";

                        DataTable fakeTB = new DataTable();

                        List<string> fakeFields = frmDialog.Fields;

                        //添加字段
                        fakeTB.Columns.Add("fileid");
                        fakeTB.Columns.Add("filename");
                        foreach (string str in fakeFields)
                        {
                            fakeTB.Columns.Add(str);
                        }

                        //添加数据
                        int num = dataGridView1.SelectedRows.Count;
                        if (num > 0)
                        {
                            for (int i = 0; i < num; i++)
                            {
                                DataRow dr = fakeTB.NewRow();
                                dr["fileid"] = dataGridView1.SelectedRows[i].Cells["fileid"].Value.ToString();
                                dr["filename"] = dataGridView1.SelectedRows[i].Cells["filename"].Value.ToString();

                                foreach (string str in fakeFields)
                                {
                                    dr[str] = dataGridView1.SelectedRows[i].Cells[str].Value.ToString();
                                }
                                fakeTB.Rows.Add(dr);
                            }
                        }

                        //执行替换
                        foreach (DataTable dt in wrodTables)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                foreach (DataRow fakedr in fakeTB.Rows)
                                {
                                    foreach (string field in fakeFields)
                                    {
                                        string content = fakedr[field].ToString();
                                        fakedr[field] = content.Replace(dr[0].ToString(), dr[1].ToString());
                                    }
                                }
                            }
                            Common.DoEvents(100);
                        }

                        //更新数据
                        foreach (DataRow fakedr in fakeTB.Rows)
                        {
                            foreach (string field in fakeFields)
                            {
                                string content = fakedr[field].ToString();
                                bool flag = Common.UpdateContent(fakedr["fileid"].ToString(), fakedr["filename"].ToString(), field, content);
                                lblShMsg.Text = "文件" + fakedr["filename"].ToString() + "字段" + field + "修改" + (flag ? "成功！" : "失败！");
                            }
                            Common.DoEvents(100);
                        }

                        btnShNewGo_Click(sender, new EventArgs());
                    }
                    else
                    {
                        MessageBox.Show("您没有选择任何字段！");
                    }
                }
            }
            else
            {
                MessageBox.Show("查询到没有任何字段！");
            }

            if (frmDialog != null)
            {
                if (!frmDialog.IsDisposed)
                    frmDialog.Dispose();
                frmDialog = null;
            }
        }

        private void btnShClearField_Click(object sender, EventArgs e)
        {
            txtShField.Text = "";
        }

        /// <summary>
        /// The row comes from litShFields.Tag. The database is updated first, and the grid cell and
        /// list entry change only on success.
        /// </summary>
        private void btnShModifyField_Click(object sender, EventArgs e)
        {
            if (litShFields.Tag != null)
            {
                if (litShFields.SelectedItems.Count == 1)
                {
                    DataGridViewRow dgv = (DataGridViewRow)litShFields.Tag;
                    NameValue nv = (NameValue)litShFields.Items[litShFields.SelectedIndex];
                    string field = nv.Name;

                    string content = txtShField.Text.Trim();
                    if (Common.UpdateContent(dgv.Cells["fileid"].Value.ToString(), dgv.Cells["filename"].Value.ToString(), field, content))
                    {
                        dgv.Cells[field].Value = content;
                        nv.Value = content;
                        label32.Text = " 字段 " + litShFields.Items[litShFields.SelectedIndex].ToString() + "修改成功！";
                    }
                }
            }
        }

        private void litShFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (litShFields.SelectedItems.Count == 1)
            {
                int selectedIndex = litShFields.SelectedIndex;
                NameValue nv = (NameValue)litShFields.Items[selectedIndex];
                txtShField.Text = nv.Value;
            }
        }

        /// <summary>
        /// The grid's last row is excluded, and only the first selected row is checked. A single
        /// selection lists its columns from index 3 for one-by-one editing.
        /// </summary>
        private void dataGridView1_Click(object sender, EventArgs e)
        {
            int sum = dataGridView1.SelectedRows.Count;
            bool flag = false;
            if (sum > 0)
            {
                if (dataGridView1.SelectedRows[0].Index < dataGridView1.Rows.Count - 1)
                {
                    btnShDelSelect.Enabled = true;
                    btnShPostedSelect.Enabled = true;
                    btnShPostedUnSelect.Enabled = true;
                    btnShFake.Enabled = true;

                    lblShMsg.Text = "您已选择了" + sum.ToString() + "条数据！";
                    if (litShFields.Items.Count > 0)
                    {
                        litShFields.Items.Clear();
                    }

                    if (sum == 1)
                    {
                        DataGridViewRow dgv = dataGridView1.SelectedRows[0];
                        litShFields.Tag = dgv;
                        int j = dataGridView1.Columns.Count;
                        if (j > 3)
                        {
                            for (int i = 3; i < j; i++)
                            {
                                string str = dataGridView1.Columns[i].Name;
                                string strval = dgv.Cells[i].Value.ToString();
                                litShFields.Items.Add(new NameValue(str, strval));
                            }

                            litShFields.SelectedIndex = 0;
                            txtShField.Text = ((NameValue)litShFields.Items[0]).Value;

                            btnShClearField.Enabled = true;
                            btnShModifyField.Enabled = true;
                        }
                    }
                    else
                    {
                        btnShClearField.Enabled = false;
                        btnShModifyField.Enabled = false;
                    }
                    flag = true;
                }
            }

            if (!flag)
            {
                btnShDelSelect.Enabled = false;
                btnShPostedSelect.Enabled = false;
                btnShPostedUnSelect.Enabled = false;
                btnShClearField.Enabled = false;
                btnShModifyField.Enabled = false;
                btnShFake.Enabled = false;
            }
        }

        /// <summary>
        /// This runs once per process, when dhelper is still null. The deserialized DString yields
        /// a key and a '|'-separated list whose positions are fixed by the getters below: 0
        /// CollectHtml, 1 CollectPost, 2 CollectData, 3 Reg. The list needs at least four parts.
        /// </summary>
        private void SetCollectControl()
        {
            if (dhelper == null)
            {
                QuareNor.Safe.DString str = new QuareNor.Safe.DString();
                // This strips the "2f" and "3f" pairs from the field itself, so it must run only
                // once; the dhelper null check above guarantees that.
                coollectfilepath = coollectfilepath.Replace("2f", "").Replace("3f", "");
                Object o = QuareNor.Common.Utils.Deserialize(coollectfilepath, str.GetType());

                dhelper = new QuareNor.Safe.DHelper();
                str = (QuareNor.Safe.DString)o;
                coollectnse = QuareNor.Safe.Encrypter.DESDecrypt(str.dstr);
                string[] arr = QuareNor.Safe.Encrypter.DESDecrypt(str.tstr).Split(new char[] { '|' });
                coollectname1 = arr[0];
                coollectname2 = arr[1];
                coollectname3 = arr[2];
                coollectname4 = arr[3];

                coollectbytes = QuareNor.Safe.DHelper.GetDeBytes(str.mstr, coollectnse);
            }
        }

        /// <summary>
        /// Each call builds a new instance, so SetFrmValue hands every selected address fresh
        /// helper objects.
        /// </summary>
        private QuareNor.Co.BLL.CollectHtml GetCollectHtml()
        {
            SetCollectControl();
            return dhelper.Create<QuareNor.Co.BLL.CollectHtml>(coollectbytes, coollectnse, coollectname1);
        }

        private QuareNor.Co.BLL.CollectPost GetCollectPost()
        {
            SetCollectControl();
            return dhelper.Create<QuareNor.Co.BLL.CollectPost>(coollectbytes, coollectnse, coollectname2);
        }

        private QuareNor.Co.BLL.CollectData GetCollectData()
        {
            SetCollectControl();
            return dhelper.Create<QuareNor.Co.BLL.CollectData>(coollectbytes, coollectnse, coollectname3);
        }

        private QuareNor.Co.BLL.Reg GetRegister()
        {
            SetCollectControl();
            return dhelper.Create<QuareNor.Co.BLL.Reg>(coollectbytes, coollectnse, coollectname4);
        }

        /// <summary>
        /// All three encoding lists are reset to gb2312; SetFrmValue then sets the stored value
        /// through Text.
        /// </summary>
        private void SetEncoding()
        {
            cbxCoRsEncoding.Items.Clear();
            cbxCoRsEncoding.Items.Add("gb2312");
            cbxCoRsEncoding.Items.Add("utf-8");
            cbxCoRsEncoding.SelectedIndex = 0;

            cbxReEncoding.Items.Clear();
            cbxReEncoding.Items.Add("gb2312");
            cbxReEncoding.Items.Add("utf-8");
            cbxReEncoding.SelectedIndex = 0;

            cbxRsEncoding.Items.Clear();
            cbxRsEncoding.Items.Add("gb2312");
            cbxRsEncoding.Items.Add("utf-8");
            cbxRsEncoding.SelectedIndex = 0;
        }

        /// <summary>
        /// Unknown flags fall back to custom; only field mode shows the dropdown.
        /// </summary>
        private void SetPoFieldControl(int flag)
        {
            switch (flag)
            {
                case 0:
                    rbtnCustom.Checked = true;
                    break;
                case 1:
                    rbtnField.Checked = true;
                    break;
                case 2:
                    rbtnTemplet.Checked = true;
                    break;
                default:
                    rbtnCustom.Checked = true;
                    break;
            }

            if (flag == 1)
            {
                cbxPoField.Visible = true;
                txtPoField.Visible = false;
            }
            else
            {
                cbxPoField.Visible = false;
                txtPoField.Visible = true;
            }

        }

        //添加树节点 
        private TreeNode AddTreeNode(CoProperty coProperty)
        {
            // Returns null when no root exists. Tag carries the CoProperty that GetCoProperty
            // reads back.
            if (currNode != null)
            {
                TreeNode tn = new TreeNode(coProperty.name);
                tn.ToolTipText = coProperty.url;
                tn.Tag = coProperty;
                currNode.Nodes.Add(tn);

                return tn;
            }

            return null;
        }

        private void UpdateTreeNode(CoProperty coProperty)
        {
            if (currNode != null)
            {
                // Only an address node is updated, never the root.
                if (currNode != treeView1.SelectedNode && treeView1.SelectedNode != null)
                {
                    TreeNode tn = treeView1.SelectedNode;
                    tn.Tag = coProperty;
                    tn.ToolTipText = coProperty.url;
                    tn.Text = coProperty.name;
                }
            }
        }

        private CoProperty GetCoProperty()
        {
            TreeNode tn = treeView1.SelectedNode;
            return this.GetCoProperty(tn);
        }


        private CoProperty GetCoProperty(TreeNode tnode)
        {
            // The root has no Tag, so it yields null.
            return (tnode == null || tnode.Tag == null) ? null : (CoProperty)tnode.Tag;
        }

        private bool IsSelectItem()
        {
            bool flag = true;
            if (listDbBox.SelectedItems.Count != 1)
            {
                flag = false;
            }
            return flag;
        }


        /// <summary>
        /// An empty name is invalid. Item display texts are compared, and only the first match
        /// counts. When isSelected is true, a match equal to the selected item's own name is still
        /// valid.
        /// </summary>
        private bool IsValidField(string fieldValue, bool isSelected)
        {
            bool flag = true;
            int count = listDbBox.Items.Count;
            if (fieldValue == "")
            {
                flag = false;
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    if (listDbBox.Items[i].ToString() == fieldValue)
                    {
                        if (isSelected)
                        {
                            if (listDbBox.SelectedItem.ToString() != fieldValue)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                        break;
                    }
                }
            }
            return flag;
        }

        private void RemoveListDbBox()
        {
            int index = listDbBox.SelectedIndex;
            if (index >= 0)
            {
                listDbBox.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Hides everything in the upper panel, then shows and fills with the one control given.
        /// </summary>
        private void ShowControl(Control contr)
        {
            foreach (Control c in this.splitContainer2.Panel1.Controls)
            {
                c.Visible = false;
            }

            if (contr.Dock != DockStyle.Fill)
            {
                contr.Dock = DockStyle.Fill;
            }
            contr.Visible = true;
        }

        /// <summary>
        /// Clears text, list items and combo items one level inside each tab or group box. Check
        /// and radio boxes are left as they are.
        /// </summary>
        public void SetControlsNull()
        {
            foreach (TabPage tp in tabControl1.TabPages)
            {
                foreach (Control c in tp.Controls)
                {
                    if (c is GroupBox)
                    {
                        GroupBox gb = (GroupBox)c;
                        foreach (Control con in gb.Controls)
                        {
                            this.ClearData(con);
                        }
                    }
                    else
                    {
                        this.ClearData(c);
                    }
                }
            }
        }
        private void ClearData(Control contr)
        {
            if (contr is TextBox)
            {
                TextBox tb = (TextBox)contr;
                tb.Text = "";
            }
            else if (contr is ListBox)
            {
                ListBox lb = (ListBox)contr;
                lb.Items.Clear();
            }
            else if (contr is ComboBox)
            {
                ComboBox cb = (ComboBox)contr;
                cb.Items.Clear();
            }
        }

        private static bool isDownPostUrl = false;
        /// <summary>
        /// timAuto is enabled from the start. The first tick while the form is visible disables it,
        /// so fixed-time mode starts at most once from here.
        /// </summary>
        private void timAuto_Tick(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                timAuto.Enabled = false;
                if (config == null)
                {
                    config = Common.GetConfig();
                }

                if (config.isfixedtime)
                {
                    autodialog = new FormAutoMode();
                    autodialog.config = this.config;
                    autodialog.mainFrm = this;
                    autodialog.Run();
                }
            }
        }




    }
}

namespace AmazonSearch
{
public partial class frmMain
{
	#region Windows フォーム デザイナで生成されたコード
	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.imlMain = new System.Windows.Forms.ImageList(this.components);
		this.imlMain32 = new System.Windows.Forms.ImageList(this.components);
		this.ttpMain = new System.Windows.Forms.ToolTip(this.components);
		this.pnlTitle = new System.Windows.Forms.Panel();
		this.label8 = new System.Windows.Forms.Label();
		this.lnkNH = new System.Windows.Forms.LinkLabel();
		this.cmdCloseProductInfo = new System.Windows.Forms.Button();
		this.sttMain = new System.Windows.Forms.StatusBar();
		this.pnlSearch = new System.Windows.Forms.Panel();
		this.label4 = new System.Windows.Forms.Label();
		this.cmdCloseSearch = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.txtSearch = new System.Windows.Forms.TextBox();
		this.optKeyword = new System.Windows.Forms.RadioButton();
		this.optCustomSearch = new System.Windows.Forms.RadioButton();
		this.lstType = new System.Windows.Forms.CheckedListBox();
		this.label2 = new System.Windows.Forms.Label();
		this.treLocation = new System.Windows.Forms.TreeView();
		this.cmdExtend = new System.Windows.Forms.Button();
		this.cmdSearch = new System.Windows.Forms.Button();
		this.fraExtend = new System.Windows.Forms.GroupBox();
		this.chkDate = new System.Windows.Forms.CheckBox();
		this.optPast = new System.Windows.Forms.RadioButton();
		this.numPast = new System.Windows.Forms.NumericUpDown();
		this.cmbPast = new System.Windows.Forms.ComboBox();
		this.label9 = new System.Windows.Forms.Label();
		this.optRange = new System.Windows.Forms.RadioButton();
		this.datFrom = new System.Windows.Forms.DateTimePicker();
		this.label5 = new System.Windows.Forms.Label();
		this.datTo = new System.Windows.Forms.DateTimePicker();
		this.chkPrice = new System.Windows.Forms.CheckBox();
		this.numPriceFrom = new System.Windows.Forms.NumericUpDown();
		this.label6 = new System.Windows.Forms.Label();
		this.numPriceTo = new System.Windows.Forms.NumericUpDown();
		this.label7 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.splSearch = new System.Windows.Forms.Splitter();
		this.webMain = new AxSHDocVw.AxWebBrowser();
		this.splInfo = new System.Windows.Forms.Splitter();
		this.lsvResult = new System.Windows.Forms.ListView();
		this.clmProductName = new System.Windows.Forms.ColumnHeader();
		this.clmPrice = new System.Windows.Forms.ColumnHeader();
		this.clmCatalog = new System.Windows.Forms.ColumnHeader();
		this.clmASIN = new System.Windows.Forms.ColumnHeader();
		this.clmReleaseDate = new System.Windows.Forms.ColumnHeader();
		this.clmAuthorArtist = new System.Windows.Forms.ColumnHeader();
		this.clmManufacturer = new System.Windows.Forms.ColumnHeader();
		this.clmUsedPrice = new System.Windows.Forms.ColumnHeader();
		this.clmSalesRank = new System.Windows.Forms.ColumnHeader();
		this.clmMedia = new System.Windows.Forms.ColumnHeader();
		this.clmAvailability = new System.Windows.Forms.ColumnHeader();
		this.popupListView = new System.Windows.Forms.ContextMenu();
		this.mnuViewMode = new System.Windows.Forms.MenuItem();
		this.mnuShowIcon_popup = new System.Windows.Forms.MenuItem();
		this.mnuShowList_popup = new System.Windows.Forms.MenuItem();
		this.mnuShowDetail_popup = new System.Windows.Forms.MenuItem();
		this.menuItem8 = new System.Windows.Forms.MenuItem();
		this.mnuCopy_popup = new System.Windows.Forms.MenuItem();
		this.mnuSelectApp_popup = new System.Windows.Forms.MenuItem();
		this.mnuMain = new System.Windows.Forms.MainMenu();
		this.mnuSearch = new System.Windows.Forms.MenuItem();
		this.mnuNew = new System.Windows.Forms.MenuItem();
		this.menuItem5 = new System.Windows.Forms.MenuItem();
		this.mnuSaveHTML = new System.Windows.Forms.MenuItem();
		this.mnuSaveText = new System.Windows.Forms.MenuItem();
		this.menuItem10 = new System.Windows.Forms.MenuItem();
		this.mnuExit = new System.Windows.Forms.MenuItem();
		this.mnuEdit = new System.Windows.Forms.MenuItem();
		this.mnuCopy = new System.Windows.Forms.MenuItem();
		this.mnuSelectAll = new System.Windows.Forms.MenuItem();
		this.menuItem18 = new System.Windows.Forms.MenuItem();
		this.mnuSetting = new System.Windows.Forms.MenuItem();
		this.mnuVisible = new System.Windows.Forms.MenuItem();
		this.mnuSearchPanel = new System.Windows.Forms.MenuItem();
		this.mnuProductInfoPanel = new System.Windows.Forms.MenuItem();
		this.menuItem1 = new System.Windows.Forms.MenuItem();
		this.mnuShowIcon = new System.Windows.Forms.MenuItem();
		this.mnuShowList = new System.Windows.Forms.MenuItem();
		this.mnuShowDetail = new System.Windows.Forms.MenuItem();
		this.menuItem3 = new System.Windows.Forms.MenuItem();
		this.mnuSkin = new System.Windows.Forms.MenuItem();
		this.mnuFontSet = new System.Windows.Forms.MenuItem();
		this.mnuHelpParent = new System.Windows.Forms.MenuItem();
		this.mnuHelp = new System.Windows.Forms.MenuItem();
		this.menuItem2 = new System.Windows.Forms.MenuItem();
		this.mnuNH = new System.Windows.Forms.MenuItem();
		this.mnuVersion = new System.Windows.Forms.MenuItem();
		this.dlgSave = new System.Windows.Forms.SaveFileDialog();
		this.dlgFont = new System.Windows.Forms.FontDialog();
		this.pnlTitle.SuspendLayout();
		this.pnlSearch.SuspendLayout();
		this.fraExtend.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numPast)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numPriceFrom)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numPriceTo)).BeginInit();
		this.SuspendLayout();
		// 
		// pnlTitle
		// 
		this.pnlTitle.BackColor = System.Drawing.Color.White;
		this.pnlTitle.Controls.AddRange(new System.Windows.Forms.Control[] {
									   this.cmdCloseProductInfo,
									   this.lnkNH,
									   this.label8});
		this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlTitle.Name = "pnlTitle";
		this.pnlTitle.Size = new System.Drawing.Size(1000, 40);
		this.pnlTitle.TabIndex = 0;
		// 
		// label8
		// 
		this.label8.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold);
		this.label8.Location = new System.Drawing.Point(12, 10);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(320, 24);
		this.label8.TabIndex = 0;
		this.label8.Text = "Amazon 商品検索";
		// 
		// lnkNH
		// 
		this.lnkNH.Location = new System.Drawing.Point(344, 16);
		this.lnkNH.Name = "lnkNH";
		this.lnkNH.Size = new System.Drawing.Size(200, 16);
		this.lnkNH.TabIndex = 1;
		this.lnkNH.TabStop = true;
		this.lnkNH.Text = "Sample Studio のホームページ";
		this.lnkNH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNH_LinkClicked);
		// 
		// cmdCloseProductInfo
		// 
		this.cmdCloseProductInfo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.cmdCloseProductInfo.Location = new System.Drawing.Point(856, 10);
		this.cmdCloseProductInfo.Name = "cmdCloseProductInfo";
		this.cmdCloseProductInfo.Size = new System.Drawing.Size(136, 22);
		this.cmdCloseProductInfo.TabIndex = 2;
		this.cmdCloseProductInfo.Text = "商品情報を閉じる ×";
		this.ttpMain.SetToolTip(this.cmdCloseProductInfo, "商品情報パネルを閉じます");
		this.cmdCloseProductInfo.Click += new System.EventHandler(this.cmdCloseProductInfo_Click);
		// 
		// sttMain
		// 
		this.sttMain.Name = "sttMain";
		this.sttMain.Size = new System.Drawing.Size(1000, 22);
		this.sttMain.TabIndex = 6;
		this.sttMain.Text = "準備完了";
		this.sttMain.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.sttMain_PanelClick);
		// 
		// pnlSearch
		// 
		this.pnlSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
										this.fraExtend,
										this.cmdSearch,
										this.cmdExtend,
										this.treLocation,
										this.label2,
										this.lstType,
										this.optCustomSearch,
										this.optKeyword,
										this.txtSearch,
										this.label1,
										this.cmdCloseSearch,
										this.label4});
		this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Left;
		this.pnlSearch.Name = "pnlSearch";
		this.pnlSearch.Size = new System.Drawing.Size(232, 638);
		this.pnlSearch.TabIndex = 1;
		// 
		// label4
		// 
		this.label4.Location = new System.Drawing.Point(8, 8);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(160, 16);
		this.label4.TabIndex = 0;
		this.label4.Text = "商品の検索";
		// 
		// cmdCloseSearch
		// 
		this.cmdCloseSearch.Location = new System.Drawing.Point(204, 4);
		this.cmdCloseSearch.Name = "cmdCloseSearch";
		this.cmdCloseSearch.Size = new System.Drawing.Size(20, 20);
		this.cmdCloseSearch.TabIndex = 11;
		this.cmdCloseSearch.Text = "×";
		this.ttpMain.SetToolTip(this.cmdCloseSearch, "検索パネルを閉じます");
		this.cmdCloseSearch.Click += new System.EventHandler(this.cmdCloseSearch_Click);
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 32);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(216, 16);
		this.label1.TabIndex = 1;
		this.label1.Text = "検索ワード(&W)：";
		// 
		// txtSearch
		// 
		this.txtSearch.Location = new System.Drawing.Point(8, 50);
		this.txtSearch.Name = "txtSearch";
		this.txtSearch.Size = new System.Drawing.Size(216, 19);
		this.txtSearch.TabIndex = 2;
		this.txtSearch.Text = "";
		// 
		// optKeyword
		// 
		this.optKeyword.Location = new System.Drawing.Point(8, 76);
		this.optKeyword.Name = "optKeyword";
		this.optKeyword.Size = new System.Drawing.Size(104, 16);
		this.optKeyword.TabIndex = 3;
		this.optKeyword.Text = "キーワード(&K)";
		// 
		// optCustomSearch
		// 
		this.optCustomSearch.Location = new System.Drawing.Point(120, 76);
		this.optCustomSearch.Name = "optCustomSearch";
		this.optCustomSearch.Size = new System.Drawing.Size(104, 16);
		this.optCustomSearch.TabIndex = 4;
		this.optCustomSearch.Text = "詳細(&T)";
		this.optCustomSearch.CheckedChanged += new System.EventHandler(this.optCustomSearch_CheckedChanged);
		// 
		// lstType
		// 
		this.lstType.CheckOnClick = true;
		this.lstType.Enabled = false;
		this.lstType.Items.AddRange(new object[] {
							"作者",
							"アーティスト",
							"ASIN",
							"出演者",
							"監督",
							"メーカー"});
		this.lstType.Location = new System.Drawing.Point(24, 98);
		this.lstType.Name = "lstType";
		this.lstType.Size = new System.Drawing.Size(200, 100);
		this.lstType.TabIndex = 5;
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(8, 206);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(216, 16);
		this.label2.TabIndex = 6;
		this.label2.Text = "検索範囲(&L)：";
		// 
		// treLocation
		// 
		this.treLocation.CheckBoxes = true;
		this.treLocation.Location = new System.Drawing.Point(8, 224);
		this.treLocation.Name = "treLocation";
		this.treLocation.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode("すべて", new System.Windows.Forms.TreeNode[] {
								new System.Windows.Forms.TreeNode("洋書"),
								new System.Windows.Forms.TreeNode("和書"),
								new System.Windows.Forms.TreeNode("音楽"),
								new System.Windows.Forms.TreeNode("クラシック"),
								new System.Windows.Forms.TreeNode("DVD"),
								new System.Windows.Forms.TreeNode("ビデオ"),
								new System.Windows.Forms.TreeNode("ソフトウェア"),
								new System.Windows.Forms.TreeNode("TVゲーム"),
								new System.Windows.Forms.TreeNode("エレクトロニクス"),
								new System.Windows.Forms.TreeNode("ホーム＆キッチン")})});
		this.treLocation.Size = new System.Drawing.Size(216, 200);
		this.treLocation.TabIndex = 7;
		this.treLocation.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treLocation_AfterCheck);
		// 
		// cmdExtend
		// 
		this.cmdExtend.Location = new System.Drawing.Point(8, 432);
		this.cmdExtend.Name = "cmdExtend";
		this.cmdExtend.Size = new System.Drawing.Size(104, 24);
		this.cmdExtend.TabIndex = 8;
		this.cmdExtend.Text = "拡張検索>>";
		this.cmdExtend.Click += new System.EventHandler(this.cmdExtend_Click);
		// 
		// cmdSearch
		// 
		this.cmdSearch.Location = new System.Drawing.Point(120, 432);
		this.cmdSearch.Name = "cmdSearch";
		this.cmdSearch.Size = new System.Drawing.Size(104, 24);
		this.cmdSearch.TabIndex = 9;
		this.cmdSearch.Text = "検索(&S)";
		this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
		// 
		// fraExtend
		// 
		this.fraExtend.Controls.AddRange(new System.Windows.Forms.Control[] {
										this.label7,
										this.numPriceTo,
										this.label6,
										this.numPriceFrom,
										this.chkPrice,
										this.datTo,
										this.label5,
										this.datFrom,
										this.optRange,
										this.label9,
										this.cmbPast,
										this.numPast,
										this.optPast,
										this.label3,
										this.chkDate});
		this.fraExtend.Location = new System.Drawing.Point(8, 464);
		this.fraExtend.Name = "fraExtend";
		this.fraExtend.Size = new System.Drawing.Size(216, 168);
		this.fraExtend.TabIndex = 10;
		this.fraExtend.TabStop = false;
		this.fraExtend.Text = "拡張検索";
		// 
		// chkDate
		// 
		this.chkDate.Location = new System.Drawing.Point(8, 16);
		this.chkDate.Name = "chkDate";
		this.chkDate.Size = new System.Drawing.Size(96, 16);
		this.chkDate.TabIndex = 0;
		this.chkDate.Text = "発売日(&D)";
		this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(104, 18);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(104, 16);
		this.label3.TabIndex = 1;
		this.label3.Text = "で絞り込む";
		// 
		// optPast
		// 
		this.optPast.Location = new System.Drawing.Point(16, 38);
		this.optPast.Name = "optPast";
		this.optPast.Size = new System.Drawing.Size(52, 16);
		this.optPast.TabIndex = 2;
		this.optPast.Text = "過去";
		// 
		// numPast
		// 
		this.numPast.Location = new System.Drawing.Point(72, 36);
		this.numPast.Name = "numPast";
		this.numPast.Size = new System.Drawing.Size(48, 19);
		this.numPast.TabIndex = 3;
		// 
		// cmbPast
		// 
		this.cmbPast.Items.AddRange(new object[] {
							"日",
							"月",
							"年"});
		this.cmbPast.Location = new System.Drawing.Point(124, 36);
		this.cmbPast.Name = "cmbPast";
		this.cmbPast.Size = new System.Drawing.Size(44, 20);
		this.cmbPast.TabIndex = 4;
		this.cmbPast.Text = "月";
		// 
		// label9
		// 
		this.label9.Location = new System.Drawing.Point(172, 40);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(36, 16);
		this.label9.TabIndex = 5;
		this.label9.Text = "以内";
		// 
		// optRange
		// 
		this.optRange.Location = new System.Drawing.Point(16, 62);
		this.optRange.Name = "optRange";
		this.optRange.Size = new System.Drawing.Size(52, 16);
		this.optRange.TabIndex = 6;
		this.optRange.Text = "期間";
		// 
		// datFrom
		// 
		this.datFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.datFrom.Location = new System.Drawing.Point(72, 60);
		this.datFrom.Name = "datFrom";
		this.datFrom.Size = new System.Drawing.Size(136, 19);
		this.datFrom.TabIndex = 7;
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(52, 86);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(16, 16);
		this.label5.TabIndex = 8;
		this.label5.Text = "～";
		// 
		// datTo
		// 
		this.datTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.datTo.Location = new System.Drawing.Point(72, 84);
		this.datTo.Name = "datTo";
		this.datTo.Size = new System.Drawing.Size(136, 19);
		this.datTo.TabIndex = 9;
		// 
		// chkPrice
		// 
		this.chkPrice.Location = new System.Drawing.Point(8, 112);
		this.chkPrice.Name = "chkPrice";
		this.chkPrice.Size = new System.Drawing.Size(200, 16);
		this.chkPrice.TabIndex = 10;
		this.chkPrice.Text = "価格(&P)で絞り込む";
		this.chkPrice.CheckedChanged += new System.EventHandler(this.chkPrice_CheckedChanged);
		// 
		// numPriceFrom
		// 
		this.numPriceFrom.Location = new System.Drawing.Point(16, 136);
		this.numPriceFrom.Maximum = new System.Decimal(new int[] {
									999999,
									0,
									0,
									0});
		this.numPriceFrom.Name = "numPriceFrom";
		this.numPriceFrom.Size = new System.Drawing.Size(72, 19);
		this.numPriceFrom.TabIndex = 11;
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(92, 140);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(16, 16);
		this.label6.TabIndex = 12;
		this.label6.Text = "～";
		// 
		// numPriceTo
		// 
		this.numPriceTo.Location = new System.Drawing.Point(112, 136);
		this.numPriceTo.Maximum = new System.Decimal(new int[] {
									999999,
									0,
									0,
									0});
		this.numPriceTo.Name = "numPriceTo";
		this.numPriceTo.Size = new System.Drawing.Size(72, 19);
		this.numPriceTo.TabIndex = 13;
		this.numPriceTo.Value = new System.Decimal(new int[] {
									999999,
									0,
									0,
									0});
		// 
		// label7
		// 
		this.label7.Location = new System.Drawing.Point(188, 140);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(20, 16);
		this.label7.TabIndex = 14;
		this.label7.Text = "円";
		// 
		// splSearch
		// 
		this.splSearch.Location = new System.Drawing.Point(232, 40);
		this.splSearch.Name = "splSearch";
		this.splSearch.Size = new System.Drawing.Size(4, 638);
		this.splSearch.TabIndex = 2;
		this.splSearch.TabStop = false;
		this.splSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splSearch_MouseDown);
		// 
		// webMain
		// 
		this.webMain.Dock = System.Windows.Forms.DockStyle.Right;
		this.webMain.Location = new System.Drawing.Point(680, 40);
		this.webMain.Name = "webMain";
		this.webMain.Size = new System.Drawing.Size(320, 638);
		this.webMain.TabIndex = 5;
		// 
		// splInfo
		// 
		this.splInfo.Dock = System.Windows.Forms.DockStyle.Right;
		this.splInfo.Location = new System.Drawing.Point(676, 40);
		this.splInfo.Name = "splInfo";
		this.splInfo.Size = new System.Drawing.Size(4, 638);
		this.splInfo.TabIndex = 4;
		this.splInfo.TabStop = false;
		this.splInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splInfo_MouseDown);
		// 
		// lsvResult
		// 
		this.lsvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.clmProductName,
									this.clmPrice,
									this.clmCatalog,
									this.clmASIN,
									this.clmReleaseDate,
									this.clmAuthorArtist,
									this.clmManufacturer,
									this.clmUsedPrice,
									this.clmSalesRank,
									this.clmMedia,
									this.clmAvailability});
		this.lsvResult.ContextMenu = this.popupListView;
		this.lsvResult.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lsvResult.FullRowSelect = true;
		this.lsvResult.HideSelection = false;
		this.lsvResult.LargeImageList = this.imlMain32;
		this.lsvResult.Location = new System.Drawing.Point(236, 40);
		this.lsvResult.Name = "lsvResult";
		this.lsvResult.Size = new System.Drawing.Size(440, 638);
		this.lsvResult.SmallImageList = this.imlMain;
		this.lsvResult.TabIndex = 3;
		this.lsvResult.View = System.Windows.Forms.View.Details;
		this.lsvResult.Click += new System.EventHandler(this.lsvResult_Click);
		this.lsvResult.DoubleClick += new System.EventHandler(this.lsvResult_DoubleClick);
		this.lsvResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvResult_ColumnClick);
		this.lsvResult.SelectedIndexChanged += new System.EventHandler(this.lsvResult_SelectedIndexChanged);
		// 
		// clmProductName
		// 
		this.clmProductName.Text = "商品名";
		this.clmProductName.Width = 300;
		// 
		// clmPrice
		// 
		this.clmPrice.Text = "価格";
		this.clmPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.clmPrice.Width = 80;
		// 
		// clmCatalog
		// 
		this.clmCatalog.Text = "種類";
		this.clmCatalog.Width = 80;
		// 
		// clmASIN
		// 
		this.clmASIN.Text = "ASIN";
		this.clmASIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.clmASIN.Width = 100;
		// 
		// clmReleaseDate
		// 
		this.clmReleaseDate.Text = "発売日";
		this.clmReleaseDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.clmReleaseDate.Width = 80;
		// 
		// clmAuthorArtist
		// 
		this.clmAuthorArtist.Text = "作者・アーティスト";
		this.clmAuthorArtist.Width = 150;
		// 
		// clmManufacturer
		// 
		this.clmManufacturer.Text = "出版元";
		this.clmManufacturer.Width = 150;
		// 
		// clmUsedPrice
		// 
		this.clmUsedPrice.Text = "中古価格";
		this.clmUsedPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.clmUsedPrice.Width = 80;
		// 
		// clmSalesRank
		// 
		this.clmSalesRank.Text = "セールスランク";
		this.clmSalesRank.Width = 80;
		// 
		// clmMedia
		// 
		this.clmMedia.Text = "媒体";
		this.clmMedia.Width = 90;
		// 
		// clmAvailability
		// 
		this.clmAvailability.Text = "発送可能時期";
		this.clmAvailability.Width = 200;
		// 
		// popupListView
		// 
		this.popupListView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuViewMode,
									this.menuItem8,
									this.mnuCopy_popup,
									this.mnuSelectApp_popup});
		// 
		// mnuViewMode
		// 
		this.mnuViewMode.Index = 0;
		this.mnuViewMode.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuShowIcon_popup,
									this.mnuShowList_popup,
									this.mnuShowDetail_popup});
		this.mnuViewMode.Text = "表示(&V)";
		// 
		// mnuShowIcon_popup
		// 
		this.mnuShowIcon_popup.Index = 0;
		this.mnuShowIcon_popup.RadioCheck = true;
		this.mnuShowIcon_popup.Text = "アイコン(&I)";
		this.mnuShowIcon_popup.Click += new System.EventHandler(this.mnuShowIcon_Click);
		// 
		// mnuShowList_popup
		// 
		this.mnuShowList_popup.Index = 1;
		this.mnuShowList_popup.RadioCheck = true;
		this.mnuShowList_popup.Text = "一覧(&L)";
		this.mnuShowList_popup.Click += new System.EventHandler(this.mnuShowList_Click);
		// 
		// mnuShowDetail_popup
		// 
		this.mnuShowDetail_popup.Checked = true;
		this.mnuShowDetail_popup.Index = 2;
		this.mnuShowDetail_popup.RadioCheck = true;
		this.mnuShowDetail_popup.Text = "詳細(&D)";
		this.mnuShowDetail_popup.Click += new System.EventHandler(this.mnuShowDetail_Click);
		// 
		// menuItem8
		// 
		this.menuItem8.Index = 1;
		this.menuItem8.Text = "-";
		// 
		// mnuCopy_popup
		// 
		this.mnuCopy_popup.Index = 2;
		this.mnuCopy_popup.Text = "コピー(&C)";
		this.mnuCopy_popup.Click += new System.EventHandler(this.mnuCopy_Click);
		// 
		// mnuSelectApp_popup
		// 
		this.mnuSelectApp_popup.Index = 3;
		this.mnuSelectApp_popup.Text = "すべて選択(&A)";
		this.mnuSelectApp_popup.Click += new System.EventHandler(this.mnuSelectAll_Click);
		// 
		// mnuMain
		// 
		this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuSearch,
									this.mnuEdit,
									this.mnuVisible,
									this.mnuHelpParent});
		// 
		// mnuSearch
		// 
		this.mnuSearch.Index = 0;
		this.mnuSearch.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuNew,
									this.menuItem5,
									this.mnuSaveHTML,
									this.mnuSaveText,
									this.menuItem10,
									this.mnuExit});
		this.mnuSearch.Text = "ファイル(&F)";
		// 
		// mnuNew
		// 
		this.mnuNew.Index = 0;
		this.mnuNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
		this.mnuNew.Text = "新規検索(&N)";
		this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
		// 
		// menuItem5
		// 
		this.menuItem5.Index = 1;
		this.menuItem5.Text = "-";
		// 
		// mnuSaveHTML
		// 
		this.mnuSaveHTML.Index = 2;
		this.mnuSaveHTML.Text = "HTMLで保存(&H)...";
		this.mnuSaveHTML.Click += new System.EventHandler(this.mnuSaveHTML_Click);
		// 
		// mnuSaveText
		// 
		this.mnuSaveText.Index = 3;
		this.mnuSaveText.Text = "テキストで保存(&T)...";
		this.mnuSaveText.Click += new System.EventHandler(this.mnuSaveText_Click);
		// 
		// menuItem10
		// 
		this.menuItem10.Index = 4;
		this.menuItem10.Text = "-";
		// 
		// mnuExit
		// 
		this.mnuExit.Index = 5;
		this.mnuExit.Text = "終了(&X)";
		this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
		// 
		// mnuEdit
		// 
		this.mnuEdit.Index = 1;
		this.mnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuCopy,
									this.mnuSelectAll,
									this.menuItem18,
									this.mnuSetting});
		this.mnuEdit.Text = "編集(&E)";
		// 
		// mnuCopy
		// 
		this.mnuCopy.Index = 0;
		this.mnuCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
		this.mnuCopy.Text = "コピー(&C)";
		this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
		// 
		// mnuSelectAll
		// 
		this.mnuSelectAll.Index = 1;
		this.mnuSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
		this.mnuSelectAll.Text = "すべて選択(&A)";
		this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
		// 
		// menuItem18
		// 
		this.menuItem18.Index = 2;
		this.menuItem18.Text = "-";
		// 
		// mnuSetting
		// 
		this.mnuSetting.Index = 3;
		this.mnuSetting.Text = "設定(&O)...";
		this.mnuSetting.Click += new System.EventHandler(this.mnuSetting_Click);
		// 
		// mnuVisible
		// 
		this.mnuVisible.Index = 2;
		this.mnuVisible.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuSearchPanel,
									this.mnuProductInfoPanel,
									this.menuItem1,
									this.mnuShowIcon,
									this.mnuShowList,
									this.mnuShowDetail,
									this.menuItem3,
									this.mnuSkin,
									this.mnuFontSet});
		this.mnuVisible.Text = "表示(&V)";
		this.mnuVisible.Popup += new System.EventHandler(this.mnuVisible_Click);
		// 
		// mnuSearchPanel
		// 
		this.mnuSearchPanel.Checked = true;
		this.mnuSearchPanel.Index = 0;
		this.mnuSearchPanel.Text = "検索パネル(&S)";
		this.mnuSearchPanel.Click += new System.EventHandler(this.mnuSearchPanel_Click);
		// 
		// mnuProductInfoPanel
		// 
		this.mnuProductInfoPanel.Checked = true;
		this.mnuProductInfoPanel.Index = 1;
		this.mnuProductInfoPanel.Text = "商品情報パネル(&P)";
		this.mnuProductInfoPanel.Click += new System.EventHandler(this.mnuProductInfoPanel_Click);
		// 
		// menuItem1
		// 
		this.menuItem1.Index = 2;
		this.menuItem1.Text = "-";
		// 
		// mnuShowIcon
		// 
		this.mnuShowIcon.Index = 3;
		this.mnuShowIcon.RadioCheck = true;
		this.mnuShowIcon.Text = "アイコン(&I)";
		this.mnuShowIcon.Click += new System.EventHandler(this.mnuShowIcon_Click);
		// 
		// mnuShowList
		// 
		this.mnuShowList.Index = 4;
		this.mnuShowList.RadioCheck = true;
		this.mnuShowList.Text = "一覧(&L)";
		this.mnuShowList.Click += new System.EventHandler(this.mnuShowList_Click);
		// 
		// mnuShowDetail
		// 
		this.mnuShowDetail.Checked = true;
		this.mnuShowDetail.Index = 5;
		this.mnuShowDetail.RadioCheck = true;
		this.mnuShowDetail.Text = "詳細(&D)";
		this.mnuShowDetail.Click += new System.EventHandler(this.mnuShowDetail_Click);
		// 
		// menuItem3
		// 
		this.menuItem3.Index = 6;
		this.menuItem3.Text = "-";
		// 
		// mnuSkin
		// 
		this.mnuSkin.Index = 7;
		this.mnuSkin.Text = "スキン(&K)";
		// 
		// mnuFontSet
		// 
		this.mnuFontSet.Index = 8;
		this.mnuFontSet.Text = "フォント(&F)...";
		this.mnuFontSet.Click += new System.EventHandler(this.mnuFontSet_Click);
		// 
		// mnuHelpParent
		// 
		this.mnuHelpParent.Index = 3;
		this.mnuHelpParent.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuHelp,
									this.menuItem2,
									this.mnuNH,
									this.mnuVersion});
		this.mnuHelpParent.Text = "ヘルプ(&H)";
		// 
		// mnuHelp
		// 
		this.mnuHelp.Index = 0;
		this.mnuHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
		this.mnuHelp.Text = "ヘルプ(&H)";
		this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
		// 
		// menuItem2
		// 
		this.menuItem2.Index = 1;
		this.menuItem2.Text = "-";
		// 
		// mnuNH
		// 
		this.mnuNH.Index = 2;
		this.mnuNH.Text = "Sample Studio のホームページ(&W)";
		this.mnuNH.Click += new System.EventHandler(this.mnuNH_Click);
		// 
		// mnuVersion
		// 
		this.mnuVersion.Index = 3;
		this.mnuVersion.Text = "バージョン情報(&A)...";
		this.mnuVersion.Click += new System.EventHandler(this.mnuVersion_Click);
		// 
		// frmMain
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
		this.ClientSize = new System.Drawing.Size(1000, 700);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
									  this.lsvResult,
									  this.splInfo,
									  this.webMain,
									  this.splSearch,
									  this.pnlSearch,
									  this.pnlTitle,
									  this.sttMain});
		this.Menu = this.mnuMain;
		this.Name = "frmMain";
		this.Text = "AmazonSearch";
		this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
		this.Load += new System.EventHandler(this.frmMain_Load);
		this.pnlTitle.ResumeLayout(false);
		this.pnlSearch.ResumeLayout(false);
		this.fraExtend.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.numPast)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numPriceFrom)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numPriceTo)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
}

/*
 * Main window of a desktop product search client that queries the Amazon search web service and
 * shows the results in a list and a web browser pane. A search walks every checked location and
 * search type, fetches pages through the service proxy, filters and de-duplicates the products,
 * and appends each one to both AmazonResult and lsvResult; each list row's Tag holds that
 * product's index in AmazonResult. Every view, copy or save goes through ExportHTML, which fills
 * the current skin's template files under html\<skin> with the product fields. The skin, export
 * tag, double-click action and list font are read from setting.dat on load and written back in the
 * same order on close.
 */
namespace AmazonSearch
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Threading;
	using System.Text;
	using System.IO;
	using System.Xml.Serialization;

/// <summary>
/// frmMain の概要の説明です。
/// </summary>
public partial class frmMain : System.Windows.Forms.Form
{
	private System.Windows.Forms.ImageList imlMain;
	private System.Windows.Forms.Panel pnlTitle;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.LinkLabel lnkNH;
	private System.Windows.Forms.StatusBar sttMain;
	private System.Windows.Forms.Panel pnlSearch;
	private System.Windows.Forms.Button cmdSearch;
	private System.Windows.Forms.Button cmdExtend;
	private System.Windows.Forms.GroupBox fraExtend;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.NumericUpDown numPriceFrom;
	private System.Windows.Forms.CheckBox chkPrice;
	private System.Windows.Forms.DateTimePicker datTo;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.DateTimePicker datFrom;
	private System.Windows.Forms.RadioButton optRange;
	private System.Windows.Forms.ComboBox cmbPast;
	private System.Windows.Forms.NumericUpDown numPast;
	private System.Windows.Forms.RadioButton optPast;
	private System.Windows.Forms.CheckBox chkDate;
	private System.Windows.Forms.TreeView treLocation;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Splitter splSearch;
	private System.Windows.Forms.NumericUpDown numPriceTo;
	private System.Windows.Forms.ListView lsvResult;
	private System.Windows.Forms.ImageList imlMain32;
	private System.Windows.Forms.Button cmdCloseSearch;
	private System.Windows.Forms.MainMenu mnuMain;
	private System.Windows.Forms.MenuItem mnuSearch;
	private System.Windows.Forms.MenuItem menuItem5;
	private System.Windows.Forms.MenuItem menuItem10;
	private System.Windows.Forms.MenuItem mnuNew;
	private System.Windows.Forms.MenuItem mnuSaveHTML;
	private System.Windows.Forms.MenuItem mnuSaveText;
	private System.Windows.Forms.MenuItem mnuExit;
	private System.Windows.Forms.MenuItem mnuSelectAll;
	private System.Windows.Forms.MenuItem menuItem18;
	private System.Windows.Forms.MenuItem mnuSetting;
	private System.Windows.Forms.MenuItem mnuEdit;
	private System.Windows.Forms.MenuItem mnuHelpParent;
	private System.Windows.Forms.MenuItem menuItem2;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.RadioButton optKeyword;
	private System.Windows.Forms.RadioButton optCustomSearch;
	private System.Windows.Forms.MenuItem mnuVisible;
	private System.Windows.Forms.MenuItem mnuSearchPanel;
	private System.Windows.Forms.MenuItem mnuNH;
	private System.Windows.Forms.MenuItem mnuVersion;
	private System.Windows.Forms.MenuItem mnuHelp;
	private System.Windows.Forms.ToolTip ttpMain;
	private System.Windows.Forms.CheckedListBox lstType;
	private System.Windows.Forms.TextBox txtSearch;
	/// <summary>
	/// Embedded browser control that shows the startup page and the HTML preview of the selected
	/// products.
	/// </summary>
	private AxSHDocVw.AxWebBrowser webMain;
	private System.Windows.Forms.MenuItem menuItem1;
	private System.Windows.Forms.MenuItem mnuShowIcon;
	private System.Windows.Forms.MenuItem mnuShowList;
	private System.Windows.Forms.MenuItem mnuShowDetail;
	private System.Windows.Forms.MenuItem mnuProductInfoPanel;
	private System.Windows.Forms.Button cmdCloseProductInfo;
	private System.Windows.Forms.ContextMenu popupListView;
	private System.Windows.Forms.MenuItem mnuViewMode;
	private System.Windows.Forms.MenuItem menuItem8;
	private System.Windows.Forms.MenuItem mnuShowIcon_popup;
	private System.Windows.Forms.MenuItem mnuShowList_popup;
	private System.Windows.Forms.MenuItem mnuShowDetail_popup;
	private System.Windows.Forms.Splitter splInfo;
	private System.Windows.Forms.ColumnHeader clmProductName;
	private System.Windows.Forms.ColumnHeader clmCatalog;
	private System.Windows.Forms.ColumnHeader clmPrice;
	private System.Windows.Forms.ColumnHeader clmASIN;
	private System.Windows.Forms.ColumnHeader clmReleaseDate;
	private System.Windows.Forms.ColumnHeader clmAuthorArtist;
	private System.Windows.Forms.ColumnHeader clmManufacturer;
	private System.Windows.Forms.ColumnHeader clmUsedPrice;
	private System.Windows.Forms.ColumnHeader clmSalesRank;
	private System.Windows.Forms.ColumnHeader clmMedia;
	private System.Windows.Forms.ColumnHeader clmAvailability;
	private System.Windows.Forms.MenuItem mnuCopy;
	private System.Windows.Forms.MenuItem menuItem3;
	private System.Windows.Forms.MenuItem mnuSkin;
	private System.Windows.Forms.SaveFileDialog dlgSave;
	private System.Windows.Forms.MenuItem mnuSelectApp_popup;
	private System.Windows.Forms.MenuItem mnuCopy_popup;
	private System.Windows.Forms.MenuItem mnuFontSet;
	private System.Windows.Forms.FontDialog dlgFont;
	/// <summary>
	/// Directory of the running executable, without a trailing separator; set on load and used to
	/// build every html, Temp.html, Export.html and setting.dat path.
	/// </summary>
	private string AppPath;
	/// <summary>
	/// All products collected by the current search, in arrival order; list rows refer to them by
	/// index through their Tag, so the order must not change while the rows exist.
	/// </summary>
	private ktcAmazonResult AmazonResult=new ktcAmazonResult();

	public frmMain()
	{
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();
	}

	/// <summary>
	/// 使用されているリソースに後処理を実行します。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	[STAThread]
	static void Main() 
	{
		Application.Run(new frmMain());
	}

	/// <summary>
	/// Puts the search panel into its default state, opens the startup page, builds the skin menu
	/// and then restores saved settings, falling back to the Default skin.
	/// </summary>
	private void frmMain_Load(object sender, System.EventArgs e)
	{
		treLocation.ExpandAll();
		fraExtend.Visible=false;
		// Setting Checked to true and then false makes CheckedChanged fire even if the box was
		// already unchecked, so the date controls' Enabled state always matches the box.
		chkDate.Checked=true;chkDate.Checked=false;
		chkPrice.Checked=true;chkPrice.Checked=false;
		// Checking the root makes treLocation_AfterCheck check every child; unchecking the first
		// child then leaves the others checked, and the mixed case keeps the root checked, so only
		// the first location is left out by default.
		treLocation.Nodes[0].Checked=true;
		treLocation.Nodes[0].Nodes[0].Checked=false;
		optPast.Checked=true;
		optKeyword.Checked=true;
		
		object x=System.Reflection.Missing.Value;
		AppPath=Application.ExecutablePath.Substring(0,Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));
		string inidoc=AppPath + @"\html\startup.html";
		webMain.Navigate(inidoc,ref x,ref x,ref x,ref x);

		// The comparer's column and direction are changed in lsvResult_ColumnClick; the list calls
		// it whenever Sort runs.
		lsvResult.ListViewItemSorter =ktCompare;
		// スキンメニューの読み込み
		string[] dnames=Directory.GetDirectories(AppPath+@"\html");
		// Sorting the directories case-insensitively keeps SkinList sorted for the BinarySearch
		// below; because SkinList and mnuSkin get their entries together in this same order, a
		// menu item's Index is also its SkinList index.
		Array.Sort(dnames,new System.Collections.CaseInsensitiveComparer());
		foreach(string dname in dnames){
			StreamReader stream = new StreamReader(dname+@"\info.txt", System.Text.Encoding.GetEncoding("Shift_JIS"));
			string o=stream.ReadToEnd();
			stream.Close();
			// A skin directory whose info.txt is empty gets no menu entry; the text of the file
			// becomes the menu caption.
			if(o != ""){
				MenuItem mnu=new MenuItem(o,new System.EventHandler(mnuSkinItem_Click));
				SkinList.Add(Path.GetFileName(dname));
				mnu.RadioCheck=true;
				mnuSkin.MenuItems.Add( mnu);
			}
		}
		// 設定の読み込み
		FileStream file=null;
		// Any failure while reading, such as a missing setting.dat, is ignored and the defaults
		// stay in place; values read before the failure are kept.
		try{
			file=new FileStream(AppPath+@"\setting.dat", FileMode.Open);
			BinaryReader stream = new BinaryReader(file);
			// 読み込みの順番は書き込みの順番と同じ
			SkinName=stream.ReadString();
			AssociatesTagForExport=stream.ReadString();
			DoubleClickAction=stream.ReadInt32();
			
			// フォント復元
			FontStyle fs=0;
			string fnt=stream.ReadString();
			float szs=stream.ReadSingle();
			if(stream.ReadBoolean())fs|=FontStyle.Bold;
			if(stream.ReadBoolean())fs|=FontStyle.Italic;
			if(stream.ReadBoolean())fs|=FontStyle.Underline;
			if(stream.ReadBoolean())fs|=FontStyle.Strikeout;
			lsvResult.Font=new Font(fnt,szs,fs);
			
			stream.Close();
		}catch(System.Exception){
			if(file!=null)file.Close();
		}
		// スキンのチェック。存在しない場合はデフォルトに
		try{
			// BinarySearch returns a negative number when the saved skin is not in SkinList, so
			// indexing the menu with it throws and the catch block falls back to the Default skin.
			int n=SkinList.BinarySearch(SkinName,new System.Collections.CaseInsensitiveComparer());
			mnuSkin.MenuItems[n].Checked=true;
		}catch(System.Exception){
			int n=SkinList.BinarySearch("Default",new System.Collections.CaseInsensitiveComparer());
			mnuSkin.MenuItems[n].Checked=true;
			SkinName="Default";
		}
	}

	/// <summary>
	/// Handles every skin menu item: moves the radio check to the clicked item, takes the skin name
	/// from SkinList at the same index and redraws the preview with the new templates.
	/// </summary>
	private void mnuSkinItem_Click(object sender, System.EventArgs e){
		foreach(MenuItem mnu in mnuSkin.MenuItems){
			mnu.Checked=false;
		}
		((MenuItem)sender).Checked=true;
		SkinName=(string)SkinList[((MenuItem)sender).Index];
		lsvResult_SelectedIndexChanged(null,null);
	}

	/// <summary>
	/// Keeps the root node and its children consistent: checking or unchecking the root applies
	/// that state to every child, and a child change sets the root checked unless no child is
	/// checked.
	/// </summary>
	private void treLocation_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		// Changing Checked inside this handler raises AfterCheck again, so the flag makes those
		// nested calls return at once.
		if(treLocation_AfterCheck_Mutex!=0)return;treLocation_AfterCheck_Mutex=1;
		// The root is recognised by comparing node text, so a child must not carry the same text
		// as the root.
		if(e.Node.Text==treLocation.Nodes[0].Text){
			foreach(TreeNode t in treLocation.Nodes[0].Nodes){
				t.Checked=treLocation.Nodes[0].Checked;
			}
		}else{
			bool _all,_none;
			_all=true;_none=true;
			foreach(TreeNode t in treLocation.Nodes[0].Nodes){
				if(t.Checked)_none=false;
				if(!t.Checked)_all=false;
			}
			if(_all){
				treLocation.Nodes[0].Checked=true;
			}else if(_none){
				// Example: with three children, checking one of them gives the mixed case and the
				// root is checked; unchecking all three unchecks the root.
				treLocation.Nodes[0].Checked=false;
			}else{
				treLocation.Nodes[0].Checked=true;
			}
		}
		treLocation_AfterCheck_Mutex=0;
	}

	/// <summary>
	/// Shows or hides the extended search frame; cmdSearch_Click reads the date and price filters
	/// only while this frame is visible.
	/// </summary>
	private void cmdExtend_Click(object sender, System.EventArgs e)
	{
		fraExtend.Visible=!fraExtend.Visible;
		cmdExtend.Text=fraExtend.Visible?"<<拡張検索":"拡張検索>>";
	}

	private void chkDate_CheckedChanged(object sender, System.EventArgs e)
	{
		// All date controls follow the date check box, so they are disabled together whenever the
		// date filter is off.
		optPast.Enabled=optRange.Enabled=numPast.Enabled=cmbPast.Enabled=datFrom.Enabled=datTo.Enabled=chkDate.Checked;
	}

	private void chkPrice_CheckedChanged(object sender, System.EventArgs e)
	{
		numPriceFrom.Enabled=numPriceTo.Enabled=chkPrice.Checked;
	}

	#region Search
	/// <summary>
	/// Re-entry flag for treLocation_AfterCheck; 1 while the handler is changing nodes itself.
	/// </summary>
	private static int treLocation_AfterCheck_Mutex=0;

	/// <summary>
	/// Maps a search mode name to an image index in the list's image lists; the ASIN case has its
	/// own index and any unknown mode gets 12.
	/// </summary>
	private int GetImageIndexFromSearchMode(string ASearchMode){
		switch(ASearchMode){
			case "asin-search":
				return 1;
			case "books-us":
				return 2;
			case "books-jp":
				return 3;
			case "music-jp":
				return 4;
			case "classical-jp":
				return 5;
			case "dvd-jp":
				return 6;
			case "vhs-jp":
				return 7;
			case "software-jp":
				return 8;
			case "videogames-jp":
				return 9;
			case "electronics-jp":
				return 10;
			case "kitchen-jp":
				return 11;
		}
		return 12;
	}
	/// <summary>
	/// 1 while a search is running; a second click on the search button then cancels, and column
	/// sorting is refused.
	/// </summary>
	private static int cmdSearch_Click_Mutex = 0;
	/// <summary>
	/// Set by a cancel click or by closing the form; the search loop checks it before each page
	/// request.
	/// </summary>
	private static bool SearchStop=false;
	/// <summary>
	/// Runs a whole search on the UI thread: validates the inputs, maps the checked locations and
	/// types to service names, then pages through results for every location and type pair; all
	/// exits go through the EXIT label so the button, header and flag are restored.
	/// </summary>
	private void cmdSearch_Click(object sender, System.EventArgs e)
	{
		// 検索中に検索ボタンが押されたら
		if(cmdSearch_Click_Mutex!=0){
			// This click arrives through the DoEvents calls of the running search; the button
			// stays disabled until that search reaches EXIT and re-enables it.
			SearchStop=true;
			cmdSearch.Enabled=false;
			return;
		}
		// -1 clears the remembered sort column so the first column click after the search starts a
		// new sort.
		ktCompare.ColumnIndex=-1; // 並び替え情報初期化
		cmdSearch_Click_Mutex=1;
		lsvResult.HeaderStyle=ColumnHeaderStyle.Nonclickable;
		sttMain.Text="amazon.co.jpへ接続中……";
		SearchStop=false;
		// Clear removes the columns as well as the rows, so the columns are rebuilt here; their
		// order must match the order in which SubItems are added for each product below.
		lsvResult.Clear();
		lsvResult.Columns.Add("商品名",300,HorizontalAlignment.Left);
		lsvResult.Columns.Add("価格",80,HorizontalAlignment.Right);
		lsvResult.Columns.Add("種類",80,HorizontalAlignment.Left);
		lsvResult.Columns.Add("ASIN",100,HorizontalAlignment.Right);
		lsvResult.Columns.Add("発売日",80,HorizontalAlignment.Right);
		lsvResult.Columns.Add("作者・アーティスト",150,HorizontalAlignment.Left);
		lsvResult.Columns.Add("出版元",150,HorizontalAlignment.Left);
		lsvResult.Columns.Add("中古価格",80,HorizontalAlignment.Right);
		lsvResult.Columns.Add("セールスランク",80,HorizontalAlignment.Left);
		lsvResult.Columns.Add("媒体",90,HorizontalAlignment.Left);
		lsvResult.Columns.Add("発送可能時期",200,HorizontalAlignment.Left);
		AmazonResult.Clear();
		cmdSearch.Text="キャンセル(&C)";
		
		bool chkDate_Checked=false;
		DateTime datFrom_Value=new DateTime(),datTo_Value=new DateTime();
		bool chkPrice_Checked=false;
		int numPriceFrom_Value=0,numPriceTo_Value=0;
		
		// Filters from the extended frame apply only while it is visible; otherwise the date and
		// price flags stay false and no filtering happens.
		if(fraExtend.Visible){
			// 拡張検索取得//////////////////////////////
			if(chkDate.Checked){
				chkDate_Checked=true;
				if(optPast.Checked){
					datTo_Value=DateTime.Now;
					// A month counts as 31 days and a year as 365; for example 2 with the month
					// unit sets the start 62 days before now and the end to now.
					switch(cmbPast.Text){
						case "日":
							datFrom_Value=DateTime.Now-new TimeSpan((int)(1*numPast.Value),0,0,0);
							break;
						case "月":
							datFrom_Value=DateTime.Now-new TimeSpan((int)(31*numPast.Value),0,0,0);
							break;
						case "年":
							datFrom_Value=DateTime.Now-new TimeSpan((int)(365*numPast.Value),0,0,0);
							break;
						// Any unit text other than the three expected ones aborts the search.
						default:
							MessageBox.Show("日付の指定が不正です。","エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
							sttMain.Text="検索は中止されました。";
							goto EXIT;
					}
				}else{
					datFrom_Value=datFrom.Value;
					datTo_Value=datTo.Value;
					if(datFrom_Value>datTo_Value){
						MessageBox.Show("日付の指定が不正です。","エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
						sttMain.Text="検索は中止されました。";
						goto EXIT;
					}
				}
			}
			if(chkPrice.Checked){
				chkPrice_Checked=true;
				// Prices are whole numbers; a lower bound above the upper bound aborts the search.
				numPriceFrom_Value=(int)numPriceFrom.Value;
				numPriceTo_Value=(int)numPriceTo.Value;
				if(numPriceFrom_Value>numPriceTo_Value){
					MessageBox.Show("価格の指定が不正です。","エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
					sttMain.Text="検索は中止されました。";
					goto EXIT;
				}
			}
		}
		string USW =txtSearch.Text;
		if(USW==""){
			MessageBox.Show("検索ワードが指定されていません。","AmazonApp",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			sttMain.Text="検索は中止されました。";
			goto EXIT;
		}
		// 範囲の取得/////////////////////////////////
		bool IsAllLocation=true;
		int LocationCheckedCount=0;
		foreach(TreeNode tn in treLocation.Nodes[0].Nodes){
			if(tn.Checked){
				IsAllLocation=false;
				LocationCheckedCount++;
			}
		}
		if(IsAllLocation){
			MessageBox.Show("検索範囲が指定されていません。","AmazonApp",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			sttMain.Text="検索は中止されました。";
			goto EXIT;
		}
		string[] STLocation;
		{
			// Child nodes map to service mode names by their Index, so the tree's children must
			// stay in exactly this order.
			string[] cvtTbl=new string[]{
				"books-us",
				"books-jp",
				"music-jp",
				"classical-jp",
				"dvd-jp",
				"vhs-jp",
				"software-jp",
				"videogames-jp",
				"electronics-jp",
				"kitchen-jp"};
			STLocation=new string[LocationCheckedCount];
			int p=0;
			foreach(TreeNode tn in treLocation.Nodes[0].Nodes){
				if(tn.Checked){
					STLocation[p++]=cvtTbl[tn.Index];
				}
			}
		}
		// 検索範囲の取得///////////////////////////////////////
		string[] STType;
		if(optKeyword.Checked){
			STType=new string[]{"KeywordSearch"};
		}else{
			if(lstType.CheckedItems.Count==0){
				MessageBox.Show("検索対象が指定されていません。","AmazonApp",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				sttMain.Text="検索は中止されました。";
				goto EXIT;
			}
			STType=new string[lstType.CheckedItems.Count];
			{
				int p=0;
				// Checked item positions in lstType map to request kinds by index, so the list
				// must keep this item order.
				string[] cvtTbl=new string[]{
					"AuthorSearch",
					"ArtistSearch",
					"AsinSearch",
					"ActorSearch",
					"DirectorSearch",
					"ManufacturerSearch"};
				foreach(int i in lstType.CheckedIndices){
					STType[p++]=cvtTbl[i];
				}
			}
		}
		// Each location and type pair is searched in turn; results from all pairs accumulate in
		// AmazonResult and the list.
		foreach(string SearchMode in STLocation){
			foreach(string SearchType in STType){
				//結果読み取りオブジェクト初期化
				AmazonSearch.jp.co.amazon.soap.AmazonSearchService aws=new jp.co.amazon.soap.AmazonSearchService();
				jp.co.amazon.soap.ProductInfo SearchResult=null;
				
				int iPage=1;
				while(true){
					sttMain.Text="検索中... 検索モード："+SearchMode+"  検索タイプ："+SearchType+"  ("+AmazonResult.GetCount()+"件)"; //測定用
					// DoEvents lets the list repaint and lets a cancel click or form close set
					// SearchStop before the next request.
					Application.DoEvents();Application.DoEvents();Application.DoEvents();
					if(SearchStop){
						sttMain.Text="検索はキャンセルされました。";
						goto EXIT;
					}
					// Every branch builds the matching request type with the same tag, token,
					// locale, mode, page, sales-rank sort and heavy detail level, then polls
					// IsCompleted with DoEvents so the window stays responsive while the call
					// runs.
					try{
						if(SearchType=="KeywordSearch"){
							jp.co.amazon.soap.KeywordRequest keywordmessage = new jp.co.amazon.soap.KeywordRequest();
							keywordmessage.tag = AssociatesTag;
							keywordmessage.devtag = DeveloperToken;
							keywordmessage.locale = "jp";
							keywordmessage.keyword = USW;
							keywordmessage.mode = SearchMode;
							keywordmessage.page=iPage.ToString();
							keywordmessage.sort="+salesrank";
							keywordmessage.type="heavy";

							if(chkPrice_Checked){
								// The service price range is each bound times 100; for example
								// 1000 to 3000 is sent as "100000-300000".
								keywordmessage.price=(numPriceFrom_Value*100).ToString()+"-"+(numPriceTo_Value*100).ToString();
							}
							
							IAsyncResult async = aws.BeginKeywordSearchRequest(keywordmessage, null, null);
							// 処理を実行して、終了を待つ
							while( async.IsCompleted == false ){
								Application.DoEvents();
							}
							SearchResult = aws.EndKeywordSearchRequest(async);
						}else if(SearchType=="AuthorSearch"){
							jp.co.amazon.soap.AuthorRequest keywordmessage = new jp.co.amazon.soap.AuthorRequest();
							keywordmessage.tag = AssociatesTag;
							keywordmessage.devtag = DeveloperToken;
							keywordmessage.locale = "jp";
							keywordmessage.author = USW;
							keywordmessage.mode=SearchMode;
							keywordmessage.page=iPage.ToString();
							keywordmessage.sort="+salesrank";
							keywordmessage.type="heavy";
							if(chkPrice_Checked){
								keywordmessage.price=(numPriceFrom_Value*100).ToString()+"-"+(numPriceTo_Value*100).ToString();
							}
							
							IAsyncResult async = aws.BeginAuthorSearchRequest(keywordmessage, null, null);
							// 処理を実行して、終了を待つ
							while( async.IsCompleted == false ){
								Application.DoEvents();
							}
							SearchResult = aws.EndAuthorSearchRequest(async);
						}else if(SearchType=="ArtistSearch"){
							jp.co.amazon.soap.ArtistRequest keywordmessage = new jp.co.amazon.soap.ArtistRequest();
							keywordmessage.tag = AssociatesTag;
							keywordmessage.devtag = DeveloperToken;
							keywordmessage.locale = "jp";
							keywordmessage.artist = USW;
							keywordmessage.mode=SearchMode;
							keywordmessage.page=iPage.ToString();
							keywordmessage.sort="+salesrank";
							keywordmessage.type="heavy";
							if(chkPrice_Checked){
								keywordmessage.price=(numPriceFrom_Value*100).ToString()+"-"+(numPriceTo_Value*100).ToString();
							}
							
							IAsyncResult async = aws.BeginArtistSearchRequest(keywordmessage, null, null);
							// 処理を実行して、終了を待つ
							while( async.IsCompleted == false ){
								Application.DoEvents();
							}
							SearchResult = aws.EndArtistSearchRequest(async);
						}else if(SearchType=="AsinSearch"){
							// The ASIN request carries no page, sort or price, so the loop below
							// leaves after this single call.
							jp.co.amazon.soap.AsinRequest keywordmessage = new jp.co.amazon.soap.AsinRequest();
							keywordmessage.tag = AssociatesTag;
							keywordmessage.devtag = DeveloperToken;
							keywordmessage.locale = "jp";
							keywordmessage.asin = USW;
							keywordmessage.mode=SearchMode;
							keywordmessage.type="heavy";

							IAsyncResult async = aws.BeginAsinSearchRequest(keywordmessage, null, null);
							// 処理を実行して、終了を待つ
							while( async.IsCompleted == false ){
								Application.DoEvents();
							}
							SearchResult = aws.EndAsinSearchRequest(async);
						}else if(SearchType=="ActorSearch"){
							jp.co.amazon.soap.ActorRequest keywordmessage = new jp.co.amazon.soap.ActorRequest();
							keywordmessage.tag = AssociatesTag;
							keywordmessage.devtag = DeveloperToken;
							keywordmessage.locale = "jp";
							keywordmessage.actor = USW;
							keywordmessage.mode=SearchMode;
							keywordmessage.page=iPage.ToString();
							keywordmessage.sort="+salesrank";
							keywordmessage.type="heavy";
							if(chkPrice_Checked){
								keywordmessage.price=(numPriceFrom_Value*100).ToString()+"-"+(numPriceTo_Value*100).ToString();
							}
							
							IAsyncResult async = aws.BeginActorSearchRequest(keywordmessage, null, null);
							// 処理を実行して、終了を待つ
							while( async.IsCompleted == false ){
								Application.DoEvents();
							}
							SearchResult = aws.EndActorSearchRequest(async);
						}else if(SearchType=="DirectorSearch"){
							jp.co.amazon.soap.DirectorRequest keywordmessage = new jp.co.amazon.soap.DirectorRequest();
							keywordmessage.tag = AssociatesTag;
							keywordmessage.devtag = DeveloperToken;
							keywordmessage.locale = "jp";
							keywordmessage.director = USW;
							keywordmessage.mode=SearchMode;
							keywordmessage.page=iPage.ToString();
							keywordmessage.sort="+salesrank";
							keywordmessage.type="heavy";
							if(chkPrice_Checked){
								keywordmessage.price=(numPriceFrom_Value*100).ToString()+"-"+(numPriceTo_Value*100).ToString();
							}
							
							IAsyncResult async = aws.BeginDirectorSearchRequest(keywordmessage, null, null);
							// 処理を実行して、終了を待つ
							while( async.IsCompleted == false ){
								Application.DoEvents();
							}
							SearchResult = aws.EndDirectorSearchRequest(async);
						}else if(SearchType=="ManufacturerSearch"){
							jp.co.amazon.soap.ManufacturerRequest keywordmessage = new jp.co.amazon.soap.ManufacturerRequest();
							keywordmessage.tag = AssociatesTag;
							keywordmessage.devtag = DeveloperToken;
							keywordmessage.locale = "jp";
							keywordmessage.manufacturer = USW;
							keywordmessage.mode=SearchMode;
							keywordmessage.page=iPage.ToString();
							keywordmessage.sort="+salesrank";
							keywordmessage.type="heavy";
							if(chkPrice_Checked){
								keywordmessage.price=(numPriceFrom_Value*100).ToString()+"-"+(numPriceTo_Value*100).ToString();
							}
							
							IAsyncResult async = aws.BeginManufacturerSearchRequest(keywordmessage, null, null);
							// 処理を実行して、終了を待つ
							while( async.IsCompleted == false ){
								Application.DoEvents();
							}
							SearchResult = aws.EndManufacturerSearchRequest(async);
						}
					}catch(System.Exception){
						break;
					}
					if(SearchResult!=null){
						foreach( jp.co.amazon.soap.Details detailsrow in SearchResult.Details){
							if(detailsrow.ProductName!=null){
								// 定価は数字だけを読む（"2,800円" は 2800、なしは 0）
								int nListPrice=Convert.ToInt32(System.Text.RegularExpressions.Regex.Replace("0"+detailsrow.ListPrice,"[^0-9]",""));
								// The local price test uses the list price; with bounds 1000 to
								// 3000 a list price of "2,800円" passes, while a missing price
								// reads as 0 and passes only when the lower bound is 0.
								if(!chkPrice_Checked || (nListPrice>=numPriceFrom_Value && nListPrice<=numPriceTo_Value)){
									//重複チェック------
									if(AmazonResult.Items!=null){
										foreach(ktcAmazonItem tmp in AmazonResult.Items){
											if(tmp.ASIN==detailsrow.Asin){
												goto NEXT_RESULT;
											}
										}
									}
									// 発売日範囲指定チェック
									if(chkDate_Checked && detailsrow.ReleaseDate!=null && detailsrow.ReleaseDate!=""){
										DateTime nReleaseDate;
										// A date with exactly one slash is read as year/month and
										// set to the 1st, so "2003/07" becomes 1 July 2003; any
										// other form goes to Convert.ToDateTime.
										if(detailsrow.ReleaseDate.IndexOf("/")!=-1 && detailsrow.ReleaseDate.IndexOf("/")==detailsrow.ReleaseDate.LastIndexOf("/")) {
											nReleaseDate = new DateTime(Convert.ToInt32(detailsrow.ReleaseDate.Substring(0,detailsrow.ReleaseDate.IndexOf("/"))),Convert.ToInt32(detailsrow.ReleaseDate.Substring(detailsrow.ReleaseDate.IndexOf("/")+1)),1);
										} else {
											nReleaseDate = Convert.ToDateTime(detailsrow.ReleaseDate);
										}
										if(nReleaseDate<datFrom_Value || nReleaseDate>datTo_Value)goto NEXT_RESULT;
									}
									
									ktcAmazonItem addingitem=new ktcAmazonItem();
									addingitem.ProductName=		detailsrow.ProductName;
									addingitem.AmazonPrice=		detailsrow.OurPrice;
									addingitem.Artists=			detailsrow.Artists;
									addingitem.ASIN=			detailsrow.Asin;
									addingitem.Authors=			detailsrow.Authors;
									addingitem.Availability=	detailsrow.Availability;
									addingitem.Directors=		detailsrow.Directors;
									addingitem.ImageURL_S=		detailsrow.ImageUrlSmall;
									addingitem.ImageURL_M=		detailsrow.ImageUrlMedium;
									addingitem.ImageURL_L=		detailsrow.ImageUrlLarge;
									addingitem.ISBN=			detailsrow.Isbn;
									addingitem.ListPrice=		detailsrow.ListPrice;
									addingitem.Manufacturer=	detailsrow.Manufacturer;
									addingitem.Media=			detailsrow.Media;
									// Without review data both rating fields become empty strings,
									// which ExportHTML tests to write "none" and no stars.
									if(detailsrow.Reviews!=null){
										addingitem.AvgCustomerRating=detailsrow.Reviews.AvgCustomerRating;
										addingitem.NumOfCustomerReview=detailsrow.Reviews.TotalCustomerReviews;
									}else{
										addingitem.AvgCustomerRating="";
										addingitem.NumOfCustomerReview="";
									}
									addingitem.Platforms=		detailsrow.Platforms;
									addingitem.ProductDescription=detailsrow.ProductDescription;
									addingitem.ReleaseDate=		detailsrow.ReleaseDate;
									addingitem.SalesRank=		detailsrow.SalesRank;
									addingitem.SearchType=SearchType;
									addingitem.Starring=		detailsrow.Starring;
									addingitem.Catalog=			detailsrow.Catalog;
									if(detailsrow.Tracks!=null){
										addingitem.Tracks=new string[detailsrow.Tracks.Length];
										for(int i=0;i<detailsrow.Tracks.Length;i++){
											addingitem.Tracks[i]=	detailsrow.Tracks[i].TrackName;
										}
									}
									addingitem.URL=				detailsrow.Url;
									addingitem.UsedPrice=		detailsrow.UsedPrice;
									AmazonResult.Push_Back(addingitem);
									
									int ImgIdx=0;
									// SearchModeからImageIndexを得る
									if(SearchType=="AsinSearch"){
										ImgIdx=GetImageIndexFromSearchMode("asin-search");
									}else{
										ImgIdx=GetImageIndexFromSearchMode(SearchMode);
									}
									lsvResult.Items.Add(addingitem.ProductName,ImgIdx);
									int q=lsvResult.Items.Count;
									// The row stores the product's index in AmazonResult, which
									// stays valid after the list is sorted; every selection
									// handler reads this Tag.
									lsvResult.Items[q-1].Tag=AmazonResult.GetCount()-1;
									lsvResult.Items[q-1].SubItems.Add(addingitem.AmazonPrice);
									lsvResult.Items[q-1].SubItems.Add(addingitem.Catalog);
									lsvResult.Items[q-1].SubItems.Add(addingitem.ASIN);
									lsvResult.Items[q-1].SubItems.Add(addingitem.ReleaseDate);
									// The author and artist column shows the first artist if any,
									// otherwise the first author, otherwise an empty cell.
									if(addingitem.Artists!=null)
										lsvResult.Items[q-1].SubItems.Add(addingitem.Artists[0]);
									else if(addingitem.Authors!=null)
										lsvResult.Items[q-1].SubItems.Add(addingitem.Authors[0]);
									else
										lsvResult.Items[q-1].SubItems.Add("");
									lsvResult.Items[q-1].SubItems.Add(addingitem.Manufacturer);
									lsvResult.Items[q-1].SubItems.Add(addingitem.UsedPrice);
									lsvResult.Items[q-1].SubItems.Add(addingitem.SalesRank);
									lsvResult.Items[q-1].SubItems.Add(addingitem.Media);
									lsvResult.Items[q-1].SubItems.Add(addingitem.Availability);
								}
							}
							// Reached after every details row, added or skipped, so the 1000 limit
							// is checked for each row returned by the service.
							NEXT_RESULT:
							if(AmazonResult.GetCount()>=1000){
								sttMain.Text="検索結果が1000件を超えたので中止しました。";
								goto EXIT;
							}
						}
					}
					// ASIN searches have no paging, so one pass is enough.
					if(SearchType=="AsinSearch")	break;
					iPage++;
				}
			}
		}
		// Only a search that runs through every pair reaches this message; aborts, cancels and the
		// 1000 limit jump past it to EXIT.
		sttMain.Text="検索が完了しました("+AmazonResult.GetCount()+"件)";
		
		EXIT:
		lsvResult.HeaderStyle=ColumnHeaderStyle.Clickable;
		cmdSearch.Text="検索(&S)";
		cmdSearch.Enabled=true;
		cmdSearch_Click_Mutex=0;
	}
	#endregion
	
	/// <summary>
	/// Runs when the view menu opens, so its check marks reflect the panels' current visibility.
	/// </summary>
	private void mnuVisible_Click(object sender, System.EventArgs e)
	{
		mnuSearchPanel.Checked=pnlSearch.Visible;
		mnuProductInfoPanel.Checked=webMain.Visible;
	}

	private void lnkNH_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		System.Diagnostics.Process.Start("http://www.author-site.example/");
	}

	private void mnuNH_Click(object sender, System.EventArgs e)
	{
		System.Diagnostics.Process.Start("http://www.author-site.example/");
	}

	private void cmdCloseSearch_Click(object sender, System.EventArgs e)
	{
		pnlSearch.Visible=false;
		mnuSearchPanel.Checked=false;
	}

	private void cmdCloseProductInfo_Click(object sender, System.EventArgs e)
	{
		webMain.Visible=false;
		mnuProductInfoPanel.Checked=false;
	}

	/// <summary>
	/// Toggles the search panel; hiding goes through cmdCloseSearch_Click so the menu check is
	/// updated in one place.
	/// </summary>
	private void mnuSearchPanel_Click(object sender, System.EventArgs e)
	{
		if(!pnlSearch.Visible){
			pnlSearch.Visible=true;
			mnuSearchPanel.Checked=true;
		}else{
			cmdCloseSearch_Click(null,null);
		}
	}

	private void mnuProductInfoPanel_Click(object sender, System.EventArgs e)
	{
		if(!webMain.Visible){
			webMain.Visible=true;
			mnuProductInfoPanel.Checked=true;
		}else{
			cmdCloseProductInfo_Click(null,null);
		}
	}

	/// <summary>
	/// Pressing the splitter of a hidden search panel shows it at zero width, so the panel grows
	/// from the edge as the splitter is dragged.
	/// </summary>
	private void splSearch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if(!pnlSearch.Visible){
			pnlSearch.Width=0;
			mnuSearchPanel_Click(null,null);
		}
	}

	private void splInfo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if(!webMain.Visible){
			webMain.Width=0;
			mnuProductInfoPanel_Click(null,null);
		}
	}

	/// <summary>
	/// Each view mode has a main menu item and a pop-up copy; all six checks are cleared before the
	/// chosen pair is checked.
	/// </summary>
	private void SwitchOffShow(){
		mnuShowDetail.Checked=mnuShowIcon.Checked=mnuShowList.Checked=mnuShowDetail_popup.Checked=mnuShowIcon_popup.Checked=mnuShowList_popup.Checked=false;
	}
	private void mnuShowIcon_Click(object sender, System.EventArgs e)
	{
		SwitchOffShow();
		lsvResult.View=View.LargeIcon;
		mnuShowIcon.Checked=true;
		mnuShowIcon_popup.Checked=true;
	}

	private void mnuShowList_Click(object sender, System.EventArgs e)
	{
		SwitchOffShow();
		lsvResult.View=View.List;
		mnuShowList.Checked=true;
		mnuShowList_popup.Checked=true;
	}

	private void mnuShowDetail_Click(object sender, System.EventArgs e)
	{
		SwitchOffShow();
		lsvResult.View=View.Details;
		mnuShowDetail.Checked=true;
		mnuShowDetail_popup.Checked=true;
	}

	private void lsvResult_Click(object sender, System.EventArgs e)
	{
		
	}

	private void sttMain_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
	{
		
	}

	private void mnuHelp_Click(object sender, System.EventArgs e)
	{
		// Builds the help path from the executable directory and opens index.html with its
		// associated program.
		string helpdoc=Application.ExecutablePath.Substring(0,Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar))+@"\help\index.html";
		System.Diagnostics.Process.Start(helpdoc);
	}

	private void mnuVersion_Click(object sender, System.EventArgs e)
	{
		frmVer fver=new frmVer();
		fver.ShowDialog(this);
	}

	// 設定ファイル用変数
	private string SkinName="Default";
	/// <summary>
	/// Request tag sent with every search; the export tag below is a separate value that ExportHTML
	/// uses only for external output.
	/// </summary>
	private string AssociatesTag="ASSOCIATES_TAG";
	public string AssociatesTagForExport="";
	private string DeveloperToken="DEVELOPER_TOKEN";
	/// <summary>
	/// 0 opens the first selected product's page on double-click, 1 copies the selection to the
	/// clipboard; other values do nothing.
	/// </summary>
	public int DoubleClickAction=0;

	/// <summary>
	/// Skin directory names in the same order as the skin menu items; filled on load and indexed by
	/// menu item Index.
	/// </summary>
	private System.Collections.ArrayList SkinList=new System.Collections.ArrayList();
	/// <summary>
	/// Stops a running search at its next check and saves the settings in the order frmMain_Load
	/// reads them; any write failure is ignored.
	/// </summary>
	private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// 設定の保存
		SearchStop=true;
		try{
			BinaryWriter stream = new BinaryWriter(new FileStream(AppPath+@"\setting.dat", FileMode.Create));
			// 書き込みの順番は読み込みの順番と同じ
			stream.Write(SkinName);
			stream.Write(AssociatesTagForExport);
			stream.Write(DoubleClickAction);
			// フォント保存
			stream.Write(lsvResult.Font.Name);
			stream.Write(lsvResult.Font.Size);
			stream.Write(lsvResult.Font.Bold);
			stream.Write(lsvResult.Font.Italic);
			stream.Write(lsvResult.Font.Underline);
			stream.Write(lsvResult.Font.Strikeout);
			stream.Close();
		}catch(System.Exception){
		}
	}

	/// <summary>
	/// Renders the selected products with the current skin into Temp.html and shows it in the
	/// browser; also called with null arguments after a skin change and after select all.
	/// </summary>
	private void lsvResult_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// 選択中の項目のみを出力
		if(lsvResult.SelectedItems!=null && lsvResult.SelectedIndices.Count!=0){
			int[] nSI=new int[lsvResult.SelectedItems.Count];
			for(int i=0;i<lsvResult.SelectedItems.Count;i++){
				nSI[i]=(int)lsvResult.SelectedItems[i].Tag;
			}
			ExportHTML(nSI,AppPath+@"\Temp.html",true,true);
		}
		
		// Navigation happens even when nothing is selected, so the browser then shows whatever
		// Temp.html last held.
		object x=System.Reflection.Missing.Value;
		webMain.Navigate(AppPath+@"\Temp.html",ref x,ref x,ref x,ref x);
	}

	private void lsvResult_DoubleClick(object sender, System.EventArgs e)
	{
		if(lsvResult.SelectedItems!=null && lsvResult.SelectedIndices.Count!=0){
			// Only the first selected row is used for the browser case; the copy case exports the
			// whole selection.
			switch(DoubleClickAction){
				// ブラウザで開く
				case 0:
					System.Diagnostics.Process.Start("http://www.amazon.co.jp/exec/obidos/ASIN/"+AmazonResult.GetItem((int)lsvResult.SelectedItems[0].Tag).ASIN+"/ASSOCIATES_LINK_TAG/ref=nosim");
					break;
				// クリップボードに出力
				case 1:
					mnuCopy_Click(null,null);
					break;
			}

		}
	}

	private void optCustomSearch_CheckedChanged(object sender, System.EventArgs e)
	{
		lstType.Enabled=optCustomSearch.Checked;
	}
	
	private ktcComparer ktCompare=new ktcComparer();
	/// <summary>
	/// A click on the current sort column reverses the direction; a click on another column makes
	/// it the sort column and starts descending.
	/// </summary>
	private void lsvResult_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
	{
		if(cmdSearch_Click_Mutex!=0)return;
		if(e.Column==ktCompare.ColumnIndex)ktCompare.SortAscend=!ktCompare.SortAscend;else{
			ktCompare.ColumnIndex=e.Column;
			ktCompare.SortAscend=false;
		}
		// 並び替え
		lsvResult.Sort();
	}
	
	/// <summary>
	/// True while select all changes many rows, so the selection event raised for each row skips
	/// the export.
	/// </summary>
	private bool SuppressExport=false;
	/// <summary>
	/// Writes the given products through the current skin's templates: header.txt, then for each
	/// product its catalog template or other.txt, padding.txt between products, and footer.txt,
	/// with header and footer only when requested; returns -1 if the output file cannot be opened
	/// and 0 otherwise.
	/// </summary>
	private int ExportHTML(int[] ItemsNum,string FileName,bool IsInternal,bool NeedHeaderFooter){
		if(SuppressExport)return 0;
		
		ktcAmazonItem[] Items=new ktcAmazonItem[ItemsNum.Length];
		for(int i=0;i<ItemsNum.Length;i++){
			Items[i]=AmazonResult.GetItem(ItemsNum[i]);
		}
		
		// The lock keeps two exports on this form from writing the same file at once.
		lock(this){
			// ファイル出力
			StreamWriter output=null;
			// Opening is tried up to 10 times 50 ms apart, about half a second in all, in case the
			// file is still held by someone else; after that the method returns -1.
			for(int i=0;i<10;i++){
				try{
					output = new StreamWriter(
						new FileStream(FileName,FileMode.Create,FileAccess.Write,FileShare.None),
						System.Text.Encoding.GetEncoding("Shift_JIS"));
					break;
				}catch(System.Exception){
					System.Threading.Thread.Sleep(50);
				}
			}
			if(output==null)return(-1);
			
			// ヘッダ出力
			if(NeedHeaderFooter){
				StreamReader html_h = new StreamReader(AppPath+@"\html\"+SkinName+@"\header.txt", System.Text.Encoding.GetEncoding("Shift_JIS"));
				output.Write(html_h.ReadToEnd());
				html_h.Close();
			}
			
			// 本体部出力
			for(int i=0;i<Items.Length;i++){
				//カタログ別借り分け
				StreamReader html_t;
				try{
					// The template is chosen by the product's catalog name; if that file cannot be
					// opened, other.txt is used.
					html_t = new StreamReader(AppPath+@"\html\"+SkinName+@"\"+Items[i].Catalog+".txt", System.Text.Encoding.GetEncoding("Shift_JIS"));
				}catch(System.Exception){
					html_t = new StreamReader(AppPath+@"\html\"+SkinName+@"\other.txt", System.Text.Encoding.GetEncoding("Shift_JIS"));
				}
				StringBuilder outhtml=new StringBuilder(html_t.ReadToEnd());
				outhtml.Replace("%商品名%",Items[i].ProductName);
				outhtml.Replace("%価格%",Items[i].AmazonPrice);
				// List fields use only their first entry, followed by " 他" when there are two or
				// more entries, and become empty when the list is null; the same rule is used for
				// authors, directors, platforms and cast.
				if(Items[i].Artists!=null){
					if(Items[i].Artists.Length>=2){
						outhtml.Replace("%アーティスト%",Items[i].Artists[0]+" 他");
					}else{
						outhtml.Replace("%アーティスト%",Items[i].Artists[0]);
					}
				}else{
					outhtml.Replace("%アーティスト%","");
				}
				outhtml.Replace("%ASIN%",Items[i].ASIN);
				if(Items[i].Authors!=null){
					if(Items[i].Authors.Length>=2){
						outhtml.Replace("%作者%",Items[i].Authors[0]+" 他");
					}else{
						outhtml.Replace("%作者%",Items[i].Authors[0]);
					}
				}else{
					outhtml.Replace("%作者%","");
				}
				outhtml.Replace("%発送可能時期%",Items[i].Availability);
				outhtml.Replace("%平均評価%",Items[i].AvgCustomerRating);
				if(Items[i].Directors!=null){
					if(Items[i].Directors.Length>=2){
						outhtml.Replace("%監督%",Items[i].Directors[0]+" 他");
					}else{
						outhtml.Replace("%監督%",Items[i].Directors[0]);
					}
				}else{
					outhtml.Replace("%監督%","");
				}
				outhtml.Replace("%イメージ大%",Items[i].ImageURL_L);
				outhtml.Replace("%イメージ中%",Items[i].ImageURL_M);
				outhtml.Replace("%イメージ小%",Items[i].ImageURL_S);
				outhtml.Replace("%ISBN%",Items[i].ISBN);
				outhtml.Replace("%定価%",Items[i].ListPrice);
				outhtml.Replace("%出版元%",Items[i].Manufacturer);
				outhtml.Replace("%媒体%",Items[i].Media);
				outhtml.Replace("%レビュー数%",Items[i].NumOfCustomerReview);
				if(Items[i].Platforms!=null){
					if(Items[i].Platforms.Length>=2){
						outhtml.Replace("%プラットフォーム%",Items[i].Platforms[0]+" 他");
					}else{
						outhtml.Replace("%プラットフォーム%",Items[i].Platforms[0]);
					}
				}else{
					outhtml.Replace("%プラットフォーム%","");
				}
				outhtml.Replace("%商品説明%",Items[i].ProductDescription);
				outhtml.Replace("%発売日%",Items[i].ReleaseDate);
				outhtml.Replace("%セールスランク%",Items[i].SalesRank);
				if(Items[i].Starring!=null){
					if(Items[i].Starring.Length>=2){
						outhtml.Replace("%出演%",Items[i].Starring[0]+" 他");
					}else{
						outhtml.Replace("%出演%",Items[i].Starring[0]);
					}
				}else{
					outhtml.Replace("%出演%","");
				}
				if(Items[i].UsedPrice!=""){
					outhtml.Replace("%中古価格%",Items[i].UsedPrice);
				}else{
					outhtml.Replace("%中古価格%","なし");
				}
				if(Items[i].Tracks!=null){
					string b="";
					for(int j=0;j<Items[i].Tracks.Length;j++){
						b+=Convert.ToString(j+1)+". "+Items[i].Tracks[j]+"<BR>";
					}
					outhtml.Replace("%トラック情報%",b);
				}else{
					outhtml.Replace("%トラック情報%","");
				}
				// Internal output such as the preview gets links with the fixed link tag; external
				// output uses AssociatesTagForExport when set, and otherwise links with no tag
				// segment.
				if(IsInternal){
					outhtml.Replace("%URL%","http://www.amazon.co.jp/exec/obidos/ASIN/"+Items[i].ASIN+"/ASSOCIATES_LINK_TAG/ref=nosim");
				}else{
					if(AssociatesTagForExport!=""){
						outhtml.Replace("%URL%", "http://www.amazon.co.jp/exec/obidos/ASIN/" + Items[i].ASIN + "/"+AssociatesTagForExport+"/ref=nosim");
					}else{
						outhtml.Replace("%URL%", "http://www.amazon.co.jp/exec/obidos/ASIN/" + Items[i].ASIN + "/ref=nosim");
					}
				}
				
				outhtml.Replace("%カスタマーレート%",Items[i].AvgCustomerRating);
				if(Items[i].AvgCustomerRating!=""){
					// The rating is truncated to a whole number, so "4.5" becomes 4; the star
					// string below is then 4 filled and 1 empty star.
					outhtml.Replace("%カスタマーレート(整数)%",((int)Convert.ToDouble(Items[i].AvgCustomerRating)).ToString());
				}else{
					outhtml.Replace("%カスタマーレート(整数)%","none");
				}
				string st="";
				if(Items[i].AvgCustomerRating!=""){
					st="★★★★★".Substring(0,(int)Convert.ToDouble(Items[i].AvgCustomerRating))+"☆☆☆☆☆".Substring(0,5-(int)Convert.ToDouble(Items[i].AvgCustomerRating));
				}
				outhtml.Replace("%カスタマーレート(星)%",st);
				output.Write(outhtml);
				
				html_t.Close();
				//改行
				
				if(i+1!=Items.Length){
					StreamReader htmlp = new StreamReader(AppPath+@"\html\"+SkinName+@"\padding.txt", System.Text.Encoding.GetEncoding("Shift_JIS"));
					output.Write(htmlp.ReadToEnd());
					htmlp.Close();
				}
			}
			// フッタ出力
			if(NeedHeaderFooter){
				StreamReader html_f = new StreamReader(AppPath+@"\html\"+SkinName+@"\footer.txt", System.Text.Encoding.GetEncoding("Shift_JIS"));
				output.Write(html_f.ReadToEnd());
				html_f.Close();
			}
			output.Close();
		}
		return 0;
	}

	/// <summary>
	/// Clears the result list and returns the search controls to the same defaults as on load, plus
	/// a month unit, a zero count and a 0 to 999999 price range.
	/// </summary>
	private void mnuNew_Click(object sender, System.EventArgs e)
	{
		// 検索結果の初期化
		lsvResult.Clear();
		// 検索対象設定の初期化
		txtSearch.Text="";
		
		treLocation.ExpandAll();
		fraExtend.Visible=false;
		chkDate.Checked=true;chkDate.Checked=false;
		chkPrice.Checked=true;chkPrice.Checked=false;
		treLocation.Nodes[0].Checked=true;
		treLocation.Nodes[0].Nodes[0].Checked=false;
		optPast.Checked=true;
		optKeyword.Checked=true;
		object x=System.Reflection.Missing.Value;
		AppPath=Application.ExecutablePath.Substring(0,Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar));
		string inidoc=AppPath + @"\html\startup.html";
		webMain.Navigate(inidoc,ref x,ref x,ref x,ref x);

		lstType.ClearSelected();
		cmdExtend.Text="拡張検索>>";
		
		chkDate.Checked=false;
		chkPrice.Checked=false;
		numPast.Text="0";
		cmbPast.Text="月";
		numPriceFrom.Value=0;
		numPriceTo.Value=999999;
	}

	private void mnuSelectAll_Click(object sender, System.EventArgs e)
	{
		// Each Selected change raises SelectedIndexChanged; the flag makes those exports no-ops
		// and a single export runs after the loop.
		SuppressExport=true;
		foreach(ListViewItem t in lsvResult.Items){
			t.Selected=true;
		}
		SuppressExport=false;
		lsvResult_SelectedIndexChanged(null,null);
	}

	private void mnuExit_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// Exports the selection without header or footer, with external links, into Export.html and
	/// puts the file's text on the clipboard, kept there after the program exits.
	/// </summary>
	private void mnuCopy_Click(object sender, System.EventArgs e)
	{
		if(lsvResult.SelectedItems!=null && lsvResult.SelectedIndices.Count!=0){
			// 選択中の項目のみをエクスポート
			int[] nSI=new int[lsvResult.SelectedItems.Count];
			for(int i=0;i<lsvResult.SelectedItems.Count;i++){
				nSI[i]=(int)lsvResult.SelectedItems[i].Tag;
			}
			ExportHTML(nSI,AppPath+@"\Export.html",false,false);
			StreamReader html_read=new StreamReader(AppPath+@"\Export.html",System.Text.Encoding.GetEncoding("Shift_JIS"));
			Clipboard.SetDataObject(html_read.ReadToEnd(),true);	//コピー実行
			html_read.Close();
		}else{
			MessageBox.Show("項目が選択されていません。","エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}

	private void mnuSetting_Click(object sender, System.EventArgs e)
	{
		frmSetting fset=new frmSetting();
		fset.ShowDialog(this);
	}

	private void mnuSaveText_Click(object sender, System.EventArgs e)
	{
		if(lsvResult.SelectedItems!=null && lsvResult.SelectedItems.Count!=0){
			// 選択中の項目のみをエクスポート
			int[] nSI=new int[lsvResult.SelectedItems.Count];
			for(int i=0;i<lsvResult.SelectedItems.Count;i++){
				nSI[i]=(int)lsvResult.SelectedItems[i].Tag;
			}
			dlgSave.Filter="テキストファイル|*.txt|すべてのファイル|*.*";
			dlgSave.DefaultExt="txt";
			if(dlgSave.ShowDialog(this)==DialogResult.OK){
				// Text output uses the templates of the text skin directory; the current skin is
				// put back after the export.
				string org=SkinName;
				SkinName="text";
				ExportHTML(nSI,dlgSave.FileName,false,true);
				SkinName=org;
			}
		}else{
			MessageBox.Show("項目が選択されていません。","エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}

	private void mnuSaveHTML_Click(object sender, System.EventArgs e)
	{
		if(lsvResult.SelectedItems!=null && lsvResult.SelectedItems.Count!=0){
			// 選択中の項目のみをエクスポート
			int[] nSI=new int[lsvResult.SelectedItems.Count];
			for(int i=0;i<lsvResult.SelectedItems.Count;i++){
				nSI[i]=(int)lsvResult.SelectedItems[i].Tag;
			}
			dlgSave.Filter="HTMLファイル|*.html;*.htm|すべてのファイル|*.*";
			dlgSave.DefaultExt="html";
			if(dlgSave.ShowDialog(this)==DialogResult.OK){
				// HTML output uses the current skin with header and footer and external links.
				ExportHTML(nSI,dlgSave.FileName,false,true);
			}
		}else{
			MessageBox.Show("項目が選択されていません。","エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}

	private void mnuFontSet_Click(object sender, System.EventArgs e)
	{
		// The chosen font is written to setting.dat on close and restored on the next start.
		if(dlgFont.ShowDialog(this)==DialogResult.OK){
		    lsvResult.Font=dlgFont.Font;
		}
	}
}
}

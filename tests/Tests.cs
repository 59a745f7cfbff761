// Tests of the jobs in ../shared/JOBS.md: a real frmMain, shown so that its Load runs, its controls
// and handlers reached by reflection, the real skins in html/ and the stand-in search service.
// Built into the program's own folder, so that Application.ExecutablePath finds html/ and setting.dat.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;
using AmazonSearch;

/// <summary>
/// Drives the program's main window through NUnit tests run in this process. Before each test
/// setting.dat is deleted and a fresh frmMain is shown. The tests reach its private controls,
/// fields and handlers by reflection and check the list rows, the status text and the text shown in
/// webMain. A modal form that an action opens is answered by an Answer object created before the
/// action, whose timer finds the form, records it, lets the test edit it and accepts it. Main hands
/// this assembly to the NUnit console runner.
/// </summary>
public class Program
{
	/// <summary>
	/// Clipboard calls need a single-threaded apartment, which STAThread gives the main thread.
	/// </summary>
	[STAThread]
	static int Main(string[] args)
	{
		// Runs the NUnit console on this assembly with no separate AppDomain and no result file;
		// its return value becomes the exit code.
		return NUnit.ConsoleRunner.Runner.Main(new string[]{Assembly.GetExecutingAssembly().Location,"-domain=None","-nologo","-noresult"});
	}
}

/// <summary>
/// Answers the next modal dialog: keeps it, lets the test change it (Change), then accepts it.
/// </summary>
class Answer
{
	/// <summary>
	/// The modal form that was found, or null until a tick has come while one was open.
	/// </summary>
	public Form Dialog;
	/// <summary>
	/// Called with the dialog as sender before it is accepted, so a test can set its controls.
	/// </summary>
	public EventHandler Change;
	private Timer timer=new Timer();

	public Answer()
	{
		// A Windows Forms timer ticks on the UI thread, so it also ticks inside a modal form's own
		// message loop while the test's click is still blocked in ShowDialog; it polls every 100
		// ms.
		timer.Interval=100;
		timer.Tick+=new EventHandler(Tick);
		timer.Start();
	}

	private void Tick(object sender, EventArgs e)
	{
		// Takes the first modal form found and stops the timer, so each Answer handles one dialog;
		// a form without an AcceptButton is closed instead of accepted.
		foreach(Form f in Application.OpenForms){
			if(f.Modal){
				timer.Stop();
				Dialog=f;
				if(Change!=null)Change(f,e);
				if(f.AcceptButton!=null)f.AcceptButton.PerformClick();else f.Close();
				return;
			}
		}
	}
}

[TestFixture]
public class frmMainTests
{
	/// <summary>
	/// Private and static members are included because the tests read the form's designer fields
	/// and call its handlers.
	/// </summary>
	const BindingFlags All=BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance|BindingFlags.Static;
	/// <summary>
	/// The form reads its skins and settings next to the executable, and the tests read setting.dat
	/// and Temp.html there.
	/// </summary>
	static string AppPath=Path.GetDirectoryName(Application.ExecutablePath);
	/// <summary>
	/// Files written by the form are read back in Shift_JIS.
	/// </summary>
	static Encoding SJIS=Encoding.GetEncoding("Shift_JIS");
	frmMain frm;

	[SetUp]
	public void Start()
	{
		// Without this, settings saved on exit by an earlier test would change the starting state.
		File.Delete(Path.Combine(AppPath,"setting.dat"));
		Open();
	}

	void Open()
	{
		frm=new frmMain();
		frm.Show();
		// Show raises Load; DoEvents lets the queued messages run before the test touches the
		// controls.
		Application.DoEvents();
	}

	[TearDown]
	public void Close()
	{
		frm.Close();
		frm.Dispose();
	}

	static object F(object o,string name)
	{
		// An unknown name makes GetField return null, so the test fails with a
		// NullReferenceException.
		return o.GetType().GetField(name,All).GetValue(o);
	}

	object F(string name)
	{
		return F(frm,name);
	}

	object Call(string name,params object[] args)
	{
		// An exception thrown by the handler arrives wrapped in a TargetInvocationException.
		return typeof(frmMain).GetMethod(name,All).Invoke(frm,args);
	}

	MenuItem Menu(string name)
	{
		return (MenuItem)F(name);
	}

	ListView List
	{
		get{return (ListView)F("lsvResult");}
	}

	string Status
	{
		get{return ((StatusBar)F("sttMain")).Text;}
	}

	string Info
	{
		// webMain is read as plain text, so this is the raw HTML the form navigated to.
		get{return ((Control)F("webMain")).Text;}
	}

	TreeNode Catalogs
	{
		// The root of the catalog tree; its children are the catalogs that the indices passed to
		// Search refer to.
		get{return ((TreeView)F("treLocation")).Nodes[0];}
	}

	// Searches the word in the given catalogs (indices of treLocation's children).
	void Search(string word,params int[] catalogs)
	{
		((TextBox)F("txtSearch")).Text=word;
		// Unchecking the root clears every child (see CatalogTree_KeepsRootInStep), so only the
		// given catalogs stay checked.
		Catalogs.Checked=false;
		foreach(int i in catalogs)Catalogs.Nodes[i].Checked=true;
		((Button)F("cmdSearch")).PerformClick();
	}

	string[] Names()
	{
		string[] names=new string[List.Items.Count];
		// The first-column text of each row, in display order.
		for(int i=0;i<names.Length;i++)names[i]=List.Items[i].Text;
		return names;
	}

	[Test]
	public void Start_ShowsStartupPageAndSkins()
	{
		// At start the first skin is checked, and the root is checked with child 1 checked but
		// child 0 not.
		StringAssert.Contains("<h2>AmazonSearch</h2>",Info);
		MenuItem skin=Menu("mnuSkin");
		Assert.AreEqual(2,skin.MenuItems.Count);
		Assert.AreEqual("標準",skin.MenuItems[0].Text);
		Assert.AreEqual("シンプル",skin.MenuItems[1].Text);
		Assert.IsTrue(skin.MenuItems[0].Checked);
		Assert.IsTrue(Catalogs.Checked);
		Assert.IsFalse(Catalogs.Nodes[0].Checked);
		Assert.IsTrue(Catalogs.Nodes[1].Checked);
	}

	[Test]
	public void KeywordSearch_AsksEveryPage()
	{
		// Eleven rows are expected, one more than a page of ten, so the test passes only if a
		// second page was asked for; each row has eleven cells.
		Search("入門",1);
		Assert.AreEqual(11,List.Items.Count);
		Assert.AreEqual(11,List.Items[0].SubItems.Count);
		Assert.AreEqual("C入門",List.Items[0].Text);
		Assert.AreEqual("2800",List.Items[0].SubItems[1].Text);
		Assert.AreEqual("鈴木",List.Items[0].SubItems[5].Text);
		Assert.AreEqual("検索が完了しました(11件)",Status);
	}

	[Test]
	public void KeywordSearch_SkipsAnAsinAlreadyListed()
	{
		Search("交響曲",2,3);
		Assert.AreEqual(new string[]{"交響曲第9番"},Names());
	}

	[Test]
	public void TypeSearch_AsksEachCheckedType()
	{
		((RadioButton)F("optCustomSearch")).Checked=true;
		CheckedListBox types=(CheckedListBox)F("lstType");
		// Case i checks only type i in lstType and searches words[i] in catalogs[i], expecting
		// only found[i]; the word is the assert message, so a failure names its case.
		string[] words={"鈴木","トリオ","B000000401","佐藤花子","山田太郎","電機"};
		int[] catalogs={1,2,7,4,4,8};
		string[] found={"C入門","ブルー・ナイト","サンプル・レース","海辺の町","海辺の町","目覚まし時計"};
		for(int i=0;i<6;i++){
			for(int j=0;j<6;j++)types.SetItemChecked(j,i==j);
			Search(words[i],catalogs[i]);
			Assert.AreEqual(new string[]{found[i]},Names(),words[i]);
		}
	}

	[Test]
	public void Warnings_StopTheSearch()
	{
		// The Answer must exist before the click, because the warning is modal and the click
		// returns only after it is closed.
		Answer answer=new Answer();
		// Three warnings in turn: an empty word, no catalog checked, then custom search with
		// lstType as it starts.
		Search("",1);
		Assert.AreEqual("AmazonApp",answer.Dialog.Text);
		Assert.AreEqual("検索は中止されました。",Status);
		answer=new Answer();
		Search("入門");
		Assert.AreEqual("AmazonApp",answer.Dialog.Text);
		((RadioButton)F("optCustomSearch")).Checked=true;
		answer=new Answer();
		Search("入門",1);
		Assert.AreEqual("AmazonApp",answer.Dialog.Text);
		// After the warnings the list stays empty and the button shows its search label again.
		Assert.AreEqual(0,List.Items.Count);
		Assert.AreEqual("検索(&S)",((Button)F("cmdSearch")).Text);
	}

	[Test]
	public void ExtendedSearch_FiltersByPriceAndDate()
	{
		((Button)F("cmdExtend")).PerformClick();
		((CheckBox)F("chkPrice")).Checked=true;
		((NumericUpDown)F("numPriceFrom")).Value=2500;
		((NumericUpDown)F("numPriceTo")).Value=3000;
		// A price range of 2500 to 3000 leaves five of the eleven rows.
		Search("入門",1);
		Assert.AreEqual(new string[]{"C入門","VB入門","Python入門","Ruby入門","SQL入門"},Names());
		((CheckBox)F("chkPrice")).Checked=false;
		((CheckBox)F("chkDate")).Checked=true;
		((RadioButton)F("optRange")).Checked=true;
		((DateTimePicker)F("datFrom")).Value=new DateTime(2003,1,1);
		((DateTimePicker)F("datTo")).Value=new DateTime(2003,12,31);
		// A 2003 date range leaves three rows; the same range also applies to catalog 8.
		Search("入門",1);
		Assert.AreEqual(new string[]{"C入門","C#入門","Python入門"},Names());
		Search("時計",8);
		Assert.AreEqual(new string[]{"目覚まし時計"},Names());
		((RadioButton)F("optPast")).Checked=true;
		((NumericUpDown)F("numPast")).Value=1;
		((ComboBox)F("cmbPast")).Text="日";
		// A period of one day finds nothing, and the status reports zero results instead of an
		// error.
		Search("入門",1);
		Assert.AreEqual(0,List.Items.Count);
		Assert.AreEqual("検索が完了しました(0件)",Status);
	}

	[Test]
	public void ExtendedSearch_RejectsBadRangesAndUnits()
	{
		((Button)F("cmdExtend")).PerformClick();
		((CheckBox)F("chkDate")).Checked=true;
		((ComboBox)F("cmbPast")).Text="週";
		// Three errors in turn: the unit 週, a date range whose start is after its end, and a price
		// range whose lower bound is above its upper one.
		Answer answer=new Answer();
		Search("入門",1);
		Assert.AreEqual("エラー",answer.Dialog.Text);
		((RadioButton)F("optRange")).Checked=true;
		((DateTimePicker)F("datFrom")).Value=new DateTime(2004,1,1);
		((DateTimePicker)F("datTo")).Value=new DateTime(2003,1,1);
		answer=new Answer();
		Search("入門",1);
		Assert.AreEqual("エラー",answer.Dialog.Text);
		((CheckBox)F("chkDate")).Checked=false;
		((CheckBox)F("chkPrice")).Checked=true;
		((NumericUpDown)F("numPriceFrom")).Value=3000;
		((NumericUpDown)F("numPriceTo")).Value=2000;
		answer=new Answer();
		Search("入門",1);
		Assert.AreEqual("エラー",answer.Dialog.Text);
		// A rejected range stops the search and leaves the list empty.
		Assert.AreEqual("検索は中止されました。",Status);
		Assert.AreEqual(0,List.Items.Count);
	}

	// Presses the search button again as soon as the search reports its progress.
	void PressAgain(object sender,EventArgs e)
	{
		// Hooked to the status bar's TextChanged, so this second press comes while the search is
		// in progress; the test expects it to cancel.
		if(Status.StartsWith("検索中"))((Button)F("cmdSearch")).PerformClick();
	}

	[Test]
	public void Cancel_StopsTheSearch()
	{
		((StatusBar)F("sttMain")).TextChanged+=new EventHandler(PressAgain);
		Search("入門",1,2);
		Assert.AreEqual("検索はキャンセルされました。",Status);
		Button search=(Button)F("cmdSearch");
		// After the cancel the button shows its search label again and is enabled.
		Assert.AreEqual("検索(&S)",search.Text);
		Assert.IsTrue(search.Enabled);
	}

	[Test]
	public void CatalogTree_KeepsRootInStep()
	{
		Catalogs.Checked=false;
		foreach(TreeNode t in Catalogs.Nodes)Assert.IsFalse(t.Checked);
		// The root follows its children: checking node 3 checks the root, and unchecking it again,
		// with no other child checked, unchecks the root.
		Catalogs.Nodes[3].Checked=true;
		Assert.IsTrue(Catalogs.Checked);
		Catalogs.Nodes[3].Checked=false;
		Assert.IsFalse(Catalogs.Checked);
		Catalogs.Checked=true;
		foreach(TreeNode t in Catalogs.Nodes)Assert.IsTrue(t.Checked);
	}

	[Test]
	public void ProductInfo_RendersSelectionThroughSkin()
	{
		Search("入門",1);
		List.Items[0].Selected=true;
		List.Items[1].Selected=true;
		// Selecting rows writes Temp.html and shows it, so the shown text must equal the file.
		string page=File.ReadAllText(Path.Combine(AppPath,"Temp.html"),SJIS);
		Assert.AreEqual(page,Info);
		StringAssert.StartsWith("<html><head>",page);
		StringAssert.Contains("C入門</a></b> (本)",page);
		// Two selected items are joined by an hr line after the first item's table.
		StringAssert.Contains("</table>\n\n<hr>\n",page);
		StringAssert.Contains("VB入門",page);
		StringAssert.EndsWith("</body></html>\n",page);
	}

	void SortBy(int column)
	{
		// Calls the private header-click handler directly, with the list as sender.
		Call("lsvResult_ColumnClick",List,new ColumnClickEventArgs(column));
	}

	[Test]
	public void Sort_ByColumnThenReversed()
	{
		Search("入門",1);
		// Column 1 holds the price (2800 above). The first click sorts ascending, Lisp first and
		// JavaScript at index 10, the last of eleven rows; a second click on the same column
		// reverses the order.
		SortBy(1);
		Assert.AreEqual("Lisp入門",List.Items[0].Text);
		List.Items[0].Selected=true;
		// The info panel shows the item that is at the top after sorting.
		StringAssert.Contains("Lisp入門",Info);
		Assert.AreEqual("JavaScript入門",List.Items[10].Text);
		SortBy(1);
		Assert.AreEqual("JavaScript入門",List.Items[0].Text);
		// Clicking another column sorts it ascending again instead of keeping the reversed
		// direction.
		SortBy(4);
		Assert.AreEqual("JavaScript入門",List.Items[0].Text);
		Assert.AreEqual("Lisp入門",List.Items[10].Text);
	}

	[Test]
	public void DoubleClick_CopiesWhenSetTo1()
	{
		Search("入門",1);
		frm.DoubleClickAction=1;
		List.Items[2].Selected=true;
		Call("lsvResult_DoubleClick",List,EventArgs.Empty);
		// With DoubleClickAction 1 a double-click copies the row's HTML table, with a link that
		// has no tag while none is set.
		StringAssert.StartsWith("<table><tr><td><a href=\"http://www.amazon.co.jp/exec/obidos/ASIN/4000000008/ref=nosim\">",Clipboard.GetText());
	}

	[Test]
	public void Copy_PutsSelectedRowsWithExportUrl()
	{
		Search("入門",1);
		List.Items[0].Selected=true;
		List.Items[1].Selected=true;
		frm.AssociatesTagForExport="mytag-22";
		Menu("mnuCopy").PerformClick();
		string copied=Clipboard.GetText();
		StringAssert.StartsWith("<table>",copied);
		// The link takes AssociatesTagForExport between the ASIN and ref=nosim, and the copy has
		// no page wrapper.
		StringAssert.Contains("/ASIN/4000000001/mytag-22/ref=nosim",copied);
		StringAssert.Contains("VB入門",copied);
		StringAssert.DoesNotContain("</html>",copied);
		// The clipboard is overwritten first, so a popup copy that does nothing cannot pass.
		Clipboard.SetText("-");
		Menu("mnuCopy_popup").PerformClick();
		Assert.AreEqual(copied,Clipboard.GetText());
	}

	string SavedFile=Path.Combine(Path.GetTempPath(),"AmazonSearchTest.out");

	string Save(string menu)
	{
		// Deleting first keeps a file left from an earlier run from passing the test.
		File.Delete(SavedFile);
		((SaveFileDialog)F("dlgSave")).FileName=SavedFile;
		new Answer();
		Menu(menu).PerformClick();
		return File.ReadAllText(SavedFile,SJIS);
	}

	[Test]
	public void SaveHTML_WritesSelectionWithSkin()
	{
		Answer answer=new Answer();
		Menu("mnuSaveHTML").PerformClick();
		// With no results the menu shows an error dialog.
		Assert.AreEqual("エラー",answer.Dialog.Text);
		Search("入門",1);
		List.Items[1].Selected=true;
		string saved=Save("mnuSaveHTML");
		StringAssert.StartsWith("<html><head>",saved);
		StringAssert.Contains("/ASIN/4000000009/ref=nosim",saved);
	}

	[Test]
	public void SaveText_WritesSelectionWithTextTemplates()
	{
		Answer answer=new Answer();
		Menu("mnuSaveText").PerformClick();
		Assert.AreEqual("エラー",answer.Dialog.Text);
		Search("入門",1);
		List.Items[0].Selected=true;
		List.Items[1].Selected=true;
		// Each item becomes a title line with the catalog in brackets, a line of price, release
		// date and ASIN, and a link, with ---- before the next item.
		StringAssert.StartsWith("Amazon 商品リスト\r\n\r\nC入門 (本)\r\n価格：2800  発売日：2003/04/10  ASIN：4000000001\r\nhttp://www.amazon.co.jp/exec/obidos/ASIN/4000000001/ref=nosim\r\n----\r\nVB入門",Save("mnuSaveText"));
		// Saving as text leaves the HTML view unchanged.
		StringAssert.Contains("<html>",Info);
	}

	[Test]
	public void SelectAll_SelectsEveryRowAndRendersOnce()
	{
		Search("入門",1);
		Menu("mnuSelectAll").PerformClick();
		Assert.AreEqual(11,List.SelectedItems.Count);
		StringAssert.Contains("SQL入門",Info);
		// Counting <table> gives eleven, so each of the eleven selected rows is rendered once.
		Assert.AreEqual(11,Info.Split(new string[]{"<table>"},StringSplitOptions.None).Length-1);
		List.SelectedItems.Clear();
		Menu("mnuSelectApp_popup").PerformClick();
		Assert.AreEqual(11,List.SelectedItems.Count);
	}

	[Test]
	public void NewSearch_ResetsRowsAndForm()
	{
		((Button)F("cmdExtend")).PerformClick();
		Search("入門",1);
		((CheckBox)F("chkPrice")).Checked=true;
		// A new search clears the rows and the word, hides the extended frame, clears its checks,
		// restores the button label and default catalog and shows the startup page again.
		Menu("mnuNew").PerformClick();
		Assert.AreEqual(0,List.Items.Count);
		Assert.AreEqual("",((TextBox)F("txtSearch")).Text);
		Assert.IsFalse(((Control)F("fraExtend")).Visible);
		Assert.IsFalse(((CheckBox)F("chkPrice")).Checked);
		Assert.AreEqual("拡張検索>>",((Button)F("cmdExtend")).Text);
		Assert.IsTrue(Catalogs.Nodes[1].Checked);
		StringAssert.Contains("<h2>AmazonSearch</h2>",Info);
	}

	[Test]
	public void ViewMode_ChangesListAndChecks()
	{
		Menu("mnuShowList").PerformClick();
		Assert.AreEqual(View.List,List.View);
		// The menu and popup items for a view mode are checked together, and the other modes are
		// unchecked.
		Assert.IsTrue(Menu("mnuShowList_popup").Checked);
		Assert.IsFalse(Menu("mnuShowDetail").Checked);
		Menu("mnuShowIcon_popup").PerformClick();
		Assert.AreEqual(View.LargeIcon,List.View);
		Assert.IsTrue(Menu("mnuShowIcon").Checked);
		Assert.IsFalse(Menu("mnuShowList").Checked);
		Menu("mnuShowDetail").PerformClick();
		Assert.AreEqual(View.Details,List.View);
	}

	[Test]
	public void Panels_HideShowAndMenuFollows()
	{
		Control search=(Control)F("pnlSearch"),info=(Control)F("webMain");
		((Button)F("cmdCloseSearch")).PerformClick();
		((Button)F("cmdCloseProductInfo")).PerformClick();
		Assert.IsFalse(search.Visible);
		Assert.IsFalse(info.Visible);
		Assert.IsFalse(Menu("mnuSearchPanel").Checked);
		// A mouse-down on the splitter shows the search panel again; the handler ignores its null
		// arguments here.
		Call("splSearch_MouseDown",null,null);
		Assert.IsTrue(search.Visible);
		Menu("mnuProductInfoPanel").PerformClick();
		Assert.IsTrue(info.Visible);
		Menu("mnuSearchPanel").PerformClick();
		Assert.IsFalse(search.Visible);
		search.Visible=true;
		// The panel is shown directly and OnPopup is raised by reflection, so the check must come
		// from the panel's visibility when the menu opens.
		typeof(MenuItem).GetMethod("OnPopup",All).Invoke(Menu("mnuVisible"),new object[]{EventArgs.Empty});
		Assert.IsTrue(Menu("mnuSearchPanel").Checked);
	}

	[Test]
	public void Skin_ChecksAndRerendersSelection()
	{
		Search("入門",1);
		List.Items[0].Selected=true;
		MenuItem simple=Menu("mnuSkin").MenuItems[1];
		simple.PerformClick();
		Assert.IsTrue(simple.Checked);
		Assert.IsFalse(Menu("mnuSkin").MenuItems[0].Checked);
		// The simple skin renders the selection as a list, and the link keeps the
		// ASSOCIATES_LINK_TAG text.
		StringAssert.Contains("<ul>\n<li><a href=\"http://www.amazon.co.jp/exec/obidos/ASIN/4000000001/ASSOCIATES_LINK_TAG/ref=nosim\">C入門</a>",Info);
	}

	[Test]
	public void ListFont_SetFromDialog()
	{
		((FontDialog)F("dlgFont")).Font=new Font(FontFamily.GenericSerif,14);
		new Answer();
		Menu("mnuFontSet").PerformClick();
		Assert.AreEqual(14,List.Font.Size);
	}

	// Changes the settings dialog before its O.K. is pressed.
	void ChangeSettings(object sender,EventArgs e)
	{
		// The sender is the settings form, which opens showing the current values: optCopy for
		// action 1 and the current tag.
		Assert.IsTrue(((RadioButton)F(sender,"optCopy")).Checked);
		Assert.AreEqual("mytag-22",((TextBox)F(sender,"txtAssociate")).Text);
		((RadioButton)F(sender,"optJump")).Checked=true;
		((TextBox)F(sender,"txtAssociate")).Text="other-22";
	}

	[Test]
	public void Settings_ShownAndSet()
	{
		frm.DoubleClickAction=1;
		frm.AssociatesTagForExport="mytag-22";
		Answer answer=new Answer();
		answer.Change=new EventHandler(ChangeSettings);
		Menu("mnuSetting").PerformClick();
		Assert.IsInstanceOf(typeof(frmSetting),answer.Dialog);
		// Choosing optJump gives action 0, and the edited tag is written back once the dialog is
		// accepted.
		Assert.AreEqual(0,frm.DoubleClickAction);
		Assert.AreEqual("other-22",frm.AssociatesTagForExport);
	}

	[Test]
	public void Version_ShowsVersionText()
	{
		Answer answer=new Answer();
		Menu("mnuVersion").PerformClick();
		// The version text begins with the assembly version of frmMain's assembly.
		StringAssert.StartsWith("Amazon App ver."+typeof(frmMain).Assembly.GetName().Version,((TextBox)F(answer.Dialog,"txtVer")).Text);
	}

	[Test]
	public void Exit_WritesSettingsThatNextStartRestores()
	{
		Menu("mnuSkin").MenuItems[1].PerformClick();
		frm.AssociatesTagForExport="mytag-22";
		frm.DoubleClickAction=1;
		List.Font=new Font(FontFamily.GenericSerif,14,FontStyle.Bold|FontStyle.Italic);
		Menu("mnuExit").PerformClick();
		// Exit writes setting.dat, and the new form reads it in Load, so skin, tag, action, font
		// size and style come back.
		Open();
		Assert.IsTrue(Menu("mnuSkin").MenuItems[1].Checked);
		Assert.AreEqual("mytag-22",frm.AssociatesTagForExport);
		Assert.AreEqual(1,frm.DoubleClickAction);
		Assert.AreEqual(14,List.Font.Size);
		Assert.AreEqual(FontStyle.Bold|FontStyle.Italic,List.Font.Style);
	}

	static int Compare(int column,bool ascend,string x,string y)
	{
		// ktcComparer is reached by name through the assembly, and its ColumnIndex and SortAscend
		// fields are set by reflection.
		IComparer comparer=(IComparer)Activator.CreateInstance(typeof(frmMain).Assembly.GetType("AmazonSearch.ktcComparer"));
		comparer.GetType().GetField("ColumnIndex").SetValue(comparer,column);
		comparer.GetType().GetField("SortAscend").SetValue(comparer,ascend);
		string[] cells=new string[9];
		// The two rows differ only in the compared column; column -1 puts the text in cell 0.
		cells[column<0?0:column]=x;
		ListViewItem itemx=new ListViewItem((string[])cells.Clone());
		cells[column<0?0:column]=y;
		return comparer.Compare(itemx,new ListViewItem(cells));
	}

	[Test]
	public void Comparer_Rules()
	{
		// Numbers are compared by value with commas removed: as text "1,234" would come before
		// "999".
		Assert.Greater(Compare(1,true,"1,234","999"),0);
		Assert.Less(Compare(7,true,"","0"),0);
		// Dates are compared as dates: "2004-03-25" comes after "2004/1" although '-' sorts before
		// '/' as text, a month alone is accepted, and an empty date comes first.
		Assert.Greater(Compare(4,true,"2004/3","2004/02/15"),0);
		Assert.Less(Compare(4,true,"2003/12/31","2004/1"),0);
		Assert.Less(Compare(4,true,"","2004/1"),0);
		Assert.Greater(Compare(4,true,"2004-03-25","2004/1"),0);
		Assert.Less(Compare(0,true,"Java入門","Ruby入門"),0);
		Assert.Greater(Compare(0,false,"Java入門","Ruby入門"),0);
		// Descending, 5 comes after 10, so column 8 is compared by value; column -1 gives 0 for
		// any text.
		Assert.Greater(Compare(8,false,"5","10"),0);
		Assert.AreEqual(0,Compare(-1,true,"a","b"));
	}

	string Export(bool internalUrl,params ktcAmazonItem[] items)
	{
		ktcAmazonResult result=(ktcAmazonResult)F("AmazonResult");
		int[] numbers=new int[items.Length];
		for(int i=0;i<items.Length;i++){
			// Each item's index is the count before it is pushed, so the numbers point at the
			// items just added.
			numbers[i]=result.GetCount();
			result.Push_Back(items[i]);
		}
		string file=Path.Combine(Path.GetTempPath(),"AmazonSearchTest.html");
		// Writes the chosen items to a temporary file with the internal-URL flag given; the file
		// is read back in Shift_JIS.
		Call("ExportHTML",numbers,file,internalUrl,false);
		return File.ReadAllText(file,SJIS);
	}

	[Test]
	public void ExportHTML_Replacements()
	{
		ktcAmazonItem music=new ktcAmazonItem();
		music.Catalog="Music";
		music.ASIN="B1";
		music.Artists=new string[]{"青木トリオ","小川"};
		music.Tracks=new string[]{"朝","夜"};
		music.UsedPrice="";
		music.AvgCustomerRating="4.5";
		ktcAmazonItem book=new ktcAmazonItem();
		book.Catalog="Book";
		book.ASIN="41";
		book.Authors=new string[]{"鈴木"};
		book.UsedPrice="1400";
		book.AvgCustomerRating="";
		string html=Export(false,music,book);
		// With two artists only the first is shown, followed by 他; an empty used price shows as
		// なし.
		StringAssert.Contains("アーティスト：青木トリオ 他 ",html);
		// A rating of 4.5 gives four filled stars and one empty one; tracks are numbered from 1
		// and separated by <BR>.
		StringAssert.Contains("中古価格：なし 評価：★★★★☆<br>",html);
		StringAssert.Contains("<b>収録曲</b><br>\n1. 朝<BR>2. 夜<BR>\n<hr>\n",html);
		StringAssert.Contains("作者：鈴木 アーティスト：<br>",html);
		StringAssert.Contains("中古価格：1400<br>",html);
		// An empty rating leaves the rating fields blank.
		StringAssert.Contains("評価：  ( / none、件)",html);
		StringAssert.Contains("href=\"http://www.amazon.co.jp/exec/obidos/ASIN/B1/ref=nosim\"",html);
		frm.AssociatesTagForExport="mytag-22";
		StringAssert.Contains("/ASIN/41/mytag-22/ref=nosim\"",Export(false,book));
		// With internalUrl false the link takes the export tag; with true it keeps the
		// ASSOCIATES_LINK_TAG text.
		StringAssert.Contains("/ASIN/41/ASSOCIATES_LINK_TAG/ref=nosim\"",Export(true,book));
	}
}

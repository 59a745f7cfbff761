/*
 * Supports an Amazon search window. ktcComparer orders ListView rows by the column in ColumnIndex:
 * price, used-price and rank columns are read as digit sequences, the release-date column as a
 * date, and any other column as plain text. ktcAmazonItem holds one returned product as strings,
 * and ktcAmazonResult collects such items in a lazily created ArrayList. frmSetting is a modal
 * settings dialog that must be owned by a frmMain; it reads the double-click action and associate
 * tag from that owner on load and writes them back when O.K. is clicked. frmVer shows the running
 * assembly's version.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;

namespace AmazonSearch
{
	/// <summary>
	/// ktcComparer は ListView のソートを行います。
	/// </summary>
	class ktcComparer : System.Collections.IComparer
	{
		/// <summary>
		/// -1 means no column is chosen, and Compare then reports every pair as equal, which leaves
		/// the order as it is.
		/// </summary>
		public int ColumnIndex=-1;
		/// <summary>
		/// When false, the two subitems are swapped before comparing, so every result is reversed
		/// and rows come out in descending order.
		/// </summary>
		public bool SortAscend=false;

		public int Compare(Object x, Object y)
		{
			if(ColumnIndex==-1)
			{
				return 0;
			}
			
			ListViewItem itemx = x as ListViewItem;
			ListViewItem itemy = y as ListViewItem;
			if(x==null || y==null)
			{
				throw new System.ArgumentException();
			}
			
			// Any SystemException below, such as a ColumnIndex past the row's subitems or
			// unparsable date text, makes the pair compare as equal instead of aborting the sort.
			try
			{
				ListViewItem.ListViewSubItem subitemx;
				ListViewItem.ListViewSubItem subitemy;

				if (SortAscend) 
				{
					subitemx = itemx.SubItems[ColumnIndex];
					subitemy = itemy.SubItems[ColumnIndex];
				}
				else 
				{
					subitemy = itemx.SubItems[ColumnIndex];
					subitemx = itemy.SubItems[ColumnIndex];
				}
			
				switch(ColumnIndex)
				{
					case 1:		//価格
					case 7:		//中古価格
					case 8:		//セールスランク
					{
						// Every non-digit character is skipped, so text like "1,980" reads as
						// 1980; empty text becomes -1, so it sorts below a real 0.
						string chx=subitemx.Text;
						int px=0;
						if(chx=="")
						{
							px=-1;
						}
						else
						{
							foreach(char c in chx.ToCharArray())
							{
								if('0'<=c && c<='9')
								{
									px*=10;
									px+=c-'0';
								}
							}
						}
						string chy=subitemy.Text;
						int py=0;
						if(chy=="")
						{
							py=-1;
						}
						else
						{
							foreach(char c in chy.ToCharArray())
							{
								if('0'<=c && c<='9')
								{
									py*=10;
									py+=c-'0';
								}
							}
						}
						
						// The difference itself is returned, not just its sign; for example, 1980
						// against 2500 gives -520, so x sorts first.
						return px-py;
					}
					case 4:		//発売日
					{
						string chx=subitemx.Text;
						string chy=subitemy.Text;
						DateTime datex;
						DateTime datey;
						// Text with exactly one slash is read as year/month on the first day of
						// that month. For example, "2004/3" becomes 1 March 2004. Text with more
						// than one slash, or none, goes to Convert.ToDateTime. Empty text counts as the
						// earliest date.
						if(chx=="")
						{
							datex=DateTime.MinValue;
						}
						else if(chx.IndexOf("/")!=-1 && chx.IndexOf("/")==chx.LastIndexOf("/"))
						{
							// Convert.ToInt32 or the DateTime constructor throws on a non-numeric
							// part or a month outside 1 to 12, and the outer catch then treats the
							// pair as equal.
							datex=new DateTime(Convert.ToInt32(chx.Substring(0,chx.IndexOf("/"))),Convert.ToInt32(chx.Substring(chx.IndexOf("/")+1)),1);
						}
						else
						{
							datex=Convert.ToDateTime(chx);
						}
						if(chy=="")
						{
							datey=DateTime.MinValue;
						}
						else if(chy.IndexOf("/")!=-1 && chy.IndexOf("/")==chy.LastIndexOf("/"))
						{
							datey=new DateTime(Convert.ToInt32(chy.Substring(0,chy.IndexOf("/"))),Convert.ToInt32(chy.Substring(chy.IndexOf("/")+1)),1);
						}
						else
						{
							datey=Convert.ToDateTime(chy);
						}
						return DateTime.Compare(datex,datey);
					}
					default:
					{
						//商品名、種類、ASIN、作者・アーティスト、出版元、媒体、発送可能時期
						return String.Compare(subitemx.Text,subitemy.Text);
					}
				}
			}
			catch(SystemException)
			{
				return 0;
			}
		}
	}

	/// <summary>
	/// ktcAmazonItem は、Amazonがかえす商品一件を扱うためのクラスです。
	/// </summary>
	public class ktcAmazonItem
	{
		public String SearchType;	//UPC/ASIN/Keyword/Author/Artist/wishlistID の何れか
		public String Catalog;		//BooK, DVD, ELECTRONICS, JAPANESE, MUSIC, SOFTWARE, VHS, VIDEO, VIDEOGAMES の何れか
		
		public String URL;
		public String ASIN;
		public String ProductName;
		public String ProductDescription;
		public String ReleaseDate;
		public String[] Authors;
		public String[] Artists;
		public String Manufacturer;
		public String ImageURL_S;
		public String ImageURL_M;
		public String ImageURL_L;
		public String ListPrice;
		public String AmazonPrice;
		public String UsedPrice;
		public String SalesRank;
		public String Media;
		public String Availability;
		public string AvgCustomerRating;
		public string NumOfCustomerReview;
		
		//以下、カタログにより異なるもの
		public String ISBN;
		public String[] Tracks;
		public String[] Starring;
		public String[] Directors;
		public String[] Platforms;
	}

	public class ktcAmazonResult
	{
		public ArrayList Items;	//ArrayList<ktcAmazonItem>
		public void Clear()
		{
			// The list is dropped rather than emptied; GetCount then returns 0, and the next
			// Push_Back creates a fresh list.
			Items=null;
			return;
		}
		public int GetCount()
		{
			if(Items!=null)
			{
				return Items.Count;
			}
			return 0;
		}
		public int Push_Back(ktcAmazonItem item)
		{
			if(Items==null)
			{
				Items=new ArrayList();
			}
			Items.Add(item);
			// This is 1 on every call; there is no failure result.
			return 1;
		}
		public ktcAmazonItem GetItem(int num)
		{
			if(Items==null)
			{
				return null;
			}
			// Only a result that has never been filled returns null; an out-of-range num throws
			// from the ArrayList.
			return (ktcAmazonItem)Items[num];
		}
	}
	

	public class frmSetting : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton optJump;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtAssociate;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.RadioButton optCopy;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSetting()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSetting));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.optJump = new System.Windows.Forms.RadioButton();
			this.optCopy = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.txtAssociate = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(192, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "設定";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(168, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "ダブルクリック時の設定(&D)：";
			// 
			// optJump
			// 
			this.optJump.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optJump.Location = new System.Drawing.Point(56, 80);
			this.optJump.Name = "optJump";
			this.optJump.Size = new System.Drawing.Size(224, 16);
			this.optJump.TabIndex = 2;
			this.optJump.Text = "商品のページにジャンプ(&J)";
			// 
			// optCopy
			// 
			this.optCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optCopy.Location = new System.Drawing.Point(56, 104);
			this.optCopy.Name = "optCopy";
			this.optCopy.Size = new System.Drawing.Size(272, 16);
			this.optCopy.TabIndex = 3;
			this.optCopy.Text = "該当のアイテムをクリップボードにコピー(&C)";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 144);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(240, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "&AmazonアソシエイトID：";
			// 
			// txtAssociate
			// 
			this.txtAssociate.Location = new System.Drawing.Point(56, 168);
			this.txtAssociate.Name = "txtAssociate";
			this.txtAssociate.Size = new System.Drawing.Size(408, 19);
			this.txtAssociate.TabIndex = 5;
			this.txtAssociate.Text = "";
			// 
			// cmdOK
			// 
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(376, 200);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(112, 24);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "&O.K.";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// frmSetting
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(504, 231);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
										  this.cmdOK,
										  this.txtAssociate,
										  this.label3,
										  this.optCopy,
										  this.optJump,
										  this.label2,
										  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "AmazonSearchの設定";
			this.Load += new System.EventHandler(this.frmSetting_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmSetting_Load(object sender, System.EventArgs e)
		{
			// Owner must be a frmMain before the dialog is shown, or this cast throws; any value
			// other than 0 or 1 leaves both options unchecked.
			switch(((frmMain)Owner).DoubleClickAction)
			{
				case 0:
					optJump.Checked=true;
					break;
				case 1:
					optCopy.Checked=true;
					break;
			}
			txtAssociate.Text=((frmMain)Owner).AssociatesTagForExport;
		}

		/// <summary>
		/// If optJump is not checked, the stored value is 1, including when neither option is
		/// checked. The dialog closes without validating the associate tag text.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			((frmMain)Owner).DoubleClickAction=(optJump.Checked ? 0 : 1);
			((frmMain)Owner).AssociatesTagForExport=txtAssociate.Text;
			Close();
		}
	}

	public partial class frmVer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.TextBox txtVer;
		private System.Windows.Forms.LinkLabel lnkNH;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmVer()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void frmVer_Load(object sender, System.EventArgs e)
		{
			// The version comes from the running assembly's metadata, so the text follows the
			// build's version attribute.
			Version ver=System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			txtVer.Text="Amazon App ver."+ver.ToString()+"\r\n\r\n  Programmed by Sample Author \"author@author.example\"\r\n      Sample Studio \"http://www.author.example/\"\r\n\r\n\r\nAMAZON.CO.JPはAmazon.com, Inc.の商標です。";
		}

		private void lnkNH_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the fixed site address with the shell's default handler.
			System.Diagnostics.Process.Start("http://www.author.example/");
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}

namespace AmazonSearch
{
	public partial class frmVer
	{
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.txtVer = new System.Windows.Forms.TextBox();
			this.lnkNH = new System.Windows.Forms.LinkLabel();
			this.cmdOK = new System.Windows.Forms.Button();
			this.pnlTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.White;
			this.pnlTitle.Controls.AddRange(new System.Windows.Forms.Control[] {
										   this.label8});
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(400, 48);
			this.pnlTitle.TabIndex = 0;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(16, 12);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(368, 24);
			this.label8.TabIndex = 0;
			this.label8.Text = "バージョン情報";
			// 
			// txtVer
			// 
			this.txtVer.Location = new System.Drawing.Point(16, 64);
			this.txtVer.Multiline = true;
			this.txtVer.Name = "txtVer";
			this.txtVer.ReadOnly = true;
			this.txtVer.Size = new System.Drawing.Size(368, 136);
			this.txtVer.TabIndex = 1;
			this.txtVer.Text = "";
			// 
			// lnkNH
			// 
			this.lnkNH.Location = new System.Drawing.Point(16, 216);
			this.lnkNH.Name = "lnkNH";
			this.lnkNH.Size = new System.Drawing.Size(224, 16);
			this.lnkNH.TabIndex = 2;
			this.lnkNH.TabStop = true;
			this.lnkNH.Text = "Sample Studio のホームページ";
			this.lnkNH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNH_LinkClicked);
			// 
			// cmdOK
			// 
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(272, 212);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(112, 24);
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "&O.K.";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// frmVer
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(400, 248);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
										  this.cmdOK,
										  this.lnkNH,
										  this.txtVer,
										  this.pnlTitle});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.Load += new System.EventHandler(this.frmVer_Load);
			this.pnlTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

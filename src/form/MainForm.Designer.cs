namespace TXFFC.form {
	partial class MainForm {
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblMoney = new System.Windows.Forms.Label();
			this.lblMoniProfit = new System.Windows.Forms.Label();
			this.lblAccount = new System.Windows.Forms.Label();
			this.lblProfit = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblState = new System.Windows.Forms.ToolStripStatusLabel();
			this.issueInfoTimer = new System.Windows.Forms.Timer(this.components);
			this.richLog = new System.Windows.Forms.RichTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtCodeCount = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtMonitor = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtIssueCount = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cbPos10 = new System.Windows.Forms.CheckBox();
			this.cbPos9 = new System.Windows.Forms.CheckBox();
			this.cbPos8 = new System.Windows.Forms.CheckBox();
			this.cbPos7 = new System.Windows.Forms.CheckBox();
			this.cbPos6 = new System.Windows.Forms.CheckBox();
			this.cbPos5 = new System.Windows.Forms.CheckBox();
			this.cbPos4 = new System.Windows.Forms.CheckBox();
			this.cbPos3 = new System.Windows.Forms.CheckBox();
			this.cbPos2 = new System.Windows.Forms.CheckBox();
			this.cbPos1 = new System.Windows.Forms.CheckBox();
			this.txtProfitChange = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtBack = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtRealStep = new System.Windows.Forms.TextBox();
			this.txtMoniStep = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtStopLoss = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtStopProfit = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxMoneyModel = new System.Windows.Forms.ComboBox();
			this.btnStartBet = new System.Windows.Forms.Button();
			this.btnStopBet = new System.Windows.Forms.Button();
			this.rbMoniToReal = new System.Windows.Forms.RadioButton();
			this.rbRealToMoni = new System.Windows.Forms.RadioButton();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.notifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lvBetLog = new TXFFC.view.DoubleBufferListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.lvRecord = new TXFFC.view.DoubleBufferListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.cbAllMoni = new System.Windows.Forms.CheckBox();
			var label2 = new System.Windows.Forms.Label();
			var label15 = new System.Windows.Forms.Label();
			var label1 = new System.Windows.Forms.Label();
			var label13 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.notifyIconMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(40, 22);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(65, 12);
			label2.TabIndex = 2;
			label2.Text = "账    号：";
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.Location = new System.Drawing.Point(40, 106);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(65, 12);
			label15.TabIndex = 12;
			label15.Text = "模拟盈亏：";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(40, 50);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(65, 12);
			label1.TabIndex = 3;
			label1.Text = "余    额：";
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.Location = new System.Drawing.Point(40, 78);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(65, 12);
			label13.TabIndex = 6;
			label13.Text = "真实盈亏：";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(label2);
			this.groupBox1.Controls.Add(label15);
			this.groupBox1.Controls.Add(this.lblMoney);
			this.groupBox1.Controls.Add(this.lblMoniProfit);
			this.groupBox1.Controls.Add(label1);
			this.groupBox1.Controls.Add(this.lblAccount);
			this.groupBox1.Controls.Add(label13);
			this.groupBox1.Controls.Add(this.lblProfit);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(235, 138);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "用户";
			// 
			// lblMoney
			// 
			this.lblMoney.AutoSize = true;
			this.lblMoney.Location = new System.Drawing.Point(111, 50);
			this.lblMoney.Name = "lblMoney";
			this.lblMoney.Size = new System.Drawing.Size(59, 12);
			this.lblMoney.TabIndex = 5;
			this.lblMoney.Text = "加载中...";
			// 
			// lblMoniProfit
			// 
			this.lblMoniProfit.AutoSize = true;
			this.lblMoniProfit.Location = new System.Drawing.Point(111, 106);
			this.lblMoniProfit.Name = "lblMoniProfit";
			this.lblMoniProfit.Size = new System.Drawing.Size(11, 12);
			this.lblMoniProfit.TabIndex = 13;
			this.lblMoniProfit.Text = "0";
			// 
			// lblAccount
			// 
			this.lblAccount.AutoSize = true;
			this.lblAccount.Location = new System.Drawing.Point(111, 22);
			this.lblAccount.Name = "lblAccount";
			this.lblAccount.Size = new System.Drawing.Size(59, 12);
			this.lblAccount.TabIndex = 4;
			this.lblAccount.Text = "加载中...";
			// 
			// lblProfit
			// 
			this.lblProfit.AutoSize = true;
			this.lblProfit.Location = new System.Drawing.Point(111, 78);
			this.lblProfit.Name = "lblProfit";
			this.lblProfit.Size = new System.Drawing.Size(11, 12);
			this.lblProfit.TabIndex = 7;
			this.lblProfit.Text = "0";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblState});
			this.statusStrip1.Location = new System.Drawing.Point(0, 579);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1164, 22);
			this.statusStrip1.TabIndex = 9;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// lblState
			// 
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(32, 17);
			this.lblState.Text = "状态";
			// 
			// issueInfoTimer
			// 
			this.issueInfoTimer.Interval = 5000;
			this.issueInfoTimer.Tick += new System.EventHandler(this.issueInfoTimer_Tick);
			// 
			// richLog
			// 
			this.richLog.BackColor = System.Drawing.SystemColors.WindowText;
			this.richLog.ForeColor = System.Drawing.Color.LimeGreen;
			this.richLog.Location = new System.Drawing.Point(834, 12);
			this.richLog.Name = "richLog";
			this.richLog.ReadOnly = true;
			this.richLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.richLog.Size = new System.Drawing.Size(318, 564);
			this.richLog.TabIndex = 13;
			this.richLog.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbAllMoni);
			this.groupBox2.Controls.Add(this.txtCodeCount);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.txtMonitor);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.txtIssueCount);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Controls.Add(this.txtProfitChange);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txtBack);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.txtRealStep);
			this.groupBox2.Controls.Add(this.txtMoniStep);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.txtStopLoss);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.txtStopProfit);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.cbxMoneyModel);
			this.groupBox2.Location = new System.Drawing.Point(253, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(387, 161);
			this.groupBox2.TabIndex = 15;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "设置";
			// 
			// txtCodeCount
			// 
			this.txtCodeCount.Location = new System.Drawing.Point(198, 87);
			this.txtCodeCount.Name = "txtCodeCount";
			this.txtCodeCount.Size = new System.Drawing.Size(60, 21);
			this.txtCodeCount.TabIndex = 20;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(139, 91);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 19;
			this.label11.Text = "注    数";
			// 
			// txtMonitor
			// 
			this.txtMonitor.Location = new System.Drawing.Point(71, 86);
			this.txtMonitor.Name = "txtMonitor";
			this.txtMonitor.Size = new System.Drawing.Size(60, 21);
			this.txtMonitor.TabIndex = 18;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 91);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(53, 12);
			this.label12.TabIndex = 17;
			this.label12.Text = "监    控";
			// 
			// txtIssueCount
			// 
			this.txtIssueCount.Location = new System.Drawing.Point(198, 64);
			this.txtIssueCount.Name = "txtIssueCount";
			this.txtIssueCount.Size = new System.Drawing.Size(60, 21);
			this.txtIssueCount.TabIndex = 16;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(139, 68);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(53, 12);
			this.label10.TabIndex = 15;
			this.label10.Text = "期    数";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cbPos10);
			this.groupBox3.Controls.Add(this.cbPos9);
			this.groupBox3.Controls.Add(this.cbPos8);
			this.groupBox3.Controls.Add(this.cbPos7);
			this.groupBox3.Controls.Add(this.cbPos6);
			this.groupBox3.Controls.Add(this.cbPos5);
			this.groupBox3.Controls.Add(this.cbPos4);
			this.groupBox3.Controls.Add(this.cbPos3);
			this.groupBox3.Controls.Add(this.cbPos2);
			this.groupBox3.Controls.Add(this.cbPos1);
			this.groupBox3.Location = new System.Drawing.Point(269, 43);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(102, 112);
			this.groupBox3.TabIndex = 14;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "投注位置";
			// 
			// cbPos10
			// 
			this.cbPos10.AutoSize = true;
			this.cbPos10.Location = new System.Drawing.Point(56, 88);
			this.cbPos10.Name = "cbPos10";
			this.cbPos10.Size = new System.Drawing.Size(36, 16);
			this.cbPos10.TabIndex = 9;
			this.cbPos10.Text = "45";
			this.cbPos10.UseVisualStyleBackColor = true;
			// 
			// cbPos9
			// 
			this.cbPos9.AutoSize = true;
			this.cbPos9.Location = new System.Drawing.Point(56, 71);
			this.cbPos9.Name = "cbPos9";
			this.cbPos9.Size = new System.Drawing.Size(36, 16);
			this.cbPos9.TabIndex = 8;
			this.cbPos9.Text = "35";
			this.cbPos9.UseVisualStyleBackColor = true;
			// 
			// cbPos8
			// 
			this.cbPos8.AutoSize = true;
			this.cbPos8.Location = new System.Drawing.Point(56, 54);
			this.cbPos8.Name = "cbPos8";
			this.cbPos8.Size = new System.Drawing.Size(36, 16);
			this.cbPos8.TabIndex = 7;
			this.cbPos8.Text = "34";
			this.cbPos8.UseVisualStyleBackColor = true;
			// 
			// cbPos7
			// 
			this.cbPos7.AutoSize = true;
			this.cbPos7.Location = new System.Drawing.Point(56, 37);
			this.cbPos7.Name = "cbPos7";
			this.cbPos7.Size = new System.Drawing.Size(36, 16);
			this.cbPos7.TabIndex = 6;
			this.cbPos7.Text = "25";
			this.cbPos7.UseVisualStyleBackColor = true;
			// 
			// cbPos6
			// 
			this.cbPos6.AutoSize = true;
			this.cbPos6.Location = new System.Drawing.Point(56, 20);
			this.cbPos6.Name = "cbPos6";
			this.cbPos6.Size = new System.Drawing.Size(36, 16);
			this.cbPos6.TabIndex = 5;
			this.cbPos6.Text = "24";
			this.cbPos6.UseVisualStyleBackColor = true;
			// 
			// cbPos5
			// 
			this.cbPos5.AutoSize = true;
			this.cbPos5.Location = new System.Drawing.Point(10, 88);
			this.cbPos5.Name = "cbPos5";
			this.cbPos5.Size = new System.Drawing.Size(36, 16);
			this.cbPos5.TabIndex = 4;
			this.cbPos5.Text = "23";
			this.cbPos5.UseVisualStyleBackColor = true;
			// 
			// cbPos4
			// 
			this.cbPos4.AutoSize = true;
			this.cbPos4.Location = new System.Drawing.Point(10, 71);
			this.cbPos4.Name = "cbPos4";
			this.cbPos4.Size = new System.Drawing.Size(36, 16);
			this.cbPos4.TabIndex = 3;
			this.cbPos4.Text = "15";
			this.cbPos4.UseVisualStyleBackColor = true;
			// 
			// cbPos3
			// 
			this.cbPos3.AutoSize = true;
			this.cbPos3.Location = new System.Drawing.Point(10, 54);
			this.cbPos3.Name = "cbPos3";
			this.cbPos3.Size = new System.Drawing.Size(36, 16);
			this.cbPos3.TabIndex = 2;
			this.cbPos3.Text = "14";
			this.cbPos3.UseVisualStyleBackColor = true;
			// 
			// cbPos2
			// 
			this.cbPos2.AutoSize = true;
			this.cbPos2.Location = new System.Drawing.Point(10, 37);
			this.cbPos2.Name = "cbPos2";
			this.cbPos2.Size = new System.Drawing.Size(36, 16);
			this.cbPos2.TabIndex = 1;
			this.cbPos2.Text = "13";
			this.cbPos2.UseVisualStyleBackColor = true;
			// 
			// cbPos1
			// 
			this.cbPos1.AutoSize = true;
			this.cbPos1.Location = new System.Drawing.Point(10, 20);
			this.cbPos1.Name = "cbPos1";
			this.cbPos1.Size = new System.Drawing.Size(36, 16);
			this.cbPos1.TabIndex = 0;
			this.cbPos1.Text = "12";
			this.cbPos1.UseVisualStyleBackColor = true;
			// 
			// txtProfitChange
			// 
			this.txtProfitChange.Location = new System.Drawing.Point(198, 41);
			this.txtProfitChange.Name = "txtProfitChange";
			this.txtProfitChange.Size = new System.Drawing.Size(60, 21);
			this.txtProfitChange.TabIndex = 13;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(139, 45);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 12;
			this.label9.Text = "盈利转换";
			// 
			// txtBack
			// 
			this.txtBack.Location = new System.Drawing.Point(198, 18);
			this.txtBack.Name = "txtBack";
			this.txtBack.Size = new System.Drawing.Size(60, 21);
			this.txtBack.TabIndex = 11;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(139, 22);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 12);
			this.label8.TabIndex = 10;
			this.label8.Text = "回    头";
			// 
			// txtRealStep
			// 
			this.txtRealStep.Location = new System.Drawing.Point(71, 133);
			this.txtRealStep.Name = "txtRealStep";
			this.txtRealStep.Size = new System.Drawing.Size(187, 21);
			this.txtRealStep.TabIndex = 9;
			// 
			// txtMoniStep
			// 
			this.txtMoniStep.Location = new System.Drawing.Point(71, 110);
			this.txtMoniStep.Name = "txtMoniStep";
			this.txtMoniStep.Size = new System.Drawing.Size(187, 21);
			this.txtMoniStep.TabIndex = 8;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 138);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 7;
			this.label7.Text = "真实倍投";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 115);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 6;
			this.label6.Text = "模拟倍投";
			// 
			// txtStopLoss
			// 
			this.txtStopLoss.Location = new System.Drawing.Point(71, 63);
			this.txtStopLoss.Name = "txtStopLoss";
			this.txtStopLoss.Size = new System.Drawing.Size(60, 21);
			this.txtStopLoss.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 68);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 4;
			this.label5.Text = "止    损";
			// 
			// txtStopProfit
			// 
			this.txtStopProfit.Location = new System.Drawing.Point(71, 40);
			this.txtStopProfit.Name = "txtStopProfit";
			this.txtStopProfit.Size = new System.Drawing.Size(60, 21);
			this.txtStopProfit.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 45);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 2;
			this.label4.Text = "止    盈";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 1;
			this.label3.Text = "金    额";
			// 
			// cbxMoneyModel
			// 
			this.cbxMoneyModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMoneyModel.FormattingEnabled = true;
			this.cbxMoneyModel.Items.AddRange(new object[] {
            "2厘",
            "2分",
            "2角",
            "2元"});
			this.cbxMoneyModel.Location = new System.Drawing.Point(71, 18);
			this.cbxMoneyModel.Name = "cbxMoneyModel";
			this.cbxMoneyModel.Size = new System.Drawing.Size(60, 20);
			this.cbxMoneyModel.TabIndex = 0;
			// 
			// btnStartBet
			// 
			this.btnStartBet.Location = new System.Drawing.Point(686, 88);
			this.btnStartBet.Name = "btnStartBet";
			this.btnStartBet.Size = new System.Drawing.Size(100, 30);
			this.btnStartBet.TabIndex = 16;
			this.btnStartBet.Text = "开始投注";
			this.btnStartBet.UseVisualStyleBackColor = true;
			this.btnStartBet.Click += new System.EventHandler(this.btnStartBet_Click);
			// 
			// btnStopBet
			// 
			this.btnStopBet.Location = new System.Drawing.Point(686, 122);
			this.btnStopBet.Name = "btnStopBet";
			this.btnStopBet.Size = new System.Drawing.Size(100, 30);
			this.btnStopBet.TabIndex = 17;
			this.btnStopBet.Text = "停止投注";
			this.btnStopBet.UseVisualStyleBackColor = true;
			this.btnStopBet.Click += new System.EventHandler(this.btnStopBet_Click);
			// 
			// rbMoniToReal
			// 
			this.rbMoniToReal.AutoSize = true;
			this.rbMoniToReal.Checked = true;
			this.rbMoniToReal.Location = new System.Drawing.Point(695, 24);
			this.rbMoniToReal.Name = "rbMoniToReal";
			this.rbMoniToReal.Size = new System.Drawing.Size(83, 16);
			this.rbMoniToReal.TabIndex = 18;
			this.rbMoniToReal.TabStop = true;
			this.rbMoniToReal.Text = "模拟转实战";
			this.rbMoniToReal.UseVisualStyleBackColor = true;
			// 
			// rbRealToMoni
			// 
			this.rbRealToMoni.AutoSize = true;
			this.rbRealToMoni.Location = new System.Drawing.Point(695, 54);
			this.rbRealToMoni.Name = "rbRealToMoni";
			this.rbRealToMoni.Size = new System.Drawing.Size(83, 16);
			this.rbRealToMoni.TabIndex = 19;
			this.rbRealToMoni.Text = "实战转模拟";
			this.rbRealToMoni.UseVisualStyleBackColor = true;
			// 
			// notifyIcon
			// 
			this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.notifyIcon.ContextMenuStrip = this.notifyIconMenu;
			this.notifyIcon.Text = "腾讯分分彩";
			this.notifyIcon.Visible = true;
			this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
			// 
			// notifyIconMenu
			// 
			this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
			this.notifyIconMenu.Name = "notifyIconMenu";
			this.notifyIconMenu.Size = new System.Drawing.Size(101, 26);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
			this.toolStripMenuItem1.Text = "退出";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// lvBetLog
			// 
			this.lvBetLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader15,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
			this.lvBetLog.FullRowSelect = true;
			this.lvBetLog.GridLines = true;
			this.lvBetLog.Location = new System.Drawing.Point(253, 179);
			this.lvBetLog.Name = "lvBetLog";
			this.lvBetLog.Size = new System.Drawing.Size(575, 397);
			this.lvBetLog.TabIndex = 14;
			this.lvBetLog.UseCompatibleStateImageBehavior = false;
			this.lvBetLog.View = System.Windows.Forms.View.Details;
			this.lvBetLog.VirtualMode = true;
			this.lvBetLog.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvBetLog_ColumnWidthChanging);
			this.lvBetLog.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvBetLog_RetrieveVirtualItem);
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "期号";
			this.columnHeader7.Width = 100;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "方案";
			this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "位置";
			this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader8.Width = 40;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "倍数";
			this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader9.Width = 50;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "金额";
			this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "连中";
			this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "连挂";
			this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "状态";
			this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "备注";
			this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lvRecord
			// 
			this.lvRecord.AllowDrop = true;
			this.lvRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
			this.lvRecord.FullRowSelect = true;
			this.lvRecord.GridLines = true;
			this.lvRecord.Location = new System.Drawing.Point(13, 156);
			this.lvRecord.Name = "lvRecord";
			this.lvRecord.Size = new System.Drawing.Size(234, 420);
			this.lvRecord.TabIndex = 8;
			this.lvRecord.UseCompatibleStateImageBehavior = false;
			this.lvRecord.View = System.Windows.Forms.View.Details;
			this.lvRecord.VirtualMode = true;
			this.lvRecord.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvRecord_ColumnWidthChanging);
			this.lvRecord.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvRecord_RetrieveVirtualItem);
			this.lvRecord.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvRecord_DragDrop);
			this.lvRecord.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvRecord_DragEnter);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "期号";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "万";
			this.columnHeader2.Width = 22;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "千";
			this.columnHeader3.Width = 22;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "百";
			this.columnHeader4.Width = 22;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "十";
			this.columnHeader5.Width = 22;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "个";
			this.columnHeader6.Width = 22;
			// 
			// cbAllMoni
			// 
			this.cbAllMoni.AutoSize = true;
			this.cbAllMoni.Location = new System.Drawing.Point(279, 19);
			this.cbAllMoni.Name = "cbAllMoni";
			this.cbAllMoni.Size = new System.Drawing.Size(72, 16);
			this.cbAllMoni.TabIndex = 10;
			this.cbAllMoni.Text = "模拟投注";
			this.cbAllMoni.UseVisualStyleBackColor = true;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1164, 601);
			this.Controls.Add(this.rbRealToMoni);
			this.Controls.Add(this.rbMoniToReal);
			this.Controls.Add(this.btnStopBet);
			this.Controls.Add(this.btnStartBet);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.lvBetLog);
			this.Controls.Add(this.richLog);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.lvRecord);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "腾讯分分彩";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.notifyIconMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblMoney;
		private System.Windows.Forms.Label lblMoniProfit;
		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.Label lblProfit;
		private TXFFC.view.DoubleBufferListView lvRecord;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblState;
		private System.Windows.Forms.Timer issueInfoTimer;
		private System.Windows.Forms.RichTextBox richLog;
		private TXFFC.view.DoubleBufferListView lvBetLog;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnStartBet;
		private System.Windows.Forms.Button btnStopBet;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ComboBox cbxMoneyModel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtStopProfit;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtStopLoss;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtRealStep;
		private System.Windows.Forms.TextBox txtMoniStep;
		private System.Windows.Forms.TextBox txtBack;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtProfitChange;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox cbPos1;
		private System.Windows.Forms.CheckBox cbPos10;
		private System.Windows.Forms.CheckBox cbPos9;
		private System.Windows.Forms.CheckBox cbPos8;
		private System.Windows.Forms.CheckBox cbPos7;
		private System.Windows.Forms.CheckBox cbPos6;
		private System.Windows.Forms.CheckBox cbPos5;
		private System.Windows.Forms.CheckBox cbPos4;
		private System.Windows.Forms.CheckBox cbPos3;
		private System.Windows.Forms.CheckBox cbPos2;
		private System.Windows.Forms.TextBox txtIssueCount;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.RadioButton rbMoniToReal;
		private System.Windows.Forms.RadioButton rbRealToMoni;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.TextBox txtCodeCount;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtMonitor;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.ContextMenuStrip notifyIconMenu;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.CheckBox cbAllMoni;
	}
}

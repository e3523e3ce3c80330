/*
 * Main window that shows draw history and bet orders in two virtual list views, turns the settings
 * controls into a BetArgs for BetModel and saves them through UserData. After load it subscribes
 * to EventController events, and each callback resizes a virtual list or refreshes labels from the
 * models. Draw history is polled: every ISSUE_INFO_UPDATE arms a 5-second timer whose tick disarms
 * it and asks LotteryController for new issue info. A user close only hides the window to the
 * tray; the tray's exit item removes the listeners, writes the log to a file and ends the
 * application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TXFFC.controller;
using TXFFC.eventargs;
using TXFFC.model;
using TXFFC.util;
using TXFFC.view;

namespace TXFFC.form {
	public partial class MainForm : Form {
		/// <summary>
		/// The ten position check boxes in cbPos1..cbPos10 order, filled in MainForm_Load. A box's
		/// index here is its slot in the saved "betPos" flag string, so changing the order changes
		/// what saved settings mean.
		/// </summary>
		List<CheckBox> checkList = new List<CheckBox>();
		/// <summary>
		/// Backing list for lvBetLog's virtual mode. lvBetLog.VirtualListSize must equal its Count,
		/// or RetrieveVirtualItem indexes past its end.
		/// </summary>
		List<BetOrder> betOrders = new List<BetOrder>();
		/// <summary>
		/// Row colours for lvBetLog, picked by the last digit of an order's issue modulo the array
		/// length (10). All orders of one issue share a colour, and neighbouring issues differ.
		/// </summary>
		private Color[] itemBackColor = new Color[] { Color.Gainsboro, Color.PapayaWhip, Color.Azure,
						Color.MistyRose, Color.FromArgb(248,248,255),Color.FromArgb(193,255,193),
						Color.FromArgb(187,255,255),Color.FromArgb(238,238,209),Color.FromArgb(205,197,191),
						Color.FromArgb(255,187,255) };

		public MainForm() {
			InitializeComponent();
		}
		// 关闭列帽改变
		private void lvRecord_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
			e.Cancel = true;
			// Cancelling and putting back the current width keeps the column fixed.
			e.NewWidth = lvRecord.Columns[e.ColumnIndex].Width;
		}
		// 虚拟化列表提取数据
		private void lvRecord_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
			ListViewItem item = new ListViewItem();
			// The row index reads HistoryRecords directly, so OnIssueInfoUpdate must keep
			// VirtualListSize within its count. The five code digits fill the 万/千/百/十/个 columns in
			// order.
			RecordData rd = IssueInfoModel.Instance.HistoryRecords[e.ItemIndex];
			item.Text = rd.issue;
			item.SubItems.AddRange(new string[] { rd.code[0].ToString(), rd.code[1].ToString(), rd.code[2].ToString(), rd.code[3].ToString(), rd.code[4].ToString() });
			e.Item = item;
		}

		// 拖放文件进入
		private void lvRecord_DragEnter(object sender, DragEventArgs e) {
			// Only file drops get the Copy effect. For other data the effect stays None and
			// DragDrop is not raised.
			if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			}
		}
		// 拖放文件 已经放下
		private void lvRecord_DragDrop(object sender, DragEventArgs e) {
			string[] path = (string[])e.Data.GetData(DataFormats.FileDrop, true);
			if(path != null && path.Length > 0) {
				// Only the first dropped file is imported.
				OpenRecordFile(path[0]);
			}
		}
		// 打开历史记录文件，并更新
		private async void OpenRecordFile(string path) {
			if(File.Exists(path)) {
				// Both buttons stay disabled while the import is awaited.
				btnStartBet.Enabled = false;
				btnStopBet.Enabled = false;
				lblState.Text = "导入中...";
				await IssueInfoModel.Instance.ImportRecordFromFile(path);
				// 投注中开始按钮保持禁用
				btnStartBet.Enabled = !BetModel.Instance.IsStart;
				btnStopBet.Enabled = true;
				lblState.Text = string.Format("导入完成，{0}期数据", IssueInfoModel.Instance.HistoryRecords.Count);
				// Requests fresh issue info, whose ISSUE_INFO_UPDATE resizes lvRecord and arms the
				// polling timer.
				LotteryController.Instance.GetIssueInfo();
			} else {
				MessageBox.Show(this, "文件不存在");
			}
		}
		// 主窗体载入
		private void MainForm_Load(object sender, EventArgs e) {
			lblAccount.Text = UserModel.Instance.Account;
			lblMoney.Text = "加载中...";
			lblMoniProfit.Text = BetModel.Instance.MoniProfit.ToString("F3");
			lblProfit.Text = BetModel.Instance.RealProfit.ToString("F3");
			// Must run before LoadSetting, which sets the boxes' checked state through checkList.
			this.checkList.AddRange(new CheckBox[] {cbPos1,cbPos2,cbPos3,cbPos4,cbPos5,
				cbPos6,cbPos7,cbPos8,cbPos9,cbPos10});
			// Default of 2厘; LoadSetting overrides it if a moneyModel value is saved.
			cbxMoneyModel.SelectedIndex = 0;

			notifyIcon.Visible = true;
			notifyIcon.Icon = this.Icon;
			LoadSetting();
			// Each listener added here is removed with the same delegate in MainForm_FormClosed.
			EventController.Instance.AddEventListener(EventType.ISSUE_INFO_UPDATE, OnIssueInfoUpdate);
			EventController.Instance.AddEventListener(EventType.USER_DATA_UPDATE, OnUserDataUpdate);
			EventController.Instance.AddEventListener(EventType.ADD_ORDER, OnAddBetOrder);
			EventController.Instance.AddEventListener(EventType.ADD_LOG, AddLog);
			EventController.Instance.AddEventListener(EventType.ORDER_BALANCE, OnOrderBalance);
			EventController.Instance.AddEventListener(EventType.STOP_BET, StopBet);
			

			// lblMoney shows "加载中..." until a USER_DATA_UPDATE with key "money" arrives.
			LotteryController.Instance.GetUserBalance();
		}
		// 停止投注
		private void StopBet(object param) {
			// Reached both from the stop button and from the STOP_BET event.
			BetModel.Instance.StopBet();
			SetOperatorEnable(true);
			btnStartBet.Enabled = true;
		}

		// 投注日志结算
		private void OnOrderBalance(object param) {
			// Rebuilds the whole list from BetOrderMap, replacing the rows that OnAddBetOrder put
			// in front.
			Dictionary<string, List<BetOrder>> orderMap = BetModel.Instance.BetOrderMap;
			this.betOrders.Clear();
			foreach(KeyValuePair<string, List<BetOrder>> kv in orderMap) {
				this.betOrders.AddRange(kv.Value);
			}
			// Newest issue first, then plans in ascending order within an issue: issue "1002"
			// comes before "1001", and within "1002" plan 0 comes before plan 1. Issues are
			// compared as strings.
			this.betOrders.Sort((v1, v2) => {
				if(v1.issue.Equals(v2.issue)) {
					return v1.planIndex.CompareTo(v2.planIndex);
				} else {
					return v2.issue.CompareTo(v1.issue);
				}
			});
			lvBetLog.VirtualListSize = this.betOrders.Count;
			lvBetLog.Refresh();
			lblMoniProfit.Text = BetModel.Instance.MoniProfit.ToString("F3");
			lblProfit.Text = BetModel.Instance.RealProfit.ToString("F3");
		}

		// 新投注方案 结算前先填充
		private void OnAddBetOrder(object param) {
			AddOrderEventArgs e = (AddOrderEventArgs)param;
			if(e.result) {
				// New orders go to the top, matching the newest-first order. When result is false
				// the list is left unchanged.
				betOrders.InsertRange(0, e.orders);
				lvBetLog.VirtualListSize = this.betOrders.Count;
			}
		}
		// 更新用户信息
		private void OnUserDataUpdate(object param) {
			UserDataEventArgs e = (UserDataEventArgs)param;
			// 更新余额
			if("money".Equals(e.key)) {
				var money = Convert.ToSingle(e.value);
				lblMoney.Text = money.ToString("F3");
			}
		}
		// 更新历史数据
		private void OnIssueInfoUpdate(object param) {
			int oldCount = lvRecord.VirtualListSize;
			int newCount = IssueInfoModel.Instance.HistoryRecords.Count;
			if(newCount != oldCount) {
				// Changing VirtualListSize redraws the list; with an unchanged count Refresh is
				// needed so that changed rows are redrawn.
				lvRecord.VirtualListSize = newCount;
			} else {
				lvRecord.Refresh();
			}
			lblState.Text = string.Format("更新完成，{0}期数据", newCount);
			// Polling continues only while updates keep arriving, since only this handler arms the
			// timer.
			this.issueInfoTimer.Enabled = true;
		}
		// 5秒后再更新
		private void issueInfoTimer_Tick(object sender, EventArgs e) {
			// Disarming first makes each arming fire just once.
			this.issueInfoTimer.Enabled = false;
			LotteryController.Instance.GetIssueInfo();
		}
		// 日志添加
		private void AddLog(object log) {
			// Each line is prefixed with the current time in the culture's long time pattern.
			richLog.AppendText(string.Format("{0} {1}\r\n", DateTime.Now.ToString("T"), log.ToString()));
			richLog.ScrollToCaret();
		}
		// 保存设置，并规检查
		private bool SaveSettings() {
			try {
				BetArgs args = new BetArgs();
				// Index 0..3 gives 0.002, 0.02, 0.2, 2 to match 2厘/2分/2角/2元; for index 2, 0.002 ×
				// 10² = 0.2.
				args.moneyModel = (float)(0.002 * Math.Pow(10, this.cbxMoneyModel.SelectedIndex));
				// All parsing happens before anything is stored. If any field throws FormatException
				// or OverflowException, no setting is saved and BetArgs is left unchanged.
				args.issueCount = Convert.ToInt32(txtIssueCount.Text);
				args.back = Convert.ToSingle(txtBack.Text);
				args.profitChange = Convert.ToSingle(txtProfitChange.Text);
				args.stopLoss = Convert.ToSingle(txtStopLoss.Text);
				args.stopProfit = Convert.ToSingle(txtStopProfit.Text);
				// Both step lists are split on commas; monitor uses StringToIntArray without a
				// separator.
				args.moniStep = this.txtMoniStep.Text.StringToIntArray(',');
				args.realStep = this.txtRealStep.Text.StringToIntArray(',');
				args.monitor = this.txtMonitor.Text.StringToIntArray();
				args.codeCount = Convert.ToInt32(txtCodeCount.Text);
				// Every public BetArgs field is saved under its own name. The two step fields and
				// monitor are saved as raw text so LoadSetting can put them back into text boxes.
				// betPos is skipped here and saved as check box flags below; it is still unset at
				// this point.
				FieldInfo[] fieldInfos = args.GetType().GetFields();
				foreach(FieldInfo fi in fieldInfos) {
					if("moniStep".Equals(fi.Name)) {
						UserData.SetValue(fi.Name, txtMoniStep.Text);
						continue;
					} else if("realStep".Equals(fi.Name)) {
						UserData.SetValue(fi.Name, txtRealStep.Text);
						continue;
					} else if("monitor".Equals(fi.Name)) {
						UserData.SetValue(fi.Name, txtMonitor.Text);
						continue;
					} else if("betPos".Equals(fi.Name)) {
						continue;
					}
					UserData.SetValue(fi.Name, fi.GetValue(args));
				}
				// One flag per check box, 1 for checked and 0 otherwise, joined with commas into
				// "betPos".
				int[] pos = new int[this.checkList.Count];
				List<string> betPosList = new List<string>();
				for(int i = 0; i < this.checkList.Count; i++) {
					pos[i] = checkList[i].Checked ? 1 : 0;
					if(checkList[i].Checked) {
						betPosList.Add(checkList[i].Text);
					}
				}
				UserData.SetValue("betPos", pos.IntArrayToString(","));
				// 转成投注方案的位置
				args.betPos = new int[betPosList.Count][];
				for(int i = 0; i < betPosList.Count; i++) {
					var arr = betPosList[i].StringToIntArray();
					args.betPos[i] = new int[arr.Length];
					for(int j = 0; j < arr.Length; j++) {
						args.betPos[i][j] = arr[j] - 1;
					}
				}
				// BetArgs is replaced only after every field has parsed.
				BetModel.Instance.BetArgs = args;
				return true;
			} catch(Exception e) when(e is FormatException || e is OverflowException) {
				MessageBox.Show(this, e.Message);
				return false;
			}
		}
		// 载入保存的设置
		private void LoadSetting() {
			// Mirrors SaveSettings by field name. A missing or empty value leaves its control
			// unchanged.
			BetArgs args = new BetArgs();
			FieldInfo[] fieldInfos = args.GetType().GetFields();
			string value;
			foreach(FieldInfo fi in fieldInfos) {
				value = UserData.GetValue(fi.Name);
				if(!String.IsNullOrEmpty(value)) {
					if("moniStep".Equals(fi.Name)) {
						txtMoniStep.Text = value;
						continue;
					} else if("realStep".Equals(fi.Name)) {
						txtRealStep.Text = value;
						continue;
					} else if("issueCount".Equals(fi.Name)) {
						txtIssueCount.Text = value;
						continue;
					} else if("back".Equals(fi.Name)) {
						txtBack.Text = value;
						continue;
					} else if("stopProfit".Equals(fi.Name)) {
						txtStopProfit.Text = value;
						continue;
					} else if("stopLoss".Equals(fi.Name)) {
						txtStopLoss.Text = value;
						continue;
					} else if("profitChange".Equals(fi.Name)) {
						txtProfitChange.Text = value;
						continue;
					} else if("moneyModel".Equals(fi.Name)) {
						// Inverse of the mapping in SaveSettings: 0.2 / 0.002 = 100, log10 gives
						// 2, so index 2. Ceiling lifts float results just below an integer, such
						// as 1.9999, to the intended index.
						this.cbxMoneyModel.SelectedIndex = (int)Math.Ceiling(Math.Log10(Convert.ToSingle(value) / 0.002f));
						continue;
					} else if("monitor".Equals(fi.Name)) {
						txtMonitor.Text = value;
						continue;
					} else if("codeCount".Equals(fi.Name)) {
						txtCodeCount.Text = value;
						continue;
					}
				}
			}
			value = UserData.GetValue("betPos");
			if(!String.IsNullOrEmpty(value)) {
				// Flags beyond the number of check boxes are ignored. Boxes without a flag keep
				// their state.
				int[] pos = value.StringToIntArray(',');
				for(int i = 0; i < pos.Length; i++) {
					if(i < checkList.Count) {
						checkList[i].Checked = pos[i] == 1;
					}
				}
			}
		}
		// 开始投注按钮
		private void btnStartBet_Click(object sender, EventArgs e) {
			// Without history records, start does nothing and shows no message.
			if(IssueInfoModel.Instance.HistoryRecords.Count <= 0) {
				return;
			}
			if(SaveSettings()) {
				// The first argument is true in 模拟转实战 mode; the second is the 模拟投注 check box.
				BetModel.Instance.StartBet(rbMoniToReal.Checked, cbAllMoni.Checked);
				this.btnStartBet.Enabled = false;
				SetOperatorEnable(false);
			}
		}
		// 设置控件启用禁用
		private void SetOperatorEnable(bool enabled) {
			this.btnStartBet.Enabled = enabled;
			this.cbxMoneyModel.Enabled = enabled;
			this.cbAllMoni.Enabled = enabled;
			this.txtBack.Enabled = enabled;
			this.txtStopProfit.Enabled = enabled;
			this.txtStopLoss.Enabled = enabled;
			this.txtIssueCount.Enabled = enabled;
			this.txtProfitChange.Enabled = enabled;
			this.txtMoniStep.Enabled = enabled;
			this.txtRealStep.Enabled = enabled;
			this.rbMoniToReal.Enabled = enabled;
			this.rbRealToMoni.Enabled = enabled;
			this.txtMonitor.Enabled = enabled;
			this.txtCodeCount.Enabled = enabled;
			foreach(CheckBox cb in this.checkList) {
				cb.Enabled = enabled;
			}
		}
		// 停止投注按钮
		private void btnStopBet_Click(object sender, EventArgs e) {
			// Uses the same path as the STOP_BET event.
			StopBet(null);
		}
		// 虚拟化列表，获取数据
		private void lvBetLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
			BetOrder betOrder = this.betOrders[e.ItemIndex];
			ListViewItem item = new ListViewItem();
			item.Text = betOrder.issue;
			// Shown one-based, undoing the decrement in SaveSettings.
			int[] pos = new int[betOrder.pos.Length];
			for(int i = 0; i < pos.Length; i++) {
				pos[i] = betOrder.pos[i] + 1;
			}
			item.SubItems.AddRange(new string[] { string.Format("方案{0}", betOrder.planIndex+1), pos.IntArrayToString(null), betOrder.piece.ToString(), betOrder.cost.ToString("F3"), string.Format("{0}/{1}",betOrder.curRight,betOrder.maxRight),string.Format("{0}/{1}",betOrder.curError,betOrder.maxError) });
			if(OrderState.NO_OPEN == betOrder.state) {
				item.SubItems.Add("未开奖");
			} else if(OrderState.RIGHT == betOrder.state) {
				item.SubItems.Add("中");
			} else if(OrderState.ERROR == betOrder.state) {
				item.SubItems.Add("挂");
			}
			item.SubItems.Add(betOrder.isMoni ? "模拟" : "实战");
			// 设置整行颜色
			item.UseItemStyleForSubItems = true;
			// The issue's last character must be a digit, or Convert throws FormatException. An
			// issue ending in 7 takes itemBackColor[7].
			int remainderColor = Convert.ToInt32(betOrder.issue.Substring(betOrder.issue.Length - 1)) % itemBackColor.Length;
			item.BackColor = itemBackColor[remainderColor];
			e.Item = item;
		}
		// 日志控件栏目宽度控制
		private void lvBetLog_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
			e.Cancel = true;
			e.NewWidth = lvBetLog.Columns[e.ColumnIndex].Width;
		}

		// 主窗体已经关闭
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
			// Uses the same delegates that MainForm_Load added.
			EventController.Instance.RemoveEventListener(EventType.ISSUE_INFO_UPDATE, OnIssueInfoUpdate);
			EventController.Instance.RemoveEventListener(EventType.USER_DATA_UPDATE, OnUserDataUpdate);
			EventController.Instance.RemoveEventListener(EventType.ADD_ORDER, OnAddBetOrder);
			EventController.Instance.RemoveEventListener(EventType.ADD_LOG, AddLog);
			EventController.Instance.RemoveEventListener(EventType.ORDER_BALANCE, OnOrderBalance);
			EventController.Instance.RemoveEventListener(EventType.STOP_BET, StopBet);
			// 日志写入
			WriteLogToFile();
		}
		// 日志写入文件
		private void WriteLogToFile() {
			if(!String.IsNullOrEmpty(richLog.Text)) {
				// Mono 的 SaveFile 以 ASCII 写纯文本，中文会变成问号，直接写文本
				File.WriteAllText(Environment.CurrentDirectory + "/log.txt", richLog.Text);
			}
		}
		// notify icon菜单中的退出按钮
		private void toolStripMenuItem1_Click(object sender, EventArgs e) {
			// Mono 的 Application.Exit 不触发 FormClosed，先在此收尾；托盘图标先隐藏，进程才能正常结束
			MainForm_FormClosed(this, new FormClosedEventArgs(CloseReason.ApplicationExitCall));
			notifyIcon.Visible = false;
			Application.Exit();
		}
		// notify icon的双击
		private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
			// Brings the window back from the tray after the close handler hid and minimized it.
			this.Show();
			this.WindowState = FormWindowState.Normal;
			this.Focus();
		}
		// 点击关闭按键
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Only a user close hides the window to the tray. Application.Exit from the tray menu
			// closes it for real; the tray handler has already done FormClosed's work, since Mono
			// raises no FormClosed there.
			if(e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true;
				this.WindowState = FormWindowState.Minimized;
				this.Hide();
			}
		}
	}
}

/*
 * Collects an account and password, starts LotteryController.Login on click and waits for
 * LOGIN_RESULT. The form subscribes to that event on Load and unsubscribes on close, so the shared
 * EventController drops the closed form.
 */
using System;
using System.Windows.Forms;
using TXFFC.controller;
using TXFFC.net.packet.response;

namespace TXFFC.form {
	public partial class LoginForm : Form {
		public LoginForm() {
			InitializeComponent();
		}
		// 登录窗体载入
		private void LoginForm_Load(object sender, EventArgs e) {
			EventController.Instance.AddEventListener(EventType.LOGIN_RESULT, OnLoginResult);
		}
		// 登录按钮
		private void btnLogin_Click(object sender, EventArgs e) {
			btnLogin.Enabled = false;
			// The task is not awaited; the button stays disabled until OnLoginResult turns it back
			// on.
			LotteryController.Instance.Login(txtAccount.Text, txtPassword.Text);
		}
		// 登录结果，成功则关闭并返回OK，失败提示原因
		private void OnLoginResult(object param) {
			RespLogin resp = (RespLogin)param;
			btnLogin.Enabled = true;
			if(resp.code == 0) {
				// 模态对话框设置结果后即关闭
				this.DialogResult = DialogResult.OK;
			} else {
				MessageBox.Show(this, resp.msg);
			}
		}
		// 登录窗体已经关闭
		private void LoginForm_FormClosed(object sender, FormClosedEventArgs e) {
			EventController.Instance.RemoveEventListener(EventType.LOGIN_RESULT, OnLoginResult);
		}
	}
}

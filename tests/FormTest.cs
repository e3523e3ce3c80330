/*
 * Runs the real forms on an STA thread and looks up their private fields and handlers by name with
 * Helper.Field and Helper.Call. The login test drives LoginForm as a modal dialog. The settings
 * test enters values, saves, closes and clears UserData's cache, so a fresh MainForm has to read
 * the values back from the file in a temporary working directory. The ordering test fills the
 * shared BetOrderMap and checks the list MainForm builds. The exit test runs MainForm in its own
 * message loop. Each blocking dialog or loop is paired with a 15-second WinForms timer, so a hang
 * ends the test instead of the run.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TXFFC.controller;
using TXFFC.form;
using TXFFC.model;
using TXFFC.util;

namespace TXFFC.tests {
    /// <summary>
    /// 窗体测试，在 Xvfb 下运行
    /// </summary>
    [Apartment(ApartmentState.STA)]
    public class FormTest {
        [Test]
        public void LoginWithTheStandInAccountEndsWithOk() {
            UserModel.Instance.Account = null;
            using (LoginForm form = new LoginForm()) {
                // The fields are filled in Shown, after Load has subscribed to LOGIN_RESULT;
                // clicking any earlier could dispatch the result before a listener exists.
                form.Shown += (s, e) => {
                    Helper.Field<TextBox>(form, "txtAccount").Text = StandIn.Account;
                    Helper.Field<TextBox>(form, "txtPassword").Text = StandIn.Password;
                    Helper.Field<Button>(form, "btnLogin").PerformClick();
                };
                // A WinForms timer ticks on the dialog's own message loop. On timeout it closes
                // the form, which leaves a DialogResult other than OK and fails the assertion.
                using (System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer() { Interval = 15000 }) {
                    guard.Tick += (s, e) => form.Close();
                    guard.Start();
                    form.ShowDialog();
                }
                Assert.AreEqual(DialogResult.OK, form.DialogResult);
            }
            Assert.AreEqual(StandIn.Account, UserModel.Instance.Account);
        }

        private static MainForm OpenMainForm() {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        private static void CloseMainForm(MainForm form) {
            // The FormClosed handler is run by reflection before Dispose, so the form's close-time
            // work still happens.
            Helper.Call(form, "MainForm_FormClosed", form, null);
            form.Dispose();
        }

        // 在临时工作目录中运行
        private static void InTempDirectory(Action<string> body) {
            // A random name gives a new empty folder for each call.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string old = Environment.CurrentDirectory;
            // The new working directory redirects UserData's file and any other relative paths
            // into the folder. finally restores the old directory even if body throws, then
            // deletes the folder with its contents.
            Environment.CurrentDirectory = dir;
            try {
                body(dir);
            } finally {
                Environment.CurrentDirectory = old;
                Directory.Delete(dir, true);
            }
        }

        [Test]
        public void SettingsComeBackInTheNextRun() {
            InTempDirectory(dir => {
                MainForm form = OpenMainForm();
                Helper.Field<ComboBox>(form, "cbxMoneyModel").SelectedIndex = 1;
                Helper.Field<TextBox>(form, "txtStopProfit").Text = "300";
                Helper.Field<TextBox>(form, "txtStopLoss").Text = "500";
                Helper.Field<TextBox>(form, "txtBack").Text = "50";
                Helper.Field<TextBox>(form, "txtProfitChange").Text = "100";
                Helper.Field<TextBox>(form, "txtIssueCount").Text = "30";
                Helper.Field<TextBox>(form, "txtCodeCount").Text = "60";
                Helper.Field<TextBox>(form, "txtMoniStep").Text = "1,2,4";
                Helper.Field<TextBox>(form, "txtRealStep").Text = "1,3,9";
                Helper.Field<TextBox>(form, "txtMonitor").Text = "101";
                Helper.Field<CheckBox>(form, "cbPos2").Checked = true;
                Helper.Field<CheckBox>(form, "cbPos10").Checked = true;
                Assert.IsTrue((bool)Helper.Call(form, "SaveSettings"));
                CloseMainForm(form);

                // 重新启动：清掉内存中的设置，从文件读取
                typeof(UserData).GetField("values", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                form = OpenMainForm();
                Assert.AreEqual(1, Helper.Field<ComboBox>(form, "cbxMoneyModel").SelectedIndex);
                Assert.AreEqual("300", Helper.Field<TextBox>(form, "txtStopProfit").Text);
                Assert.AreEqual("500", Helper.Field<TextBox>(form, "txtStopLoss").Text);
                Assert.AreEqual("50", Helper.Field<TextBox>(form, "txtBack").Text);
                Assert.AreEqual("100", Helper.Field<TextBox>(form, "txtProfitChange").Text);
                Assert.AreEqual("30", Helper.Field<TextBox>(form, "txtIssueCount").Text);
                Assert.AreEqual("60", Helper.Field<TextBox>(form, "txtCodeCount").Text);
                Assert.AreEqual("1,2,4", Helper.Field<TextBox>(form, "txtMoniStep").Text);
                Assert.AreEqual("1,3,9", Helper.Field<TextBox>(form, "txtRealStep").Text);
                Assert.AreEqual("101", Helper.Field<TextBox>(form, "txtMonitor").Text);
                Assert.IsTrue(Helper.Field<CheckBox>(form, "cbPos2").Checked);
                Assert.IsTrue(Helper.Field<CheckBox>(form, "cbPos10").Checked);
                // cbPos1 was never checked, so it must come back unchecked.
                Assert.IsFalse(Helper.Field<CheckBox>(form, "cbPos1").Checked);
                CloseMainForm(form);
            });
        }

        [Test]
        public void BetLogListsNewerIssuesFirstAndPlansInOrder() {
            // 最新一期的两个方案先记入，其余按时间先后
            Dictionary<string, List<BetOrder>> map = BetModel.Instance.BetOrderMap;
            // BetOrderMap is shared, so it is cleared here and again after reading betOrders.
            map.Clear();
            for (int i = 0; i < 21; i++) {
                // (i + 20) % 21 + 1 inserts issue 21 first and then 1 to 20: i = 0 gives 21, i = 1
                // gives 1, and i = 20 gives 20.
                string issue = $"20261214-{(i + 20) % 21 + 1:D4}";
                map.Add(issue, new List<BetOrder>() { new BetOrder() { issue = issue, planIndex = 0, pos = new[] { 0, 1 } },
                    new BetOrder() { issue = issue, planIndex = 1, pos = new[] { 3, 4 } } });
            }
            MainForm form = OpenMainForm();
            // After OnOrderBalance(null), betOrders must run from issue 21 down to 1, with plan 0
            // before plan 1 within each issue.
            Helper.Call(form, "OnOrderBalance", (object)null);
            List<BetOrder> orders = Helper.Field<List<BetOrder>>(form, "betOrders");
            map.Clear();
            CloseMainForm(form);
            Assert.AreEqual(Enumerable.Range(1, 21).Reverse().SelectMany(i => new[] { $"20261214-{i:D4}/0", $"20261214-{i:D4}/1" }),
                orders.Select(o => o.issue + "/" + o.planIndex));
        }

        [Test]
        public void TrayExitWritesTheLogAndEndsTheRun() {
            InTempDirectory(dir => {
                MainForm form = new MainForm();
                form.Shown += (s, e) => {
                    // The log line is dispatched once the form is shown, and then the tray exit
                    // handler is called. The test passes only if that handler ends Application.Run
                    // before the guard fires and the line is found in log.txt.
                    EventController.Instance.DispatchEvent(EventType.ADD_LOG, "20261214-0453期方案1已投注，倍数1，模拟");
                    Helper.Call(form, "toolStripMenuItem1_Click", form, EventArgs.Empty);
                };
                bool timedOut = false;
                using (System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer() { Interval = 15000 }) {
                    // On timeout ExitThread stops the loop and sets timedOut, so a hang fails the
                    // assertion instead of blocking.
                    guard.Tick += (s, e) => { timedOut = true; Application.ExitThread(); };
                    guard.Start();
                    Application.Run(form);
                }
                Assert.IsFalse(timedOut);
                StringAssert.Contains("20261214-0453期方案1已投注，倍数1，模拟", File.ReadAllText(Path.Combine(dir, "log.txt")));
            });
        }
    }
}

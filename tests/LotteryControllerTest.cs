/*
 * Calls LotteryController against the site configured for LotteryApi and records the events it
 * dispatches with EventLog. The tests cover a wrong and a right login, the RUN_LOTTERY rule for
 * new draws, a failed poll that still dispatches ISSUE_INFO_UPDATE, one accepted order checked
 * against the balance, and a refused order for an old issue. TearDown clears the shared
 * BetOrderMap after each test.
 */
using NUnit.Framework;
using System.Collections.Generic;
using System.Threading.Tasks;
using TXFFC.controller;
using TXFFC.eventargs;
using TXFFC.model;
using TXFFC.net;
using TXFFC.net.packet.response;
using TXFFC.util;

namespace TXFFC.tests {
    public class LotteryControllerTest {
        private static LotteryController Controller { get => LotteryController.Instance; }

        [TearDown]
        public void TearDown() {
            BetModel.Instance.BetOrderMap.Clear();
        }

        [Test]
        public async Task LoginTakesOnlyTheRightPassword() {
            UserModel.Instance.Account = null;
            using (EventLog results = new EventLog(EventType.LOGIN_RESULT)) {
                // A wrong password must return a nonzero code with a message and leave Account
                // null, because Account is set only after Send succeeds.
                await Controller.Login(StandIn.Account, "wrong");
                Assert.AreNotEqual(0, ((RespLogin)results[0]).code);
                Assert.IsNotEmpty(((RespLogin)results[0]).msg);
                Assert.IsNull(UserModel.Instance.Account);

                await Controller.Login(StandIn.Account, StandIn.Password);
                Assert.AreEqual(0, ((RespLogin)results[1]).code);
                Assert.AreEqual(StandIn.Account, UserModel.Instance.Account);
            }
        }

        [Test]
        public async Task IssueInfoRunsTheLotteryOnceForANewDraw() {
            // Empty history and an empty map make every draw in the first response new. The first
            // poll must therefore store five records and dispatch RUN_LOTTERY once, for the newest
            // record.
            IssueInfoModel.Instance.HistoryRecords = new List<RecordData>();
            IssueInfoModel.Instance.RecordMap = new Dictionary<string, RecordData>();
            using (EventLog runs = new EventLog(EventType.RUN_LOTTERY))
            using (EventLog updates = new EventLog(EventType.ISSUE_INFO_UPDATE)) {
                await Controller.GetIssueInfo();
                List<RecordData> records = IssueInfoModel.Instance.HistoryRecords;
                Assert.AreEqual(5, records.Count);
                RunLotteryEventArgs run = (RunLotteryEventArgs)runs[0];
                Assert.AreEqual(records[0].issue, run.issue);
                Assert.AreEqual(records[0].code, run.code);
                Assert.AreEqual(1, IssueInfoModel.Instance.NextApp.Count);

                await Controller.GetIssueInfo();
                // 两次之间若正好开出新的一期，它也只派发一次
                Assert.AreEqual(records.Count - 4, runs.Count);
                Assert.AreEqual(2, updates.Count);
            }
        }

        [Test]
        public async Task FailedPollIsLoggedAndThePollGoesOn() {
            string baseUrl = LotteryApi.Instance.BaseUrl;
            // Pointing the base URL at port 9 on the loopback address makes the request fail at
            // the transport level. finally restores the configured URL for later tests.
            LotteryApi.Instance.BaseUrl = "http://127.0.0.1:9";
            try {
                using (EventLog logs = new EventLog(EventType.ADD_LOG))
                using (EventLog updates = new EventLog(EventType.ISSUE_INFO_UPDATE)) {
                    await Controller.GetIssueInfo();
                    Assert.That(logs, Has.Some.StartsWith("获取开奖信息失败"));
                    Assert.AreEqual(1, updates.Count);
                }
            } finally {
                LotteryApi.Instance.BaseUrl = baseUrl;
            }
        }

        [Test]
        public async Task RealOrderIsAcceptedAndPaidFromTheBalance() {
            await Controller.Login(StandIn.Account, StandIn.Password);
            // 等到本期距停售还有 3 秒以上
            string issue;
            // Polls once a second until the current issue's sale has more than three seconds left,
            // so the order is not sent into a closing window.
            while (true) {
                await Controller.GetIssueInfo();
                RespIssueInfo.NextAppItem next = IssueInfoModel.Instance.NextApp[0];
                if (TimeUtil.GetTimeStamp() < next.sellStart + next.durationTime - 3) {
                    issue = next.issue;
                    break;
                }
                await Task.Delay(1000);
            }
            // Money is set to -1 first, so a failed balance call, which leaves Money unchanged,
            // fails the Greater check.
            UserModel.Instance.Money = -1;
            await Controller.GetUserBalance();
            float before = UserModel.Instance.Money;
            Assert.Greater(before, 0);

            // Two codes, two pieces and a moneyModel of 0.2 give 2 × 2 × 0.2 = 0.8, the drop in
            // balance the last assertion expects.
            BetOrder order = new BetOrder() { issue = issue, pos = new[] { 3, 4 }, piece = 2, codes = new List<string>() { "07", "45" }, moneyModel = 0.2f };
            using (EventLog adds = new EventLog(EventType.ADD_ORDER))
            using (EventLog logs = new EventLog(EventType.ADD_LOG)) {
                await Controller.AddOrder(issue, new List<BetOrder>() { order });
                AddOrderEventArgs e = (AddOrderEventArgs)adds[0];
                // The log dump becomes the failure message, so a refusal shows the site's text.
                Assert.IsTrue(e.result, string.Join("\n", logs));
                Assert.AreEqual(1, e.orders.Count);
            }
            await Controller.GetUserBalance();
            Assert.AreEqual(before - 0.8f, UserModel.Instance.Money, 0.001);
        }

        [Test]
        public async Task OrderForAStaleIssueIsRefusedAndLogged() {
            await Controller.Login(StandIn.Account, StandIn.Password);
            BetOrder order = new BetOrder() { pos = new[] { 0, 1 }, piece = 1, codes = new List<string>() { "12" }, moneyModel = 0.02f };
            using (EventLog adds = new EventLog(EventType.ADD_ORDER))
            using (EventLog logs = new EventLog(EventType.ADD_LOG)) {
                // An issue long past must be refused: ADD_ORDER carries false and no orders. The
                // log must say plan 1, because planIndex is left unset at 0 and printed plus one.
                await Controller.AddOrder("20000101-0001", new List<BetOrder>() { order });
                AddOrderEventArgs e = (AddOrderEventArgs)adds[0];
                Assert.IsFalse(e.result);
                Assert.IsEmpty(e.orders);
                Assert.That(logs, Has.Some.StartsWith("20000101-0001期方案1投注失败"));
            }
        }
    }
}

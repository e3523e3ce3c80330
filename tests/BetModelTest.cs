/*
 * Tests BetModel's betting loop through the shared singletons. SetUp reloads history, opens the
 * Issue constant's sale five seconds in the past, clears orders and profits, and creates EventLog
 * objects for ADD_LOG and STOP_BET, which the assertions read like lists. Draw imitates a poll by
 * saving a result into IssueInfoModel and then dispatching RUN_LOTTERY. Bet starts betting and
 * waits three seconds for orders to appear. The model and the event hub are shared by the whole
 * process, so TearDown must stop betting and remove the STOP_BET listener; otherwise the next test
 * would inherit a running loop and a doubled handler.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TXFFC.controller;
using TXFFC.eventargs;
using TXFFC.model;
using TXFFC.net.packet.response;
using TXFFC.util;

namespace TXFFC.tests {
    public class BetModelTest {
        private const string Issue = "20261213-0100";
        private BetModel model = BetModel.Instance;
        private EventLog logs;
        private EventLog stops;

        // 与 MainForm.SaveSettings 得出的设置相同：金额 2分，位置 12 与 45
        private static BetArgs Args(int codeCount = 95, float back = 100, float profitChange = 100) {
            // 0.002 × 10^1 gives a moneyModel of 0.02. The two betPos entries make two plans,
            // hence two orders per issue.
            return new BetArgs() { moneyModel = (float)(0.002 * Math.Pow(10, 1)), back = back, stopProfit = 300, stopLoss = 500,
                profitChange = profitChange, issueCount = 30, moniStep = "1,2,4".StringToIntArray(','), realStep = "1,2,4".StringToIntArray(','),
                betPos = new[] { new[] { 0, 1 }, new[] { 3, 4 } }, monitor = "1".StringToIntArray(), codeCount = codeCount };
        }

        // 开奖：与 LotteryController 一样先存入模型，再派发 RUN_LOTTERY
        private static void Draw(string issue, string code) {
            // Issue and NextApp are passed back in unchanged so that saving keeps the sale open.
            // The code is joined with commas, the form the response uses.
            IssueInfoModel.Instance.SaveIssueInfo(new RespIssueInfo() { result = new RespIssueInfo.Result() {
                issue = IssueInfoModel.Instance.Issue, nextApp = IssueInfoModel.Instance.NextApp,
                lastFive = new List<RespIssueInfo.LastFiveItem>() { new RespIssueInfo.LastFiveItem() { issue = issue, code = string.Join(",", code.ToCharArray()) } } } });
            EventController.Instance.DispatchEvent(EventType.RUN_LOTTERY, new RunLotteryEventArgs() { issue = issue, code = code.ToCharArray() });
        }

        /// <summary>
        /// fromNow shifts sellStart in seconds: -5 means the sale opened five seconds ago, and 100
        /// means it opens in 100 seconds.
        /// </summary>
        private static void OpenSale(int fromNow) {
            IssueInfoModel.Instance.Issue = Issue;
            IssueInfoModel.Instance.NextApp = new List<RespIssueInfo.NextAppItem>() {
                new RespIssueInfo.NextAppItem() { issue = Issue, sellStart = TimeUtil.GetTimeStamp() + fromNow, durationTime = 600 } };
        }

        [SetUp]
        public void SetUp() {
            Helper.LoadHistory();
            OpenSale(-5);
            model.BetOrderMap.Clear();
            model.MoniProfit = 0;
            model.RealProfit = 0;
            logs = new EventLog(EventType.ADD_LOG);
            stops = new EventLog(EventType.STOP_BET);
            // 与 MainForm.StopBet 一样收到 STOP_BET 就停止
            EventController.Instance.AddEventListener(EventType.STOP_BET, Stop);
        }

        private void Stop(object param) {
            model.StopBet();
        }

        [TearDown]
        public void TearDown() {
            model.StopBet();
            EventController.Instance.RemoveEventListener(EventType.STOP_BET, Stop);
            logs.Dispose();
            stops.Dispose();
        }

        private async Task<List<BetOrder>> Bet(BetArgs args, bool isMoni) {
            model.BetArgs = args;
            model.StartBet(isMoni, false);
            // The three-second wait lets StartBet's delayed bet run. The assertion message dumps
            // the log, so a failure shows why no order was placed.
            await Task.Delay(3000);
            Assert.IsTrue(model.BetOrderMap.ContainsKey(Issue), string.Join("\n", logs));
            return model.BetOrderMap[Issue];
        }

        [Test]
        public async Task SimulatedBetIsRecordedAndSettled() {
            List<BetOrder> orders = await Bet(Args(), true);
            Assert.AreEqual(2, orders.Count);
            Assert.IsTrue(orders.All(o => o.isMoni && o.piece == 1 && o.state == OrderState.NO_OPEN));
            // 1.9 matches 95 codes × 0.02 × 1 piece.
            Assert.AreEqual(1.9f, orders[0].cost, 0.0001);

            // 方案1 的 12 在号码中，方案2 开出不在号码中的一个
            string miss = Enumerable.Range(0, 100).Select(i => $"{i:D2}").First(c => !orders[1].codes.Contains(c));
            // "120" + miss puts 12 at positions 0–1 for plan 1 and the missed pair at positions
            // 3–4 for plan 2.
            Draw(Issue, "120" + miss);

            orders = model.BetOrderMap[Issue];
            Assert.AreEqual(OrderState.RIGHT, orders[0].state);
            Assert.AreEqual(OrderState.ERROR, orders[1].state);
            Assert.AreEqual(1, orders[1].curError);
            // The expected value is 0.02 × 97 − 1.9 − 1.9 = 1.94 − 3.8 = −1.86. Real profit stays
            // 0 because only simulated orders exist.
            Assert.AreEqual(0.02f * 97 - 1.9f - 1.9f, model.MoniProfit, 0.0001);
            Assert.AreEqual(0, model.RealProfit);
        }

        [Test]
        public async Task ProfitAboveTheTargetStepsBack() {
            await Bet(Args(back: 0.05f), true);
            // 12012 puts 12 at positions 0–1 and at 3–4, and the expected profit assumes both
            // plans hit: 2 × (1.94 − 1.9) = 0.08, which is above back = 0.05.
            Draw(Issue, "12012");
            Assert.AreEqual(2 * (0.02f * 97 - 1.9f), model.MoniProfit, 0.0001);
            Assert.That(logs, Has.Some.StartsWith("回头，下次盈利回头0.1"));
        }

        [Test]
        public async Task StopInsideTheDelayCancelsTheBet() {
            model.BetArgs = Args();
            model.StartBet(true, false);
            // StopBet is called before the delayed bet fires, so after three seconds there must be
            // no order, only the cancellation log line.
            model.StopBet();
            await Task.Delay(3000);
            Assert.That(logs, Has.Member("取消投注"));
            Assert.IsEmpty(model.BetOrderMap);
        }

        [Test]
        public async Task NoBetBeforeTheSaleOpens() {
            // The sale opens 100 seconds ahead, so within the three-second wait the model must
            // refuse the issue.
            OpenSale(100);
            model.BetArgs = Args();
            model.StartBet(true, false);
            await Task.Delay(3000);
            Assert.That(logs, Has.Member(Issue + "期未开始投注"));
            Assert.IsEmpty(model.BetOrderMap);
        }

        [Test]
        public void RealProfitLimitsStopBetting() {
            model.BetArgs = Args();
            // RealProfit is set to stopProfit (300) before the draw. No wait is needed because
            // DispatchEvent runs listeners synchronously, so STOP_BET has fired and Stop has run
            // by the time Draw returns.
            model.RealProfit = 300;
            model.StartBet(false, true);
            Draw("20261213-0101", "00000");
            Assert.AreEqual(1, stops.Count);
            Assert.That(logs, Has.Some.EndsWith("触发止盈"));

            // stops keeps counting across both halves, hence 2 after the stop-loss case at −500.
            model.StopBet();
            model.RealProfit = -500;
            model.StartBet(false, true);
            Draw("20261213-0102", "00000");
            Assert.AreEqual(2, stops.Count);
            Assert.That(logs, Has.Some.EndsWith("触发止损"));
        }

        [Test]
        public async Task ProfitChangeSwitchesRealBettingToSimulation() {
            // 全部号码，监控总能满足；未转换时实战投注会被替身拒绝而没有记录
            model.BetArgs = Args(codeCount: 100, profitChange: 0);
            // Dispatching the draw synchronously must log the switch; the orders placed later for
            // Issue must then all be simulated.
            model.StartBet(false, false);
            Draw("20261213-0101", "00000");
            Assert.That(logs, Has.Some.EndsWith("触发盈利转换"));
            await Task.Delay(3000);
            Assert.IsTrue(model.BetOrderMap.ContainsKey(Issue), string.Join("\n", logs));
            Assert.IsTrue(model.BetOrderMap[Issue].All(o => o.isMoni));
        }
    }
}

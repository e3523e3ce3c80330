/*
 * Unit tests for bet-plan staging, the Markov code picker, and the posting and parsing helpers,
 * all run against the fixed draw history that Helper.LoadHistory rebuilds before each test. The
 * plan tests build arguments through Args, so only the monitor pattern differs between cases, and
 * the Markov tests read private strategy fields to compare one reused instance with a fresh one.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using TXFFC.model;
using TXFFC.strategy;
using TXFFC.util;

namespace TXFFC.tests {
    public class RulesTest {
        /// <summary>
        /// Two monitor steps, two real stake steps, one bet position pair (0,1), a 30-issue window
        /// and 95 codes; the monitor is parsed one digit per character, so "10" becomes [1,0].
        /// </summary>
        private static BetArgs Args(string monitor) {
            return new BetArgs() { moniStep = new[] { 1, 2 }, realStep = new[] { 1, 3 }, betPos = new[] { new[] { 0, 1 } },
                monitor = monitor.StringToIntArray(), issueCount = 30, codeCount = 95 };
        }

        [SetUp]
        public void SetUp() {
            // Rebuilding history here drops the record that the Markov counting test inserts, so
            // it never reaches other tests.
            Helper.LoadHistory();
        }

        [Test]
        public void MonitorPatternDecidesWhenAnIdlePlanStarts() {
            // 配置的最后一位对应最新一期：最新 12 不在号码中，上一期 24 在
            BetPlan plan = new BetPlan(Args("10"), 0, true);
            plan.Codes = new List<string>() { "24" };
            Assert.IsTrue(plan.CanBet());
            Assert.IsTrue(plan.IsStart);

            plan = new BetPlan(Args("01"), 0, true);
            plan.Codes = new List<string>() { "24" };
            Assert.IsFalse(plan.CanBet());
            Assert.IsFalse(plan.IsStart);
        }

        [Test]
        public void MissesClimbTheStagesAndBustPastTheLast() {
            Assert.AreEqual(1, new BetPlan(Args("1"), 0, true).Piece);
            // IsStart is forced on, and the only code is one this draw never gives, so each call
            // below is a miss until Codes is replaced.
            BetPlan plan = new BetPlan(Args("1"), 0, false) { IsStart = true, Codes = new List<string>() { "99" } };
            // Positions 0,1 of this draw give "12", the code each HandleRunLottery call checks
            // against Codes.
            char[] draw = "12012".ToCharArray();

            plan.HandleRunLottery("20261213-0100", draw);
            Assert.AreEqual(3, plan.Piece);
            Assert.IsFalse(plan.IsOver);
            Assert.IsFalse(plan.Codes.Contains("12"), "失误后排除最近开出的号码");

            plan.HandleRunLottery("20261213-0101", draw);
            // A second miss runs past both real steps, so the plan ends, the stake returns to the
            // first step, and the two misses are kept in MaxError.
            Assert.IsTrue(plan.IsOver);
            Assert.AreEqual(1, plan.Piece);
            Assert.AreEqual(2, plan.MaxError);

            plan.Codes = new List<string>() { "12" };
            plan.HandleRunLottery("20261213-0102", draw);
            Assert.AreEqual(1, plan.CurRight);
            Assert.AreEqual(0, plan.CurError);
            Assert.IsFalse(plan.IsStart, "命中后暂停，等待监控再次满足");
        }

        [Test]
        public void MarkovCodesKeepTheMiddleCodeAndSkipRecentDraws() {
            MarkovStrategy strategy = new MarkovStrategy(30, 95);
            int[] pos = { 0, 1 };
            // Of the 100 two-digit codes, codeCount 95 leaves five out.
            List<string> codes = strategy.GetCode(pos);
            Assert.AreEqual(95, codes.Distinct().Count());
            Assert.IsTrue(codes.All(c => c.Length == 2));
            // 12 的概率低于 20..24、高于其余号码，无论正序还是倒序都在前 95 个里
            Assert.Contains("12", codes);

            List<string> exclude = strategy.GetCodeExclude(pos, 8);
            Assert.AreEqual(94, exclude.Count);
            // At positions 0,1, the eight newest draws are 12, 24, 23, 22, 21, 20, 24 and 23,
            // which are these six codes.
            Assert.IsEmpty(exclude.Intersect(new[] { "12", "20", "21", "22", "23", "24" }));
        }

        [Test]
        public void MarkovCountsOnlyTheCurrentHistoryOnEachCall() {
            int[] pos = { 0, 1 };
            MarkovStrategy strategy = new MarkovStrategy(10, 95);
            strategy.GetCode(pos);
            // 新开一期后再取号，应与只看当前历史的新实例相同
            IssueInfoModel.Instance.HistoryRecords.Insert(0, new RecordData() { issue = "20261213-0100", code = "34034".ToCharArray() });
            strategy.GetCode(pos);
            MarkovStrategy fresh = new MarkovStrategy(10, 95);
            fresh.GetCode(pos);
            // Matching private arrays show that the reused strategy kept no counts from its
            // earlier call.
            Assert.AreEqual(Helper.Field<float[]>(fresh, "probVec"), Helper.Field<float[]>(strategy, "probVec"));
            Assert.AreEqual(Helper.Field<float[][]>(fresh, "probMatrix"), Helper.Field<float[][]>(strategy, "probMatrix"));
        }

        [Test]
        public void CodesAndPositionsArePostedOneBased() {
            // Digits within a code are comma-separated and codes are joined by '|'. Positions 3,4
            // are posted as 4,5, while GetCodeByPos reads them zero-based.
            Assert.AreEqual("0,7|4,5", CodeUtil.FormatCodeForPost(new List<string>() { "07", "45" }));
            Assert.AreEqual("4,5", CodeUtil.FormatPosForPost(new[] { 3, 4 }));
            Assert.AreEqual("45", CodeUtil.GetCodeByPos("12345".ToCharArray(), new[] { 3, 4 }));
        }

        [Test]
        public void ConvertParsesSeparatedAndSingleDigits() {
            Assert.AreEqual(new[] { 1, 20, 4 }, "1,20,4".StringToIntArray(','));
            Assert.AreEqual(new[] { 1, 0, 1 }, "101".StringToIntArray());
            // An empty string gives null rather than an empty array.
            Assert.IsNull("".StringToIntArray(','));
            Assert.Throws<FormatException>(() => "1,,2".StringToIntArray(','));
            Assert.AreEqual("1,0,1", new[] { 1, 0, 1 }.IntArrayToString(","));
            Assert.AreEqual("45", new[] { 4, 5 }.IntArrayToString(null));
        }
    }
}

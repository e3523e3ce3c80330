/*
 * Tracks one betting plan: the digit positions it bets on, its code list from a MarkovStrategy,
 * its streak counters and its step in the moni or real multiplier table. A new plan is idle until
 * CanBet finds that the latest draws match its monitor pattern. Once started, HandleRunLottery
 * handles each draw: a win gives new codes and step 0, a loss moves one step up, and running past
 * the end of the table sets IsOver. BetModel reads Piece and the counters to build orders, and it
 * calls Stop, BackStep and ChangeCode as its profit rules require.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TXFFC.model;
using TXFFC.strategy;
using TXFFC.util;

namespace TXFFC.model {
    class BetPlan {
        private MarkovStrategy strategy;    //投注计划
        private int[] realStep;       //实战投注限制
        private int[] moniStep;       //模拟投注限制

        private int curStep = 0;         //当前倍数
        private List<string> codes;         //投注号码
        private int curRight = 0;       //当前正确次数
        private int curError = 0;       //当前错误次数
        private int maxRight = 0;       //最大正确次数
        private int maxError = 0;       //最大错误次数
        private bool isMoni;            //是否模拟
        private bool isOver;            //是否爆掉
        private int planIndex;           //方案所在索引
        private int[] betPos;           //要投注位置
        private int[] monitor;          //监视列表
        private bool isStart = false;   //是否开始投注

        public bool IsStart { get => isStart; set => isStart = value; }
        public int PlanIndex { get => planIndex; set => planIndex = value; }
        /// <summary>
        /// Multiplier for the current step, taken from the table that matches isMoni; for example,
        /// realStep {1,2,4} with curStep 2 gives 4.
        /// </summary>
        public int Piece { get {
                if (isMoni) {
                    return moniStep[curStep];
                } else {
                    return realStep[curStep];
                }
            }
        }

        public int CurRight { get => curRight; set => curRight = value; }
        public int CurError { get => curError; set => curError = value; }
        public int MaxError { get => maxError; set => maxError = value; }
        public int MaxRight { get => maxRight; set => maxRight = value; }
        public List<string> Codes { get => codes; set => codes = value; }
        public int[] BetPos { get => betPos; set => betPos = value; }
        public bool IsOver { get => isOver; set => isOver = value; }
        public bool IsMoni { get => isMoni; set => isMoni = value; }


        public BetPlan(BetArgs args, int index, bool isMoni) {
            this.moniStep = (int[])args.moniStep.Clone();
            this.realStep = (int[])args.realStep.Clone();
            // The arrays are cloned so that later changes to the source BetArgs arrays do not
            // reach this plan.
            this.betPos = (int[])args.betPos[index].Clone();
            this.monitor = (int[])args.monitor.Clone();
            // Reversed so that monitor[i] lines up with HistoryRecords[i]; for example, {1,1,0}
            // becomes {0,1,1}, meaning the newest record must miss the codes and the next two must
            // hit.
            Array.Reverse(monitor);
            this.isMoni = isMoni;
            this.planIndex = index;
            this.strategy = new MarkovStrategy(args.issueCount, args.codeCount);
            // The plan starts with codes but unstarted, so it waits for CanBet.
            ChangeCode();
        }

        /// <summary>
        /// Leaves codes, the started flag and the max counters unchanged.
        /// </summary>
        public void Stop() {
            this.curRight = 0;
            this.curError = 0;
            this.curStep = 0;
            this.isOver = false;
        }
        public void HandleRunLottery(string issue, char[] code) {
            if (!isStart) {
                return;
            }
            //投注位置数字
            string betPosCode = CodeUtil.GetCodeByPos(code, this.betPos);
            if (this.codes.Contains(betPosCode)) {
                //赢
                this.curRight += 1;
                this.maxRight = Math.Max(this.maxRight, this.curRight);
                this.curError = 0;
                this.curStep = 0;
                ChangeCode();
            } else {
                //输
                this.curError += 1;
                this.curRight = 0;
                this.maxError = Math.Max(this.maxError, this.curError);
                this.curStep += 1;
                // After a loss the plan keeps running with codes from GetCodeExclude instead of
                // calling ChangeCode, so it is not paused.
                codes = strategy.GetCodeExclude(betPos, 8);
                if (isMoni) {
                    // Example: with a moniStep of length 3, the third straight loss makes curStep
                    // 3, sets isOver and wraps curStep back to 0.
                    if (this.curStep >= moniStep.Length) {
                        this.isOver = true;
                        curStep = 0;
                    }
                } else {
                    if (this.curStep >= realStep.Length) {
                        this.isOver = true;
                        curStep = 0;
                    }
                }

            }
        }
        public void BackStep() {
            //回头
            this.curStep = 0;
        }
        /// <summary>
        /// 更新注码，设置状态为暂停
        /// </summary>
        public void ChangeCode() {
            this.codes = strategy.GetCode(betPos);
            isStart = false;
        }
        /// <summary>
        /// 判断是否达到可下注条件
        /// </summary>
        public bool CanBet() {
            // Once started, a plan keeps betting every round until ChangeCode pauses it.
            if (isStart) {
                return true;
            }
            List<RecordData> records = IssueInfoModel.Instance.HistoryRecords;
            // Reads HistoryRecords[0] through [monitor.Length - 1], so at least that many records
            // must exist; an empty monitor starts the plan immediately.
            for (int i = 0; i < monitor.Length; i++) {
                string betPosCode = CodeUtil.GetCodeByPos(records[i].code, betPos);   //实际开奖号码
                int betPosCodeInList = codes.Contains(betPosCode) ? 1 : 0;              //检测是否在投注字典中
                if (betPosCodeInList != monitor[i]) {
                    return false;
                }
            }
            // Assigns and returns in one step: a matching pattern starts the plan, and later calls
            // return true at once.
            return isStart = true;
        }
    }
}

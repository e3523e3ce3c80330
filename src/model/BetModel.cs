/*
 * Runs the automatic betting cycle as a singleton that reacts to RUN_LOTTERY and ADD_ORDER events
 * from EventController. StartBet builds one BetPlan per entry of betArgs.betPos and schedules
 * DoBet after a cancellable two-second delay. DoBet turns every plan whose CanBet returns true
 * into a BetOrder. It then either submits the orders through LotteryController or, in moni or
 * all-moni mode, dispatches ADD_ORDER itself, and OnAddOrder stores accepted orders in betOrderMap
 * by issue. Each RUN_LOTTERY settles open orders against IssueInfoModel.RecordMap; while started,
 * it then advances the plans, applies the stop, mode-switch and back-step rules, and schedules the
 * next bet.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using TXFFC.controller;
using TXFFC.eventargs;
using TXFFC.util;

namespace TXFFC.model
{
    class BetModel
    {
        /// <summary>
        /// The private constructor subscribes to the events, so first use of Instance is what
        /// connects this model to the event flow.
        /// </summary>
        public static readonly BetModel Instance = new BetModel();

        /// <summary>
        /// Payout multiplier used in Balance: a winning order earns moneyModel * odds * piece,
        /// minus its cost.
        /// </summary>
        private float odds = 97;

        /// <summary>
        /// Totals split by mode: Balance adds each settlement to moniProfit while isMoni is true
        /// and to realProfit otherwise, and only realProfit is compared with stopProfit and
        /// stopLoss.
        /// </summary>
        private float moniProfit = 0;
        private float realProfit = 0;

        public float MoniProfit { get => moniProfit; set => moniProfit = value; }
        public float RealProfit { get => realProfit; set => realProfit = value; }
        internal BetArgs BetArgs { get => betArgs; set => betArgs = value; }
        internal Dictionary<string, List<BetOrder>> BetOrderMap { get => betOrderMap; }
        public bool IsStart { get => isStart; }

        private List<BetPlan> betPlans = new List<BetPlan>();
        /// <summary>
        /// Each issue is added at most once, because OnAddOrder skips duplicates, and entries are
        /// not removed here; DoBet relies on the current issue's presence to avoid betting on it
        /// twice.
        /// </summary>
        private Dictionary<string, List<BetOrder>> betOrderMap 
            = new Dictionary<string, List<BetOrder>>();      //key：投注期数

        private BetArgs betArgs;

        private bool isMoni = false;    //是否模拟
        /// <summary>
        /// When true, DoBet never submits through LotteryController even while isMoni is false, and
        /// Balance still credits that state's results to realProfit.
        /// </summary>
        private bool isAllMoni = false; 
        private bool isStart = false;   //是否开始
        private float curProfit = 0;    //投注周期盈利
        /// <summary>
        /// curProfit threshold that resets every plan's step; it starts at betArgs.back and moves
        /// to curProfit + back each time it is reached.
        /// </summary>
        private float nextProfitBack;   //下次盈利回头
        /// <summary>
        /// Token for the pending DelayBet; cancelling it stops a scheduled DoBet from running.
        /// </summary>
        private CancellationTokenSource cancelToken;
        private BetModel() {
            EventController.Instance.AddEventListener(EventType.RUN_LOTTERY, OnRunLottery);
            EventController.Instance.AddEventListener(EventType.ADD_ORDER, OnAddOrder);
        }
        /// <summary>
        /// Requires BetArgs to be set first, since the back-step target is read from it here.
        /// </summary>
        public void StartBet(bool isMoni, bool isAllMoni) {
            this.isMoni = isMoni;
            this.isAllMoni = isAllMoni;
            this.isStart = true;
            // Resets the cycle profit and back-step threshold before the plans are rebuilt, so a
            // restart does not carry over the previous run's progress.
            this.curProfit = 0;
            this.nextProfitBack = betArgs.back;
            // Plans must exist before DelayBet, because DoBet iterates betPlans.
            GenBetPlans();
            DelayBet();
        }

        /// <summary>
        /// Cancelling makes the awaited Task.Delay in DelayBet throw TaskCanceledException, which
        /// is logged instead of placing a bet.
        /// </summary>
        private void CancelBet() {
            if (cancelToken != null) {
                cancelToken.Cancel();
                cancelToken.Dispose();
                cancelToken = null;
            }
        }
        /// <summary>
        /// Resets each plan's streak and step counters but keeps its codes and started flag;
        /// betOrderMap and the profit totals are left unchanged.
        /// </summary>
        public void StopBet() {
            CancelBet();
            isStart = false;
            foreach (BetPlan plan in betPlans) {
                plan.Stop();
            }

        }

        //生成计划列表
        private void GenBetPlans() {
            // Example: betPos with three position arrays gives three plans with PlanIndex 0, 1 and
            // 2, all starting in the current isMoni mode.
            betPlans.Clear();
            for (int i = 0; i < betArgs.betPos.Length; i++) {
                BetPlan plan = new BetPlan(betArgs, i, isMoni);
                betPlans.Add(plan);
            }
        }

        /// <summary>
        /// Settlement runs even after StopBet, so orders placed before stopping are still scored;
        /// plan checks, profit rules and the next bet run only while started.
        /// </summary>
        private void OnRunLottery(object param) {
            RunLotteryEventArgs args = (RunLotteryEventArgs)param;
            //结算投注
            Balance();
            //检查方案状态
            if (isStart) {
                // CheckPlans relies on the issue entry that OnAddOrder filled, and CheckProfit
                // reads the totals Balance has just updated, so both run after settlement.
                CheckPlans(args);
                //检查利润
                CheckProfit();
                // Schedules the bet for whichever issue IssueInfoModel reports as current when the
                // delay ends.
                DelayBet();
            }
        }

        private void OnAddOrder(object param) {
            AddOrderEventArgs args = (AddOrderEventArgs)param;
            // Failed submissions and repeat events for an issue already recorded are ignored, so
            // the first accepted order list for an issue is the one kept.
            if (args.result && !betOrderMap.ContainsKey(args.issue)) {
                //记录投注情况
                betOrderMap.Add(args.issue, args.orders);
                foreach (BetOrder order in args.orders) {
                    //输出下注记录
                    EventController.Instance.DispatchEvent(EventType.ADD_LOG, $"{args.issue}期方案{order.planIndex + 1}已投注，倍数{order.piece}，{(order.isMoni ? "模拟" : "")}");
                }

            }
        }
        /// <summary>
        /// 延迟投注，防止取消投注，设置取消投注控制
        /// </summary>
        private async void DelayBet() {
            try {
                // Each call creates a new source in cancelToken, and CancelBet acts on whichever
                // source is stored there at that moment.
                cancelToken = new CancellationTokenSource();
                // DoBet runs after 2000 ms unless CancelBet cancels the token first.
                await Task.Delay(2000, cancelToken.Token);
                DoBet();
            } catch (TaskCanceledException) {
                EventController.Instance.DispatchEvent(EventType.ADD_LOG, "取消投注");
            }

        }
        //检查方案
        private void CheckPlans(RunLotteryEventArgs args) {
            bool hasMoniOver = false;   //模拟中是否存在方案失败
            bool hasRealOver = false;   //实战中是否存在方案失败
            foreach (BetPlan plan in this.betPlans) {
                // A plan processes the draw only when an order list exists for this issue and the
                // plan is started; an idle plan instead takes fresh codes through ChangeCode and
                // stays paused until CanBet matches its monitor pattern.
                if (betOrderMap.ContainsKey(args.issue) && plan.IsStart) {
                    //处理开奖信息
                    plan.HandleRunLottery(args.issue, args.code);
                    if (plan.IsOver) {
                        // The blow-up is attributed to the model-wide isMoni mode, not to the
                        // plan's own IsMoni flag.
                        if (isMoni) {
                            hasMoniOver = true;
                        } else {
                            hasRealOver = true;
                        }
                    }
                } else {
                    if (plan.IsStart == false) {
                        plan.ChangeCode();
                    }
                }
 
            }
            // A simulated blow-up switches the whole model to real mode: the profit cycle
            // restarts, and every plan resets its counters, takes new codes and waits for its
            // monitor pattern again.
            if (hasMoniOver) {
                EventController.Instance.DispatchEvent(EventType.ADD_LOG, "模拟爆掉，转为实战");
                this.isMoni = false;
                curProfit = 0;
                nextProfitBack = betArgs.back;
                foreach (BetPlan plan in this.betPlans) {
                    plan.IsMoni = false;
                    plan.Stop();
                    plan.ChangeCode();
                }
            }
            // A real blow-up only restarts the profit cycle and clears IsOver; the plans keep
            // their codes and started state, and HandleRunLottery has already set their step back
            // to 0.
            if (hasRealOver) {
                EventController.Instance.DispatchEvent(EventType.ADD_LOG, "实战爆掉，收益清零");
                curProfit = 0;
                nextProfitBack = betArgs.back;
                foreach (BetPlan plan in this.betPlans) {
                    plan.IsMoni = false;
                    plan.IsOver = false;
                }
            }
        }
        /// <summary>
        /// 结算投注情况
        /// </summary>
        private void Balance() {
            // Only orders still NO_OPEN whose issue appears in RecordMap are settled, so each
            // order is scored once even though the whole map is scanned on every draw.
            Dictionary<string, RecordData> recordMap = IssueInfoModel.Instance.RecordMap;
            float profit = 0;
            foreach (KeyValuePair<string, List<BetOrder>> record in betOrderMap) {
                string issue = record.Key;
                if (recordMap.ContainsKey(issue)) {
                    RecordData recordData = recordMap[issue];
                    for (int i =0; i < record.Value.Count;i++) {
                        BetOrder order = record.Value[i];
                        if (order.state == OrderState.NO_OPEN) {
                            // An order wins when the drawn digits at order.pos, as built by
                            // CodeUtil.GetCodeByPos, appear in the order's code list.
                            if (order.codes.Contains(CodeUtil.GetCodeByPos(recordData.code, order.pos))) {
                                order.state = OrderState.RIGHT;
                                order.curRight += 1;
                                order.curError = 0;
                                order.maxRight = Math.Max(order.curRight, order.maxRight);
                                // Example: moneyModel 0.1, piece 2 and eight codes give cost 2 *
                                // 0.1 * 8 = 1.6, and a win adds 0.1 * 97 * 2 - 1.6 = 17.8.
                                profit += betArgs.moneyModel * odds * order.piece - order.cost;
                            } else {
                                order.state = OrderState.ERROR;
                                order.curError += 1;
                                order.curRight = 0;
                                order.maxError = Math.Max(order.curError, order.maxError);
                                profit -= order.cost;
                            }
                        }
                        // Stores the order back so the list reflects the new state and counters,
                        // even if BetOrder is a value type copied out by the indexer.
                        record.Value[i] = order;
                    }
                }
            }
            // curProfit accumulates both modes, so the profitChange and back-step checks also
            // react to simulated results.
            curProfit += profit;
            if (isMoni) {
                this.moniProfit += profit;
            } else {
                realProfit += profit;
            }
            // The balance refresh and ORDER_BALANCE are issued on every draw, even when nothing
            // was settled.
            LotteryController.Instance.GetUserBalance();
            EventController.Instance.DispatchEvent(EventType.ORDER_BALANCE, null);
        }
        /// <summary>
        /// Stop-profit and stop-loss read only realProfit and return early, which skips the mode
        /// switch and back-step for that round; STOP_BET is dispatched rather than calling StopBet
        /// directly.
        /// </summary>
        private void CheckProfit() {
            if (realProfit >= betArgs.stopProfit) {
                EventController.Instance.DispatchEvent(EventType.ADD_LOG, $"总体盈利{realProfit}，触发止盈");
                EventController.Instance.DispatchEvent(EventType.STOP_BET, null);
                return;
            }
            if (realProfit < 0) {
                // Example: with stopLoss 100, a realProfit of -100 triggers the stop and -99.9
                // does not.
                if (Math.Abs(realProfit) >= betArgs.stopLoss) {
                    EventController.Instance.DispatchEvent(EventType.ADD_LOG, $"总体盈利{realProfit}，触发止损");
                    EventController.Instance.DispatchEvent(EventType.STOP_BET, null);
                    return;
                }
            }
            // Reaching profitChange in real mode switches to simulated mode and restarts the
            // cycle; in simulated mode this check has no effect.
            if (curProfit >= betArgs.profitChange) {
                if (isMoni == false) {
                    EventController.Instance.DispatchEvent(EventType.ADD_LOG, $"当前盈利{curProfit}，触发盈利转换");
                    isMoni = true;
                    curProfit = 0;
                    nextProfitBack = betArgs.back;
                    foreach (BetPlan plan in betPlans) {
                        plan.Stop();
                        plan.ChangeCode();
                        plan.IsMoni = true;
                    }
                }
            }
            // Example: with back 50, curProfit reaching 60 returns every plan to step 0 and sets
            // the next threshold to 110.
            if (curProfit >= nextProfitBack) {
                foreach (BetPlan plan in betPlans) {
                    plan.BackStep();
                }
                nextProfitBack = curProfit + betArgs.back;
                EventController.Instance.DispatchEvent(EventType.ADD_LOG, $"回头，下次盈利回头{nextProfitBack}");
            }
        }
        /// <summary>
        /// Returns early when betting is stopped or an order list already exists for the current
        /// issue.
        /// </summary>
        private void DoBet() {
            if (!isStart) {
                return;
            }
            string issue = IssueInfoModel.Instance.Issue;
            if (betOrderMap.ContainsKey(issue)) {
                return;
            }
            // The current timestamp must lie in [sellStart, sellStart + durationTime) of the first
            // NextApp entry; outside that window only a log line is written.
            int curTime = TimeUtil.GetTimeStamp();
            int timeStart = IssueInfoModel.Instance.NextApp[0].sellStart;   //投注开始时间
            int timeEnd = timeStart + IssueInfoModel.Instance.NextApp[0].durationTime;  //结束时间
            if (curTime < timeStart) {
                EventController.Instance.DispatchEvent(EventType.ADD_LOG, $"{issue}期未开始投注");
                return;
            }
            if (curTime >= timeEnd) {
                EventController.Instance.DispatchEvent(EventType.ADD_LOG, $"{issue}期投注时间已过");
                return;
            }
            List<BetOrder> orders = new List<BetOrder>();
            for (int i = 0; i < betPlans.Count; i++) {
                // CanBet can start a plan as a side effect, so this loop also decides which plans
                // begin betting.
                if (betPlans[i].CanBet()) {
                    BetOrder order = new BetOrder();
                    order.planIndex = betPlans[i].PlanIndex;
                    order.isMoni = isMoni;
                    // Codes and positions are copied so that later plan changes do not alter an
                    // order already built.
                    order.codes = new List<string>(betPlans[i].Codes);
                    order.curError = betPlans[i].CurError;
                    order.curRight = betPlans[i].CurRight;
                    order.maxRight = betPlans[i].MaxRight;
                    order.maxError = betPlans[i].MaxError;
                    order.pos = (int[])betPlans[i].BetPos.Clone();
                    order.state = OrderState.NO_OPEN;
                    order.piece = betPlans[i].Piece;
                    order.issue = issue;
                    order.moneyModel = betArgs.moneyModel;
                    // Example: piece 4, moneyModel 1 and eight codes cost 4 * 1 * 8 = 32.
                    order.cost = order.piece * betArgs.moneyModel * order.codes.Count;
                    orders.Add(order);
                }
            }
            if (orders.Count > 0) {
                // In moni or all-moni mode the order list goes to OnAddOrder through an ADD_ORDER
                // event with result true; otherwise LotteryController submits it.
                if (isMoni || isAllMoni) {
                    EventController.Instance.DispatchEvent(EventType.ADD_ORDER,
                        new AddOrderEventArgs() { issue = issue, result = true, orders = orders });
                } else {
                    LotteryController.Instance.AddOrder(issue, orders);
                }
            } else {
                EventController.Instance.DispatchEvent(EventType.ADD_LOG, $"{issue}期没有可投注的方案");
            }
        }


    }
}

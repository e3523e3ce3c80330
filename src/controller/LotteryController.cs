/*
 * Sends each site request from LotteryApi through Send, which awaits the RestSharp response,
 * deserializes it into the expected RespBase type and throws on a transport failure or a nonzero
 * code. Each public method catches that exception and writes what succeeded into the UserModel or
 * IssueInfoModel singletons. It then reports through EventController, either as a result event or
 * as ADD_LOG text. GetIssueInfo dispatches ISSUE_INFO_UPDATE whether or not the poll worked. The
 * constructor reads the API base URL from the baseUrl app setting when the singleton is first
 * touched.
 */
using RestSharp;
using RestSharp.Serialization.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Threading.Tasks;
using TXFFC.eventargs;
using TXFFC.model;
using TXFFC.net;
using TXFFC.net.packet.request;
using TXFFC.net.packet.response;
using TXFFC.util;

namespace TXFFC.controller {
    /// <summary>
    /// 调用站点接口，把回复写入模型并派发事件。await 之后回到调用者的线程（窗体线程）
    /// </summary>
    class LotteryController {
        public static readonly LotteryController Instance = new LotteryController();

        private JsonSerializer serializer = new JsonSerializer();

        private LotteryController() {
            LotteryApi.Instance.BaseUrl = ConfigurationManager.AppSettings["baseUrl"];
        }

        /// <summary>
        /// 登录，LOGIN_RESULT 带回 RespLogin，code 为 0 即成功，否则 msg 为原因
        /// </summary>
        public async Task Login(string account, string password) {
            RespLogin resp;
            try {
                // Only the MD5 hash of the password is sent, and resp.user.cn becomes the stored
                // account only after Send has confirmed code 0.
                resp = await Send<RespLogin>(LotteryApi.Instance.Login(account, MD5Util.GetMd5Hash(password)));
                UserModel.Instance.Account = resp.user.cn;
            } catch (Exception e) {
                // Every failure, including a refusal by the site, becomes a RespLogin with code -1
                // and the exception text, so listeners handle both outcomes through one event.
                resp = new RespLogin() { code = -1, msg = e.Message };
            }
            EventController.Instance.DispatchEvent(EventType.LOGIN_RESULT, resp);
        }

        // 获取余额
        public async Task GetUserBalance() {
            try {
                RespUserBalance resp = await Send<RespUserBalance>(LotteryApi.Instance.GetUserBalance());
                // avail is parsed with the invariant culture so that a decimal point parses the
                // same under any system locale; on failure Money keeps its old value.
                UserModel.Instance.Money = Convert.ToSingle(resp.result.userMoney.avail, CultureInfo.InvariantCulture);
            } catch (Exception e) {
                AddLog($"获取余额失败：{e.Message}");
            }
        }

        /// <summary>
        /// 获取期号信息，有新开奖时派发 RUN_LOTTERY；无论成败都派发 ISSUE_INFO_UPDATE，让轮询继续
        /// </summary>
        public async Task GetIssueInfo() {
            try {
                RespIssueInfo resp = await Send<RespIssueInfo>(LotteryApi.Instance.GetIssueInfo());
                // lastFive[0] is taken as the newest draw; an empty list throws here and ends up
                // in the log.
                RespIssueInfo.LastFiveItem last = resp.result.lastFive[0];
                // Newness has to be checked before SaveIssueInfo, because that call adds the issue
                // to RecordMap; a check made afterwards would never see a new draw.
                bool isNew = !IssueInfoModel.Instance.RecordMap.ContainsKey(last.issue);
                IssueInfoModel.Instance.SaveIssueInfo(resp);
                if (isNew) {
                    EventController.Instance.DispatchEvent(EventType.RUN_LOTTERY,
                        new RunLotteryEventArgs() { issue = last.issue, code = IssueInfoModel.Instance.RecordMap[last.issue].code });
                }
            } catch (Exception e) {
                AddLog($"获取开奖信息失败：{e.Message}");
            }
            EventController.Instance.DispatchEvent(EventType.ISSUE_INFO_UPDATE, null);
        }

        /// <summary>
        /// 每个方案提交一次，ADD_ORDER 只带回站点接受的方案
        /// </summary>
        public async Task AddOrder(string issue, List<BetOrder> orders) {
            // Orders go out one at a time in list order. A refused or failed order is logged with
            // its 1-based plan number and skipped, so one failure does not stop the rest.
            List<BetOrder> accepted = new List<BetOrder>();
            foreach (BetOrder order in orders) {
                ReqAddOrder.OrderItem item = new ReqAddOrder.OrderItem(CodeUtil.FormatCodeForPost(order.codes),
                    order.codes.Count, order.piece, order.moneyModel, CodeUtil.FormatPosForPost(order.pos));
                try {
                    await Send<RespAddOrder>(LotteryApi.Instance.AddOrder(issue, item));
                    accepted.Add(order);
                } catch (Exception e) {
                    AddLog($"{issue}期方案{order.planIndex + 1}投注失败：{e.Message}");
                }
            }
            // result is true when at least one order was accepted; an empty input list gives false
            // with an empty orders list.
            EventController.Instance.DispatchEvent(EventType.ADD_ORDER,
                new AddOrderEventArgs() { result = accepted.Count > 0, issue = issue, orders = accepted });
        }

        // 网络失败或 code 不为 0 时抛出异常
        private async Task<T> Send<T>(Task<IRestResponse> request) where T : RespBase {
            IRestResponse response = await request;
            // Completed only means a reply arrived; the body's own code is checked after
            // deserializing.
            if (response.ResponseStatus != ResponseStatus.Completed) {
                throw new Exception(response.ErrorMessage);
            }
            T packet = serializer.Deserialize<T>(response);
            if (packet.code != 0) {
                throw new Exception(packet.msg);
            }
            return packet;
        }

        /// <summary>
        /// Log lines leave as ADD_LOG events for whoever listens.
        /// </summary>
        private void AddLog(string log) {
            EventController.Instance.DispatchEvent(EventType.ADD_LOG, log);
        }
    }
}

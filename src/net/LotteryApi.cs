/*
 * Wraps one RestSharp client in a singleton that builds the site's requests and returns the
 * pending response tasks without parsing them. A shared cookie container carries cookies from
 * Login to the later calls. BaseUrl must be set before any request, because the request paths are
 * resolved against the client's base Uri.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TXFFC.net.packet.request;
using TXFFC.util;

namespace TXFFC.net {
    class LotteryApi {
        public static readonly string LOGIN_URL = "/sso/login";
        public static readonly string ISSUE_INFO = "/lottery/api/m/v1/lottery/issue_info_app";
        public static readonly string USER_BALANCE_URL = "/sso/u/getUserBalance";
        public static readonly string ADD_ORDER_URL = "lottery/api/u/v1/lottery/add_order";

        public static readonly LotteryApi Instance = new LotteryApi();

        private string baseUrl;

        /// <summary>
        /// Setting BaseUrl replaces the client's base Uri; new Uri throws on a malformed or
        /// relative string.
        /// </summary>
        public string BaseUrl { get => this.baseUrl; set {
                baseUrl = value;
                this.restClient.BaseUrl = new Uri(this.baseUrl);
            } }

        private RestClient restClient;
        private LotteryApi() {
            this.restClient = new RestClient();
            this.restClient.CookieContainer = new System.Net.CookieContainer();
        }

        public Task<IRestResponse> Login(string account, string password) {
            RestRequest request = new RestRequest(LOGIN_URL, Method.GET, DataFormat.Json);
            request.AddParameter("way", "pwd");
            request.AddParameter("from", "portal");
            request.AddParameter("appId", 1);
            request.AddParameter("cn", account);
            request.AddParameter("password", password);
            // Each GET also sends the current TimeUtil timestamp as the "_" parameter.
            request.AddParameter("_", TimeUtil.GetTimeStamp());
            return restClient.ExecuteTaskAsync(request);
        }
        /// <summary>
        /// 获取余额
        /// </summary>
        public Task<IRestResponse> GetUserBalance() {
            RestRequest request = new RestRequest(USER_BALANCE_URL, Method.GET, DataFormat.Json);
            request.AddParameter("appId", 5);
            request.AddParameter("_", TimeUtil.GetTimeStamp());
            return restClient.ExecuteTaskAsync(request);
        }
        /// <summary>
        /// 获取期号信息
        /// </summary>
        public Task<IRestResponse> GetIssueInfo() {
            RestRequest request = new RestRequest(ISSUE_INFO, Method.GET, DataFormat.Json);
            request.AddParameter("lottery", "TXFFC");
            request.AddParameter("_", TimeUtil.GetTimeStamp());
            return restClient.ExecuteTaskAsync(request);
        }
        /// <summary>
        /// 提交投注请求
        /// </summary>
        public Task<IRestResponse> AddOrder(string issue, ReqAddOrder.OrderItem order) {
            RestRequest request = new RestRequest(ADD_ORDER_URL, Method.POST, DataFormat.Json);
            // Each call submits a single OrderItem, so ReqAddOrder sets betType to 1.
            List<ReqAddOrder.OrderItem> orders = new List<ReqAddOrder.OrderItem>();
            orders.Add(order);
            ReqAddOrder packet = new ReqAddOrder(issue, orders);
            // The body is form-encoded: AddObject sends the four scalar properties of ReqAddOrder,
            // and the order list is sent separately as a JSON string in the "order" field.
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=UTF-8");
            request.AddObject(packet, new string[] { "lottery", "issue", "betType", "sourceType" });
            // RestSharp 106.15 的请求默认没有 JSON 序列化器
            request.JsonSerializer = new RestSharp.Serialization.Json.JsonSerializer();
            request.AddParameter("order", request.JsonSerializer.Serialize(packet.order));
            return restClient.ExecuteTaskAsync(request);
        }
    }
}

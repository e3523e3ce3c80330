using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using TXFFC.controller;
using TXFFC.model;
using TXFFC.net;

namespace TXFFC.tests {
    /// <summary>
    /// 启动 stubs/ 的替身服务器，程序的 LotteryApi 指向它
    /// </summary>
    [SetUpFixture]
    public class StandIn {
        public const string Account = "demo";
        public const string Password = "123456";
        private static Process server;

        [OneTimeSetUp]
        public void Start() {
            // Binding to port 0 lets the system pick a free port; the listener stops at once so
            // the server can bind that number.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string script = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../stubs/lottery_server.py"));
            server = Process.Start(new ProcessStartInfo("python3",
                $"\"{script}\" --port {port} --account {Account} --password {Password} --money 1000") { UseShellExecute = false });
            // Polls up to 100 times, 100 ms apart, for about ten seconds at most.
            for (int i = 0; i < 100; i++) {
                try {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                } catch (SocketException) {
                    Thread.Sleep(100);
                }
            }
            // 先让控制器读取 App.config，再指向本次的端口
            Assert.IsNotNull(LotteryController.Instance);
            LotteryApi.Instance.BaseUrl = "http://127.0.0.1:" + port;
        }

        [OneTimeTearDown]
        public void Stop() {
            server.Kill();
        }
    }

    /// <summary>
    /// 记录某类事件收到的参数
    /// </summary>
    class EventLog : List<object>, IDisposable {
        private EventType type;

        public EventLog(EventType type) {
            this.type = type;
            // The list's own Add is the listener, so event arguments are appended in arrival
            // order; wrap the log in using so that Dispose detaches it.
            EventController.Instance.AddEventListener(type, Add);
        }

        public void Dispose() {
            EventController.Instance.RemoveEventListener(type, Add);
        }
    }

    static class Helper {
        /// <summary>
        /// 设置开奖历史，新的在前；位置 0,1 依次为 12, 24, 23, 22, 21, 20 三轮，位置 3,4 相同
        /// </summary>
        public static void LoadHistory() {
            List<string> pairs = new List<string>() { "12" };
            for (int i = 0; i < 3; i++) {
                pairs.AddRange(new string[] { "24", "23", "22", "21", "20" });
            }
            IssueInfoModel.Instance.HistoryRecords = new List<RecordData>();
            IssueInfoModel.Instance.RecordMap = new Dictionary<string, RecordData>();
            for (int i = 0; i < pairs.Count; i++) {
                // Issue suffixes run from 0099 down to 0084 across the 16 draws, and each code is
                // the pair, a 0, then the pair again, e.g. "12012".
                RecordData rd = new RecordData() { issue = $"20261213-{99 - i:D4}", code = (pairs[i] + "0" + pairs[i]).ToCharArray() };
                IssueInfoModel.Instance.HistoryRecords.Add(rd);
                IssueInfoModel.Instance.RecordMap.Add(rd.issue, rd);
            }
        }

        public static T Field<T>(object target, string name) {
            // A wrong name makes GetField return null, so the call throws.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args) {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }
    }
}

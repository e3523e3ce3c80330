/*
 * Response shape for order submission: RespBase's code and msg plus a result holding a project id,
 * money figures sent as strings, and one OrdersItem per submitted order with its own success flag
 * and message.
 */
using System.Collections.Generic;

namespace TXFFC.net.packet.response {
    class RespAddOrder : RespBase {
        public Result result { get; set; }
        public class Money {
            public string avail { get; set; }
            public string block { get; set; }
        }
        public class OrdersItem {
            public int index { get; set; }
            public bool success { get; set; }
            public int code { get; set; }
            public string msg { get; set; }
            public int nums { get; set; }
            public double money { get; set; }
            public float count { get; set; }
            public string orderItemId { get; set; }
        }

        public class Result {
            public int project_id { get; set; }
            public Money money { get; set; }
            public List<OrdersItem> orders { get; set; }
        }
    }
}

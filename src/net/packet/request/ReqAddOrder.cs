/*
 * Request payload for order submission: LotteryApi.AddOrder posts its scalar properties as form
 * fields and the order list as JSON text.
 */
using System.Collections.Generic;

namespace TXFFC.net.packet.request {
    class ReqAddOrder {
        public string lottery { get; set; }
        public string issue { get; set; }
        public int betType { get; set; }
        public int sourceType { get; set; }
        public List<OrderItem> order;
        public ReqAddOrder(string issue, List<OrderItem> order) {
            lottery = "TXFFC";
            this.issue = issue;
            this.order = order;
            // betType is 2 when more than one item is sent and 1 otherwise.
            this.betType = order.Count > 1 ? 2 : 1;
            this.sourceType = 0;
        }

        public class OrderItem {
            public string method { get; set; }
            public string code { get; set; }
            public int nums { get; set; }
            public int piece { get; set; }
            public float price { get; set; }
            public float odds { get; set; }
            public int point { get; set; }
            public float amount { get; set; }
            public string position { get; set; }
            /// <summary>
            /// method, odds and point are fixed, and the other fields come from the arguments.
            /// </summary>
            public OrderItem(string code, int nums, int piece, float price, string position) {
                this.method = "rx2_zx_ds";
                this.code = code;
                this.nums = nums;
                this.piece = piece;
                this.price = price;
                this.odds = 195;
                this.point = 0;
                // Example: 8 codes, piece 2 and price 0.1 give an amount of 8 * 2 * 0.1 = 1.6.
                this.amount = nums * piece * price;
                this.position = position;
            }
        }
    }
}

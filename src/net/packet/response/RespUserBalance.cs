/*
 * Balance response; the available balance arrives as the string userMoney.avail inside result,
 * alongside id and name.
 */
namespace TXFFC.net.packet.response {
    class RespUserBalance : RespBase {
        public Result result { get; set; }
        
        public class UserMoney {
            public string avail { get; set; }
        }
        public class Result {
            public int id { get; set; }
            public string name { get; set; }
            public UserMoney userMoney { get; set; }
        }
    }
}

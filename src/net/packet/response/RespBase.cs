/*
 * Common status fields, code and msg, inherited by each response type shown.
 */
namespace TXFFC.net.packet.response {
    class RespBase {
        public int code { get; set; }
        public string msg { get; set; }
    }
}

/*
 * Login response that adds the user's cn field to the shared code and msg.
 */
namespace TXFFC.net.packet.response {
    class RespLogin : RespBase {
        public User user { get; set; }
        public class User {
            public string cn { get; set; }
        }
    }
}

/*
 * Response shape for issue info: the current issue, the upcoming sale windows that BetModel uses
 * to time bets, and recent draws whose comma-separated code strings SaveIssueInfo converts to
 * characters.
 */
using System.Collections.Generic;

namespace TXFFC.net.packet.response {
    class RespIssueInfo : RespBase {
        public Result result { get; set; }
        public class NextAppItem {
            public string issue { get; set; }
            public int sellStart { get; set; }   //投注开始时间
            public int durationTime { get; set; }    //投注时间持续多久
        }

        public class LastFiveItem {
            public string code { get; set; }
            public string issue { get; set; }
        }

        public class Result {
            public string issue { get; set; }
            public List<NextAppItem> nextApp { get; set; }
            public List<LastFiveItem> lastFive { get; set; }
        }
    }

}

/*
 * Groups the numeric betting settings in one value-type record; betPos is jagged, holding one
 * position array per entry.
 */
namespace TXFFC.model {
    public struct BetArgs {        
        public float moneyModel;
        public float back;
        public float stopProfit;
        public float stopLoss;
        public float profitChange;
        public int issueCount;
        public int[] moniStep;
        public int[] realStep;
        public int[][] betPos;
        public int[] monitor;
        public int codeCount;
    }
}

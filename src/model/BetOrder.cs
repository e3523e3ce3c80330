/*
 * Describes one placed bet: its plan index and issue, chosen positions and codes, running right
 * and error streak counters, cost, and state.
 */
using System.Collections.Generic;

namespace TXFFC.model {
    /// <summary>
    /// NO_OPEN is 0, so a default BetOrder starts in that state.
    /// </summary>
    public enum OrderState {
        NO_OPEN = 0,
        RIGHT,
        ERROR
    }

    public struct BetOrder {
        public int planIndex;
        public string issue;
        public int[] pos;
        public int piece;
        public List<string> codes;
        public int curRight;
        public int maxRight;
        public int curError;
        public int maxError;
        public bool isMoni;
        public float cost;
        public float moneyModel;
        public OrderState state;
    }
}

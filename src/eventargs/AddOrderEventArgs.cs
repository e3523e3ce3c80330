/*
 * Carries the outcome of placing orders for one issue: a success flag, the issue and the orders.
 */
using System.Collections.Generic;

using TXFFC.model;

namespace TXFFC.eventargs {
    public struct AddOrderEventArgs {
        public bool result;
        public string issue;
        public List<BetOrder> orders;
    }
}

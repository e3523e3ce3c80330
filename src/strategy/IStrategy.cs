/*
 * Defines what a strategy supplies: given positions into a draw, it returns candidate code
 * strings.
 */
using System.Collections.Generic;

namespace TXFFC.strategy {
    interface IStrategy {
        List<string> GetCode(int[] pos);
    }
}

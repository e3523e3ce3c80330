/*
 * Carries one drawn result: the issue and its code as single characters.
 */
namespace TXFFC.eventargs {
    public struct RunLotteryEventArgs {
        public string issue;
        public char[] code;
    }
}

/*
 * Stores one history record: an issue and its drawn code as characters indexed by position.
 */
namespace TXFFC.model {
    public struct RecordData {
        public string issue;
        public char[] code;
    }
}

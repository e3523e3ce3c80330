/*
 * Carries one changed user-data entry as a key paired with an untyped value.
 */
namespace TXFFC.eventargs {
    public struct UserDataEventArgs {
        public string key;
        public object value;
    }
}

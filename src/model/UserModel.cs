/*
 * Singleton holding the account name and balance; every Money assignment dispatches
 * USER_DATA_UPDATE with key "money", even when the value is unchanged.
 */
using TXFFC.controller;
using TXFFC.eventargs;

namespace TXFFC.model {
    class UserModel {
        public static readonly UserModel Instance = new UserModel();
        private string account;
        private float money;

        public float Money { get => money; set { money = value;
                EventController.Instance.DispatchEvent(EventType.USER_DATA_UPDATE, new UserDataEventArgs() { key = "money", value = money});
            } }
        public string Account { get => account; set => account = value; }

        private UserModel() {

        }
    }
}

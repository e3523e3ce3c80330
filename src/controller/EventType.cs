/*
 * Lists event kinds as integers counting up from 0 in declaration order, so STOP_BET is 9.
 */
namespace TXFFC.controller {
    public enum EventType {
        LOGIN_RESULT = 0,
        ISSUE_INFO_UPDATE,
        USER_DATA_UPDATE,
        ADD_LOG,
        NET_ERROE,
        RUN_LOTTERY,
        BET_DATA_UPDATE,
        ADD_ORDER,
        ORDER_BALANCE,
        STOP_BET
    }
}

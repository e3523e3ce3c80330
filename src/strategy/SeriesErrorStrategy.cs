/*
 * Suggests every three-digit code that has not appeared at the given positions in the newest
 * issueCount history records. GenAllCodes builds the 1000 codes "000" to "999" once; each GetCode
 * call copies that set before removing, so calls do not affect each other.
 */
using System.Collections.Generic;

using TXFFC.util;
using TXFFC.model;

namespace TXFFC.strategy {
    class SeriesErrorStrategy : IStrategy {
        private Dictionary<string, bool> allCodes;
        private int issueCount;

        public SeriesErrorStrategy(int count) {
            issueCount = count;
            GenAllCodes();
        }

        private void GenAllCodes() {
            allCodes = new Dictionary<string, bool>();
            for(int i = 0; i < 10; i ++) {
                for (int j = 0; j < 10; j ++) {
                    for(int k = 0; k < 10; k ++) {
                        allCodes.Add(string.Format("{0}{1}{2}",i, j, k), true);
                    }
                }
            }
        }

        public List<string> GetCode(int[] pos) {
            Dictionary<string, bool> codes = new Dictionary<string, bool>(allCodes);

            List<RecordData> records = IssueInfoModel.Instance.HistoryRecords;
            for(int i = 0; i < issueCount && i < records.Count; i ++) {
                var rd = records[i];
                // Removing an absent key does nothing, so repeated codes are harmless; positions
                // not of length three give strings never in the set, leaving all 1000 codes.
                codes.Remove(CodeUtil.GetCodeByPos(rd.code, pos));
            }

            return new List<string>(codes.Keys);
        }
    }
}

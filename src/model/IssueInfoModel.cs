/*
 * Holds the issue state shared by the betting code: the current issue, the upcoming sale windows,
 * and the draw history kept as both a list and a map keyed by issue. Draws enter through
 * SaveIssueInfo, from an issue-info response, or through ImportRecordFromFile. BetModel settles
 * orders through RecordMap and times bets with NextApp, and BetPlan compares the leading entries
 * of HistoryRecords with its monitor pattern.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using TXFFC.controller;
using TXFFC.eventargs;
using TXFFC.net;
using TXFFC.net.packet.response;
using TXFFC.util;

namespace TXFFC.model {
    class IssueInfoModel {
        public static readonly IssueInfoModel Instance = new IssueInfoModel();
        private RespIssueInfo.LastFiveItem lastFiveItem;
        private string issue;
        private List<RespIssueInfo.NextAppItem> nextApp;
        private List<RecordData> historyRecords = new List<RecordData>();
        private Dictionary<string, RecordData> recordMap = new Dictionary<string, RecordData>();

        /// <summary>
        /// 开奖记录Map
        /// </summary>
        public Dictionary<string, RecordData> RecordMap { get => recordMap; set => recordMap = value; }
        internal List<RespIssueInfo.NextAppItem> NextApp { get => nextApp; set => nextApp = value; }
        /// <summary>
        /// 当前期号
        /// </summary>
        public string Issue {
            get => issue; set => issue = value;
        }
        public RespIssueInfo.LastFiveItem LastFiveItem {
            get => lastFiveItem; set => lastFiveItem = value;
        }
        /// <summary>
        /// 开奖记录
        /// </summary>
        public List<RecordData> HistoryRecords { get => historyRecords; set => historyRecords = value; }

        private IssueInfoModel() {
    
        }

        /// <summary>
        /// Clears both collections at once, then fills them on a thread-pool thread, so callers
        /// should await the task before reading. A line is kept only when it has exactly two
        /// tab-separated fields and a five-character code; for example, "0001\t12345" gives issue
        /// "200001". A repeated issue makes Dictionary.Add throw, which faults the task.
        /// </summary>
        public Task ImportRecordFromFile(string path) {
            this.historyRecords.Clear();
            this.recordMap.Clear();
            return Task.Run(() => {
                using (StreamReader reader = File.OpenText(path)) {
                    string line = string.Empty;
                    while ((line = reader.ReadLine()) != null) {
                        RecordData recordData = new RecordData();
                        string[] contents = line.Split('\t');
                        if (contents.Length == 2 && contents[1].Length == 5) {
                            recordData.issue = "20" + contents[0];
                            recordData.code = contents[1].ToCharArray();
                            this.historyRecords.Add(recordData);
                            recordMap.Add(recordData.issue, recordData);
                        }
                    }
                }
            });

        }

        public void SaveIssueInfo(RespIssueInfo packet) {
            this.issue = packet.result.issue;
            this.nextApp = packet.result.nextApp;
            // lastFive needs at least one entry, and its first item is kept as LastFiveItem.
            this.lastFiveItem = packet.result.lastFive[0];
            //添加到历史记录
            List<RecordData> tempRecordList = new List<RecordData>();
            foreach (RespIssueInfo.LastFiveItem record in packet.result.lastFive) {
                if (!recordMap.ContainsKey(record.issue)) {
                    // Commas are removed, so "1,2,3,4,5" is stored as the characters 12345.
                    string code = record.code.Replace(",", "");
                    RecordData recordData = new RecordData() { issue = record.issue, code = code.ToCharArray() };
                    recordMap.Add(record.issue, recordData);
                    tempRecordList.Add(recordData);
                }
            }
            if (tempRecordList.Count > 0) {
                // New draws go to the front in response order; issues already in recordMap were
                // skipped above, so repeated responses add nothing.
                this.historyRecords.InsertRange(0, tempRecordList);
            }
        }
    }
}

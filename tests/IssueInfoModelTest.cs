/*
 * Tests the two ways IssueInfoModel's history gets filled: importing a tab-separated file and
 * merging a polled response through SaveIssueInfo. Both tests work on the shared singleton, and
 * the second resets it first with Helper.LoadHistory.
 */
using NUnit.Framework;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TXFFC.model;
using TXFFC.net.packet.response;

namespace TXFFC.tests {
    public class IssueInfoModelTest {
        [Test]
        public async Task ImportKeepsWellFormedLinesWithCenturyPrefix() {
            string path = Path.GetTempFileName();
            // Only lines made of an issue, a tab and five digits should survive. The four-digit
            // code, the heading line and the line with a third field are dropped. Each surviving
            // six-digit issue gets a leading 20.
            File.WriteAllLines(path, new[] { "261213-0100\t12345", "261213-0099\t1234", "标题", "261213-0098\t67890", "261213-0097\t11111\tx" });
            await IssueInfoModel.Instance.ImportRecordFromFile(path);
            File.Delete(path);

            List<RecordData> records = IssueInfoModel.Instance.HistoryRecords;
            // The surviving records keep the order of the file.
            Assert.AreEqual(new[] { "20261213-0100", "20261213-0098" }, records.Select(r => r.issue));
            Assert.AreEqual("67890", new string(records[1].code));
            Assert.AreEqual(2, IssueInfoModel.Instance.RecordMap.Count);
            Assert.AreEqual("12345", new string(IssueInfoModel.Instance.RecordMap["20261213-0100"].code));
        }

        [Test]
        public void SaveIssueInfoPutsUnseenDrawsInFront() {
            Helper.LoadHistory();
            List<RespIssueInfo.NextAppItem> nextApp = new List<RespIssueInfo.NextAppItem>() { new RespIssueInfo.NextAppItem() { issue = "20261213-0102" } };
            IssueInfoModel.Instance.SaveIssueInfo(new RespIssueInfo() { result = new RespIssueInfo.Result() {
                issue = "20261213-0102", nextApp = nextApp, lastFive = new List<RespIssueInfo.LastFiveItem>() {
                    new RespIssueInfo.LastFiveItem() { issue = "20261213-0101", code = "9,8,7,6,5" },
                    new RespIssueInfo.LastFiveItem() { issue = "20261213-0100", code = "1,1,1,1,1" },
                    new RespIssueInfo.LastFiveItem() { issue = "20261213-0099", code = "0,0,0,0,0" } } } });

            List<RecordData> records = IssueInfoModel.Instance.HistoryRecords;
            Assert.AreEqual(new[] { "20261213-0101", "20261213-0100", "20261213-0099" }, records.Take(3).Select(r => r.issue));
            // The expected count of 18 rests on how many records Helper.LoadHistory supplies.
            Assert.AreEqual(18, records.Count);
            Assert.AreEqual("98765", new string(IssueInfoModel.Instance.RecordMap["20261213-0101"].code));
            // records[2] is an issue the loaded history already holds, so its stored code must
            // survive the response's 0,0,0,0,0.
            Assert.AreEqual("12012", new string(records[2].code), "已有的一期不被覆盖");
            Assert.AreEqual("20261213-0102", IssueInfoModel.Instance.Issue);
            // AreSame requires the response's NextApp list to be kept as the very same object.
            Assert.AreSame(nextApp, IssueInfoModel.Instance.NextApp);
        }
    }
}

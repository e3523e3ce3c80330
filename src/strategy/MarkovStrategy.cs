/*
 * Predicts the next code at the chosen positions with a first-order Markov chain over the codes 00
 * to 99 in recent history. GetCode rebuilds transition counts from the newest records
 * (CalcTransfData), normalises them into probabilities (CalcProbData), then GenCode scores all 100
 * candidates, sorts them in a randomly chosen direction and returns the first codeCount. The
 * sorted list stays in nextProbs, which GetCodeExclude reads, so that method needs a prior GetCode
 * call with the same positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TXFFC.model;
using TXFFC.util;


namespace TXFFC.strategy {
    class MarkovStrategy : IStrategy {
        private int issueCount;
        private int codeCount;

        /// <summary>
        /// Indices 0..D-1 are the numeric value of the selected digits, which fits only when the
        /// selected code converts to at most 99, as with two positions.
        /// </summary>
        private static readonly int D = 100;
        private int[][] transfMatrix = new int[D][];
        /// <summary>
        /// transfVec[c] counts the records in the window that show code c; transfMatrix[c][n]
        /// counts how often c was followed by n.
        /// </summary>
        private int[] transfVec = new int[D];

        private float[][] probMatrix = new float[D][];
        private float[] probVec = new float[D];

        struct ProbStruct {
            public int pos;
            public float prob;
        }

        private List<ProbStruct> nextProbs = new List<ProbStruct>();

        public MarkovStrategy(int issueCount, int codeCount) {
            this.issueCount = issueCount;
            this.codeCount = codeCount;

            for(int i = 0; i < D; i ++) {
                transfMatrix[i] = new int[D];
                probMatrix[i] = new float[D];
            }
        }

        public List<string> GetCode(int[] pos) {
            CalcTransfData(pos);
            CalcProbData();
            return GenCode(pos);
        }

        public List<string> GetCodeExclude(int[] pos, int recent) {
            List<string> oldCodes = GetRecentCode(pos, recent);
            List<string> result = new List<string>();
            // Walks nextProbs in sorted order, skipping codes seen in the newest recent records
            // and stopping at codeCount entries; D2 pads 7 to "07" to match two-character codes.
            // recent must not exceed the history length.
            for(int i = 0; i < nextProbs.Count; i++) {
                string code = string.Format("{0:D2}", nextProbs[i].pos);
                if (!oldCodes.Contains(code)) {
                    result.Add(code);
                    if(result.Count >= codeCount) {
                        break;
                    }
                }                
            }

            return result;
        }

        private List<string> GenCode(int[] pos) {
            nextProbs.Clear();
            for(int i = 0; i < D; i ++) {
                ProbStruct ps = new ProbStruct();
                ps.pos = i;
                for(int j = 0; j < D; j++) {
                    // Score of code i sums P(current is j) times P(j then i) over all j; for
                    // example probVec[37] = 0.5 and probMatrix[37][5] = 0.4 add 0.2 to code 05.
                    ps.prob += probVec[j] * probMatrix[j][i];
                }
                nextProbs.Add(ps);
            }

            Random rand = new Random();
            // Roughly even split: num of 50 or more sorts by descending score, otherwise
            // ascending, so the lowest-scored codes come first. List.Sort is unstable, so equal
            // scores end up in no fixed order.
            int num = rand.Next(100);
            if (num >= 50) {
                nextProbs.Sort((ps1, ps2) => {
                    if(ps1.prob > ps2.prob) {
                        return -1;
                    } else if(ps1.prob == ps2.prob) {
                        return 0;
                    } else {
                        return 1;
                    }                   
                });
            } else {
                nextProbs.Sort((ps1, ps2) => {
                    if (ps1.prob > ps2.prob) {
                        return 1;
                    } else if (ps1.prob == ps2.prob) {
                        return 0;
                    } else {
                        return -1;
                    }
                });
            }
            
            // recent of 0 excludes nothing, so this takes the first codeCount codes in sorted
            // order.
            return GetCodeExclude(pos, 0);
        }

        private List<string> GetRecentCode(int[] pos, int recent) {
            List<string> result = new List<string>();
            for(int i = 0; i < recent; i++) {
                // Index 0 is taken as the newest record, matching how CalcTransfData orders
                // transitions.
                result.Add(CodeUtil.GetCodeByPos(IssueInfoModel.Instance.HistoryRecords[i].code, pos));
            }

            return result;
        }

        /// <summary>
        /// Rows with no observed transitions stay at 0. Every filled row sums to 1.
        /// </summary>
        private void CalcProbData() {
            // Example: counts of 2 for code 37 and 1 for code 05 give probVec values 0.667 and
            // 0.333.
            int sum = ArrayUtil.Sum(transfVec);
            if(sum > 0) {
                for(int i = 0; i < probVec.Length; i ++) {
                    probVec[i] = transfVec[i] * 1f / sum;
                }
            }
            for(int i = 0; i < probMatrix.Length; i ++) {
                sum = ArrayUtil.Sum(transfMatrix[i]);
                if(sum > 0) {
                    for(int j = 0; j < probMatrix[i].Length; j ++) {
                        probMatrix[i][j] = transfMatrix[i][j] * 1f / sum;
                    }
                }
            }
        }

        private void CalcTransfData(int[] pos) {
            List<RecordData> records = IssueInfoModel.Instance.HistoryRecords;
            // 清掉上次的统计和概率，只按当前历史计算
            Array.Clear(transfVec, 0, D);
            Array.Clear(probVec, 0, D);
            for(int i = 0; i < D; i ++) {
                Array.Clear(transfMatrix[i], 0, D);
                Array.Clear(probMatrix[i], 0, D);
            }
            // The clamp is written back to the field, so a short history lowers the window for all
            // later calls; with fewer than two records no transition is counted and every score
            // stays zero.
            issueCount = Math.Min(issueCount, records.Count);
            // Runs from older to newer, treating records[i - 1] as the draw after records[i]. For
            // records C(2), B(1), A(0) it counts C to B and B to A, and the i == 1 step also
            // counts A, so transfVec counts each of the three codes once.
            for(int i = issueCount - 1; i > 0; i --) {
                RecordData crd = records[i];
                RecordData nrd = records[i - 1];

                int cc = Convert.ToInt32(CodeUtil.GetCodeByPos(crd.code, pos));
                int nc = Convert.ToInt32(CodeUtil.GetCodeByPos(nrd.code, pos));

                transfMatrix[cc][nc] ++;
                transfVec[cc] ++;
                if(i == 1) {
                    transfVec[nc] ++;
                }
            }
        }
    }
}

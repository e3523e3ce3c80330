/*
 * Turns positions and codes into strings: picking digits out of a draw, and writing positions and
 * codes as comma- and bar-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TXFFC.util {
    class CodeUtil {
        public static string GetCodeByPos(char[] code, int[] pos) {
            StringBuilder sb = new StringBuilder();
            // Takes characters at zero-based positions in the given order: code "12345" with pos
            // [1,3] gives "24".
            for(int i = 0; i < pos.Length; i ++) {
                sb.Append(code[pos[i]]);
            }
            return sb.ToString();
        }

        public static string FormatPosForPost(int[] pos) {
            StringBuilder sb = new StringBuilder();
            for(int i = 0; i < pos.Length; i ++) {
                // Shifts to one-based numbering, so [0,2] becomes "1,3".
                int num = pos[i] + 1;
                if(i < pos.Length - 1) {
                    sb.Append(num + ",");
                } else {
                    sb.Append(num);
                }
            }

            return sb.ToString();
        }

        public static string FormatCodeForPost(List<string> code) {
            StringBuilder sb = new StringBuilder();
            foreach(String item in code) {
                char[] ca = item.ToCharArray();
                for(int i = 0; i < ca.Length; i ++) {
                    if(i < ca.Length - 1) {
                        sb.Append(ca[i] + ",");
                    } else {
                        sb.Append(ca[i]);
                    }
                }
                sb.Append("|");
            }
            // Drops the trailing "|", so ["12","34"] gives "1,2|3,4"; an empty list leaves nothing
            // to remove and Remove throws, so callers must pass at least one code.
            sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }
    }
}

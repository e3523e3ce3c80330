/*
 * Extension methods that convert between strings of numbers and int arrays, either
 * separator-delimited or one digit per character.
 */
using System;
using System.Linq;
using System.Text;

namespace TXFFC.util {
    static class ConvertUtil {
        public static int[] StringToIntArray(this string str, params char[] separator) {
            // Null or empty input gives null rather than an empty array.
            if (string.IsNullOrEmpty(str)) {
                return null;
            }
            if(separator.Length > 0) {
                string[] s = str.Split(separator);
                int[] array = new int[s.Length];
                for (int i = 0; i < s.Length; i ++) {
                    // Each piece must parse as an integer or Convert.ToInt32 throws; "1,,2" split
                    // on ',' has an empty piece and fails.
                    array[i] = Convert.ToInt32(s[i]);
                }
                return array;
            } else {
                char[] s = str.ToCharArray();
                int[] array = new int[s.Length];
                for(int i = 0; i < s.Length; i ++) {
                    // Without separators every character is one digit: "305" gives [3,0,5].
                    array[i] = Convert.ToInt32(s[i].ToString());
                }
                return array;
            }
        }

        public static string IntArrayToString(this int[] arr, string separator = null) {
            StringBuilder sb = new StringBuilder();
            for(int i = 0; i < arr.Length; i ++) {
                sb.Append(arr[i]);
                // No separator follows the last item: [1,2,3] with "," gives "1,2,3", and a null
                // or empty separator gives "123".
                if(!string.IsNullOrEmpty(separator) && i < arr.Length - 1) {
                    sb.Append(separator);
                }
            }

            return sb.ToString();
        }
    }
}

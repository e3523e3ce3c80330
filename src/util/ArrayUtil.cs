/*
 * Integer sum and mean helpers; Average returns NaN for an empty array because it divides 0 by 0
 * as floats.
 */
namespace TXFFC.util {
    class ArrayUtil {
        public static int Sum(int[] arr) {
            int sum = 0;
            for(int i = 0; i < arr.Length; i ++) {
                sum += arr[i];
            }
            return sum;
        }
        public static float Average(int[] arr) {
            int sum = Sum(arr);
            return sum * 1f / arr.Length;
        }
    }
}

/*
 * Loads a key=value text file from the current working directory into a static dictionary on the
 * first GetValue or SetValue, then answers reads from memory. Every SetValue rewrites the whole
 * file from that dictionary. The path follows Environment.CurrentDirectory, so a later directory
 * change moves where writes go but not what is cached.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TXFFC.util {
    /// <summary>
    /// 用户设置，以 key=value 每行一项保存在运行目录的文本文件中
    /// </summary>
    static class UserData {
        private static Dictionary<string, string> values;

        private static string FilePath { get => Path.Combine(Environment.CurrentDirectory, "userdata.txt"); }

        public static string GetValue(string name) {
            Load();
            string value;
            // A missing key returns null.
            values.TryGetValue(name, out value);
            return value;
        }

        public static void SetValue(string name, object value) {
            Load();
            values[name] = Convert.ToString(value);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in values) {
                lines.Add(kv.Key + "=" + kv.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }

        // 首次使用时读取文件
        private static void Load() {
            if (values != null) {
                return;
            }
            values = new Dictionary<string, string>();
            if (File.Exists(FilePath)) {
                foreach (string line in File.ReadAllLines(FilePath)) {
                    int index = line.IndexOf('=');
                    // index > 0 skips lines with no '=' or with an empty key. A value may hold
                    // further '=' signs, and a repeated key keeps its last value.
                    if (index > 0) {
                        values[line.Substring(0, index)] = line.Substring(index + 1);
                    }
                }
            }
        }
    }
}

/*
 * Turns the version list text into an app version plus a path-keyed file table, and writes it back
 * in the same line format.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorvaBex.GameClient
{
    // 版本列表(ab_file_list.ftxt): 第一行是资源的app版本, 之后每行一个文件 "md5 字节数 包号 路径";
    // 包号1随启动更新, 包号2是第二个资源包
    public class VersionResInfo
    {
        public class ResFile
        {
            public string md5;
            public int size;
            public int package;
            public string path;
        }

        public string appVersion;
        public Dictionary<string, ResFile> files = new Dictionary<string, ResFile>();

        public void Parse(string text)
        {
            // Removing \r lets CRLF files parse the same way. Empty text gives appVersion "" and
            // no files.
            string[] lines = text.Replace("\r", "").Split('\n');
            appVersion = lines[0].Trim();
            for (int i = 1; i < lines.Length; i++)
            {
                // At most 4 parts are taken, so the path keeps the rest of the line. For example,
                // "ab12 2048 1 ui/main.ab" gives size 2048, package 1 and path ui/main.ab. Blank
                // or short lines are skipped.
                string[] parts = lines[i].Trim().Split(new char[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 4)
                {
                    continue;
                }
                ResFile file = new ResFile { md5 = parts[0], size = int.Parse(parts[1]), package = int.Parse(parts[2]), path = parts[3] };
                // A repeated path keeps the later line. files is never cleared, so a second Parse
                // merges into it.
                files[file.path] = file;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(appVersion).Append('\n');
            foreach (ResFile file in files.Values)
            {
                sb.Append(file.md5).Append(' ').Append(file.size).Append(' ').Append(file.package).Append(' ').Append(file.path).Append('\n');
            }
            return sb.ToString();
        }
    }
}

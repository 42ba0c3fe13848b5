/*
 * File helpers over System.IO for Lua. A missing file yields null bytes or a length of 0 rather
 * than an exception, and an existing file is read whole.
 */
using System.IO;

namespace NorvaBex.GameClient
{
    // 供Lua使用的文件读取
    public class AssetUtil
    {
        public static byte[] ReadFile(string path)
        {
            if (!FileExist(path))
            {
                return null;
            }
            return File.ReadAllBytes(path);
        }

        public static bool FileExist(string path)
        {
            return File.Exists(path);
        }

        public static int FileLength(string path)
        {
            if (!FileExist(path))
            {
                return 0;
            }
            return (int)new FileInfo(path).Length;
        }
    }
}

/*
 * Runs one update pass from command-line arguments: prints the local version from set.ini,
 * initialises with args[0], then fetches args[1], ends process args[2], deletes args[3] and saves
 * the server version.
 */
using System;

namespace 更新程序
{
    internal class Example
    {
        private static void Main(string[] args)
        {
            Console.WriteLine("本地版本: " + API.读配置项("\\set.ini", "更新", "版本"));
            if (!API.RM_chushihua1(args[0]))
            {
                Console.WriteLine("初始化失败");
                // Stops before any process, file or setting is touched.
                return;
            }
            string version = API.RM_dufuwuqiruanjianbanben();
            Console.WriteLine("服务器版本: " + version);
            Console.WriteLine(API.网页_访问(args[1]));
            Console.WriteLine("进程已结束: " + API.进程_结束1(args[2]));
            API.文件_删除(args[3]);
            API.写配置项("\\set.ini", "更新", "版本", version);
            API.网页_打开指定网址(args[1]);
            API.信息框_延迟(IntPtr.Zero, "已更新到版本 " + version, "更新程序", 2000);
        }
    }
}

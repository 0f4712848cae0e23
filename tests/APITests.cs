/*
 * Checks the updater's helper calls against real files, processes and environment variables. xUnit
 * builds a new instance per test, so each test gets a fresh temporary folder and Dispose deletes
 * it with everything inside. Some tests change process-wide state, such as the current folder or
 * BROWSER.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace 更新程序
{
    public class APITests : IDisposable
    {
        /// <summary>
        /// Eight hex digits of a new GUID keep folder names apart and also serve as a unique
        /// process name.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.GetTempPath() + "upd" + Guid.NewGuid().ToString("N").Substring(0, 8)).FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string InDir(string name)
        {
            return Path.Combine(dir, name);
        }

        [Fact]
        public void SettingsAreWrittenAndReadInTheCurrentFolder()
        {
            // Paths like \\set.ini resolve against the current folder, so the test points it at
            // its own folder first.
            Environment.CurrentDirectory = dir;
            API.写配置项("\\set.ini", "更新", "版本", "1.0");
            API.写配置项("\\set.ini", "更新", "地址", "a");
            API.写配置项("\\set.ini", "更新", "版本", "2.0");
            Assert.True(File.Exists(InDir("set.ini")));
            Assert.Equal("2.0", API.读配置项("\\set.ini", "更新", "版本"));
            Assert.Equal("a", API.读配置项("\\set.ini", "更新", "地址"));
            // A missing key reads back as an empty string.
            Assert.Equal("", API.读配置项("\\set.ini", "更新", "无"));
        }

        [Fact]
        public void ProcessesAreEndedByName()
        {
            string name = Path.GetFileName(dir);
            // Copying sleep under the folder's unique name means only this process matches, so the
            // second call finds nothing and returns false.
            File.Copy("/bin/sleep", InDir(name));
            Process process = Process.Start(InDir(name), "60");
            Assert.True(API.进程_结束1(name));
            Assert.True(process.WaitForExit(5000));
            Assert.False(API.进程_结束1(name));
        }

        [Fact]
        public void PagesAreReadAsAscii()
        {
            File.WriteAllText(InDir("page"), "版本 2.0");
            // ASCII decoding turns each of the six UTF-8 bytes of the two characters into one
            // question mark.
            Assert.Equal("?????? 2.0", API.网页_访问(new Uri(InDir("page")).AbsoluteUri));
        }

        [Fact]
        public void FilesAndFoldersAreDeleted()
        {
            Directory.CreateDirectory(InDir("old"));
            File.WriteAllText(InDir("old/a"), "");
            File.WriteAllText(InDir("b"), "");
            API.文件_删除(InDir("old"));
            API.文件_删除(InDir("b"));
            // A missing path is ignored without an exception.
            API.文件_删除(InDir("missing"));
            Assert.Empty(Directory.GetFileSystemEntries(dir));
        }

        [Fact]
        public void UrlsAreOpenedThroughTheBrowser()
        {
            File.WriteAllText(InDir("browser"), "echo \"$1\" > " + InDir("opened"));
            Environment.SetEnvironmentVariable("BROWSER", "sh " + InDir("browser"));
            API.网页_打开指定网址("http://127.0.0.1:1/");
            // The file is written by a separate shell process, so this polls up to 100 times at
            // 100 ms, ten seconds in all.
            for (int i = 0; i < 100 && !File.Exists(InDir("opened")); i++)
                Thread.Sleep(100);
            Assert.Equal("http://127.0.0.1:1/\n", File.ReadAllText(InDir("opened")));
        }

        [Fact]
        public void MessageBoxClosesAfterItsTimeout()
        {
            Stopwatch watch = Stopwatch.StartNew();
            API.信息框_延迟(IntPtr.Zero, "已更新", "更新程序", 500);
            Assert.InRange(watch.ElapsedMilliseconds, 500, 3000);
        }

        [Fact]
        public void ServerVersionIsReadAfterInitialisation()
        {
            File.WriteAllText(InDir("version"), " 2.0\n");
            Assert.True(API.RM_chushihua1(InDir("version")));
            Assert.Equal("2.0", API.RM_dufuwuqiruanjianbanben());
            // A failed initialisation also clears the version read before.
            Assert.False(API.RM_chushihua1(InDir("missing")));
            Assert.Equal("", API.RM_dufuwuqiruanjianbanben());
        }
    }
}

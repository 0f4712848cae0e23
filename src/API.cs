/*
 * Static helpers that wrap native and framework calls. They cover two entry points into a native
 * library under bin, INI reads and writes through kernel32, ending processes by name, fetching a
 * URL as text, deleting a file or a directory tree, opening a path through the shell, and a
 * message box that closes itself after a timeout. The methods share no state and can be called in
 * any order.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Net;

namespace 更新程序
{
   internal class API
    {
        // P/Invoke declaration 
        [DllImport("bin//Rmtd.dll", EntryPoint = "RM_dufuwuqiruanjianbanben")]
        public static extern string RM_dufuwuqiruanjianbanben();

        /// <summary>
        /// The bool result is marshalled from a 4-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("bin//Rmtd.dll", EntryPoint = "RM_chushihua1")]
        public static extern bool RM_chushihua1(string txt);

        #region 配置文件类
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string deVal, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// The path is appended to CurrentDirectory with no separator, so it must start with one.
        /// For example, "\\cfg.ini" under C:\app becomes C:\app\cfg.ini. The write's return value
        /// is discarded.
        /// </summary>
        public static void 写配置项(string path, string section, string key, string value)
        {
            string filepath = System.Environment.CurrentDirectory + path;
            WritePrivateProfileString(section, key, value, filepath);
        }

        public static string 读配置项(string path, string section, string key)
        {
            StringBuilder temp = new StringBuilder(255);
            string filepath = System.Environment.CurrentDirectory + path;
            // A missing key or file gives an empty string here. Values longer than 254 characters
            // are cut off, because the 255-character buffer also holds the terminator.
            GetPrivateProfileString(section, key, null, temp, 255, filepath);
            return temp.ToString();
        }
        #endregion

        #region 进程相关
        /// <summary>
        /// Matching uses exact, case-sensitive equality on ProcessName, which has no ".exe" suffix.
        /// The method returns true if any process matched.
        /// </summary>
        public static bool 进程_结束1(string ProcName)
        {
            bool Killed = false;
            ArrayList List = new ArrayList();
            foreach (Process PList in Process.GetProcesses())
            {
                String ProName = PList.ProcessName;
                List.Add(ProName);
                if (ProName == ProcName)
                {
                    // A close request goes to the main window first. Kill runs only when that
                    // request cannot be sent, for example when the process has no main window.
                    if (!PList.CloseMainWindow())
                        PList.Kill();
                    Killed = true;
                }
            }
            return Killed;
        }
        #endregion

        #region 网页相关
        public static string 网页_访问(string webpath)
        {
            // A null proxy bypasses any system proxy. Download failures throw to the caller.
            WebClient httpClient = new WebClient();
            httpClient.Proxy = null;
            byte[] byteText = httpClient.DownloadData(webpath);
            return Encoding.ASCII.GetString(byteText);
        }
        #endregion

        #region 文件操作
        public static void 文件_删除(string strFilePath)
        {
            if (System.IO.File.Exists(strFilePath) || System.IO.Directory.Exists(strFilePath))
            {
                // The attributes decide which delete applies. Directory.Delete with true removes
                // the directory's contents recursively.
                if ((System.IO.File.GetAttributes(strFilePath) & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                {
                    System.IO.Directory.Delete(strFilePath, true);
                }
                else
                {
                    System.IO.File.Delete(strFilePath);
                }
                System.IO.File.Delete(strFilePath);
            }
        }
        #endregion

        #region 启动浏览器打开网址
        [DllImport("shell32.dll")]
        private static extern int ShellExecuteA(int hwd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        ///<summary>
        ///网页_打开指定网址
        ///</summary>
        ///<param name="Path">可以是全路径如http://www.site.example也可以是相对路径如C:\\Program Files\\Accessories\\Notepad.exe</param>
        public static void 网页_打开指定网址(string Path)
        {
            // nShowCmd 1 is SW_SHOWNORMAL. The verb comes from entry 0 of the verb table, and the
            // shell's return code is ignored.
            ShellExecuteA(0, MessageText.VerbTable.Get(0), Path, "", "", 1);
        }
        #endregion

        /// <summary>
        /// 信息框_延迟
        /// </summary>
        /// <param name="txt">信息内容</param>
        /// <param name="txt1">信息标题</param>
        /// <param name="dwTimeout">毫秒</param>
        [DllImport("user32.dll")]
        private static extern int MessageBoxTimeoutA(IntPtr hwnd, string lptex, string lpCaption, int uType, int wlange, int dwTimeout);
        public static void 信息框_延迟(IntPtr hwnd, string txt, string txt1, int dwTimeout)
        {
            // uType 0 gives a box with only an OK button. The box closes by itself after dwTimeout
            // milliseconds.
            MessageBoxTimeoutA(hwnd, txt, txt1, 0, 0, dwTimeout);
        }

    }
}

/*
 * Starts the Windows Forms application with an English UI culture and reads the language setting.
 * It then opens the main form unless another process from the same executable path is already
 * running, in which case it only shows a message box.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace MinerTool
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Setting both the current thread and the default for new threads makes both use
            // English UI resources.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo("en");
            try
            {
                // Building CConfig loads the settings and may throw. The empty catch lets
                // the form still start with English defaults.
                CConfig config = new CConfig();
                // A missing language key, or any other value, leaves the English culture set above
                // in place.
                if (config.BasicList.ContainsKey("language"))
                {
                    if(config.BasicList["language"] == "en"){
                        System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo("en");
                    }
                }

            }
            catch (Exception)
            {

            }
            if (RunningInstance() == null)
                Application.Run(new main());
            else
                MessageBox.Show("程序已经存在", "提示");
        }

        private static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // Processes are matched by name first and then by path, so a copy started from another
            // folder does not block startup.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            //遍历与当前进程名称相同的进程列表 
            foreach (Process process in processes)
            {
                //如果实例已经存在则忽略当前进程 
                if (process.Id != current.Id)
                {
                    //保证要打开的进程同已经存在的进程来自同一文件路径
                    try
                    {
                        // Forward slashes become backslashes before an exact, case-sensitive
                        // comparison. Reading MainModule can throw for a process this one cannot
                        // inspect, and the empty catch skips that process.
                        if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                        {
                            //返回已经存在的进程
                            return process;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return null;
        }

    }
}

/*
 * Shows log messages in a WinForms RichTextBox and starts the application as a single instance.
 * OutPut writes each message to the log file at once, then marshals it onto the UI thread, where
 * it is buffered in a list. A background thread posts an empty message every second, and that
 * empty message is what trims the box and writes the buffered lines in their colours. Context-menu
 * handlers find their box through the menu's source control so they can copy, clear, save, or open
 * today's log file in Explorer. Program sets up logging, then either runs the main form or brings
 * an existing process of the same name to the front, killing that process after repeated failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Common;
using Common.Resource;

namespace DravoTor
{
    public class OutPut
    {
        public delegate void LogAppendDelegate(System.Windows.Forms.RichTextBox richTestBox, System.Drawing.Color color, string text);
        /// <summary>
        /// Static, so one lock is shared by every OutPut instance and not just the one that owns
        /// listMsg.
        /// </summary>
        readonly static object m_LogAppendLock = new object();

        private System.Windows.Forms.RichTextBox _richTextBoxOutput = null;
        public RichTextBox RichTextBoxOutput
        {
            get
            {
                return _richTextBoxOutput;
            }
            set
            {
                _richTextBoxOutput = value;
            }
        }

        private SystemConfig _sysCofig = new SystemConfig();
        private string strFileName = string.Empty;
        Thread m_Thread;

        /// <summary>
        /// Pending lines with their colours. They are added only by LogAppend and drained only by
        /// OutputInformation, and both run on the UI thread through BeginInvoke.
        /// </summary>
        private List<Tuple<System.Drawing.Color, string>> listMsg = new List<Tuple<System.Drawing.Color, string>>();
        public OutPut(RichTextBox item, string strName)
        {
            RichTextBoxOutput = item;
            strFileName = strName;
            // Started from the constructor, so flushing begins as soon as the object exists. As a
            // background thread it does not keep the process alive at exit.
            m_Thread = new Thread(RunThread);
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        private void RunThread()
        {
            // The catch blocks sit outside the loop, so any exception ends this thread, and the
            // once-a-second flush stops from then on.
            try
            {
                while (true)
                {
                    // The loop waits while no text box is set and starts flushing as soon as one
                    // is assigned through RichTextBoxOutput and its window handle exists.
                    if (_richTextBoxOutput != null && _richTextBoxOutput.IsHandleCreated)
                    {
                        RefreshOutPutOnTime();
                    }
                    Thread.Sleep(1000);
                }
            }
            catch (InvalidOperationException ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit(Resource.MiniShow2);//展示线程停止
            }
            catch (Exception ex)
            {
                //本线程代码有不可预测的错误
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 定时器打印日志
        /// </summary>
        public void RefreshOutPutOnTime()
        {
            // The empty text is the flush signal: LogAppend treats whitespace-only text as a
            // request to trim and write the buffer, not as a message.
            LogAppendDelegate del = new LogAppendDelegate(LogAppend);
            _richTextBoxOutput.BeginInvoke(del, _richTextBoxOutput, System.Drawing.Color.Black, string.Empty);
        }

        public void SendTip(string str)
        {
            SendTip(Common.Log.Leaver.debug, str);
        }

        public void SendTip(Common.Log.Leaver leaver, string str)
        {
            try
            {
                String szLog = str;
                // The file is written before the display. The line therefore reaches the log even
                // when the box is null or has no handle yet and BeginInvoke throws, and that
                // exception is caught below.
                LogFile.GetInstance().WriteLine(leaver, szLog);

                // warn is shown orange, err red, and every other level black.
                switch (leaver)
                {
                    case Common.Log.Leaver.warn:
                        OutPutWarningLog(RichTextBoxOutput, szLog);
                        break;
                    case Common.Log.Leaver.err:
                        OutPutErrorLog(RichTextBoxOutput, szLog);
                        break;
                    default:
                        OutPutHitLog(RichTextBoxOutput, szLog);
                        break;
                }
            }
            catch (Exception ex)
            {
                //本程序段有不可预知的错误
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 黑色字体记录客户端消息输出
        /// </summary>
        public void OutPutHitLog(RichTextBox richTextBox, string str)
        {
            LogAppendDelegate del = new LogAppendDelegate(LogAppend);
            // The resource format gets the timestamp (yyyy.MM.dd HH:mm:ss) as its first argument
            // and the message as its second. BeginInvoke returns at once, so the caller never
            // waits for the UI thread.
            richTextBox.BeginInvoke(del, richTextBox, System.Drawing.Color.Black, string.Format(Resource2.Pameter2Wprompt, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), str));
        }

        /// <summary>
        /// 橙色字体记录客户端消息输出
        /// </summary>
        public void OutPutWarningLog(RichTextBox richTextBox, string str)
        {
            LogAppendDelegate del = new LogAppendDelegate(LogAppend);
            richTextBox.BeginInvoke(del, richTextBox, System.Drawing.Color.Orange, string.Format(Resource2.Pameter2Warning, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), str));
        }

        /// <summary>
        /// 红色字体记录客户端消息输出
        /// </summary>
        public void OutPutErrorLog(RichTextBox richTextBox, string str)
        {
            LogAppendDelegate del = new LogAppendDelegate(LogAppend);
            richTextBox.BeginInvoke(del, richTextBox, System.Drawing.Color.Red, string.Format(Resource2.Pameter2Error, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), str));
        }

        public void LogAppend(RichTextBox richTextBox, System.Drawing.Color color, string strLog)
        {
            Monitor.Enter(m_LogAppendLock);
            try
            {
                // A message that is blank or only whitespace is never shown; it only triggers a
                // trim and flush.
                if (string.IsNullOrWhiteSpace(strLog))
                {
                    ClearTextBoxOutOfInformation(richTextBox);
                    OutputInformation(richTextBox);
                    return;
                }

                if (listMsg == null)
                {
                    listMsg = new List<Tuple<System.Drawing.Color, string>>();
                }
                listMsg.Add(new Tuple<System.Drawing.Color, string>(color, strLog));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                Monitor.Exit(m_LogAppendLock);
            }
        }

        private void OutputInformation(RichTextBox richTextBox)
        {
            try
            {
                // Keeps only the newest 500 entries. For example, 620 queued lines lose the first
                // 120. Dropped lines still exist in the log file, because SendTip wrote them there
                // first.
                if (listMsg.Count > 500)
                {
                    listMsg.RemoveRange(0, listMsg.Count - 500);
                }

                bool isWriteLog = false;
                foreach (var log in listMsg)
                {
                    // The caret is moved to the end so that SelectionColor applies to the text
                    // appended next. The colour is set only when it differs from the current one.
                    richTextBox.SelectionStart = richTextBox.TextLength;
                    if (richTextBox.SelectionColor != log.Item1)
                    {
                        richTextBox.SelectionColor = log.Item1;
                    }
                    richTextBox.AppendText(log.Item2 + "\n");
                    isWriteLog = true;
                }
                // The list is cleared after the loop because it cannot be changed inside the
                // foreach. The flag skips scrolling when there was nothing to write.
                if (isWriteLog)
                {
                    richTextBox.ScrollToCaret();
                    listMsg.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ClearTextBoxOutOfInformation(RichTextBox richTextBox)
        {
            if (richTextBox.Lines.Count() >= 650)
            {
                int nSelectionStart = richTextBox.SelectionStart;
                // ReadOnly is lifted so the SelectedText assignment takes effect. Afterwards the
                // box is set read-only whatever its state was before.
                richTextBox.ReadOnly = false;
                richTextBox.SelectionStart = 0;
                int nFirstCharIndexFromLine = richTextBox.GetFirstCharIndexFromLine(150);
                richTextBox.SelectionLength = nFirstCharIndexFromLine;
                richTextBox.SelectedText = string.Empty;
                richTextBox.SelectionLength = 0;
                richTextBox.ReadOnly = true;
                // The caret moves back by the number of removed characters. For example, a caret
                // at 9000 with 3000 characters removed ends at 6000.
                richTextBox.SelectionStart = nSelectionStart - nFirstCharIndexFromLine;
            }
        }

        /// <summary>
        /// 将选中文本复制至剪切板
        /// </summary>
        public void MenuItemOutputCopy_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Passing true keeps the text on the clipboard after the process exits. If no box
                // is found, the resulting exception is caught and logged below.
                System.Windows.Forms.Clipboard.SetDataObject((object)GetRichTextBox(sender).SelectedText, true);
            }
            catch (Exception ex)
            {
                //本程序段有不可预知的错误
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 清除所有输出到richtextbox中的消息
        /// </summary>
        public void MenuItemOutputClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                ClearOutput(GetRichTextBox(sender));
            }
            catch (Exception ex)
            {
                //本程序段有不可预知的错误
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 将选中文本保存至文本文件
        /// </summary>
        public void StripMenuItemOutputSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveOutput(GetRichTextBox(sender));
            }
            catch (Exception ex)
            {
                //本程序段有不可预知的错误
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 查看历史日志记录
        /// </summary>
        public void MenuItemViewHistoryLog_Click(object sender, System.EventArgs e)
        {
            try
            {
                ViewHistoryLog(GetRichTextBox(sender));
            }
            catch (Exception ex)
            {
                //本程序段有不可预知的错误
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns null unless the sender is a ToolStripMenuItem inside a ContextMenuStrip that was
        /// opened over a RichTextBox. This lets the same handlers serve any box whose context menu
        /// they are attached to.
        /// </summary>
        private RichTextBox GetRichTextBox(object sender)
        {
            RichTextBox richTextBox = null;
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (toolStripMenuItem == null)
            {
                return richTextBox;
            }

            ContextMenuStrip contextMenuStrip = toolStripMenuItem.GetCurrentParent() as ContextMenuStrip;

            if (contextMenuStrip == null)
            {
                return richTextBox;
            }

            richTextBox = contextMenuStrip.SourceControl as RichTextBox;
            if (richTextBox == null)
            {
                return richTextBox;
            }

            return richTextBox;
        }

        private void ClearOutput(RichTextBox richTextBox)
        {
            if (richTextBox == null)
            {
                return;
            }

            richTextBox.Clear();
        }

        private void SaveOutput(RichTextBox richTextBox)
        {
            if (richTextBox == null)
            {
                return;
            }

            SaveFileDialog SaveFdlg = new SaveFileDialog();
            SaveFdlg.Filter = "*.rtf|*.rtf";
            if (SaveFdlg.ShowDialog() == DialogResult.OK)
            {
                // SaveFile with only a path writes RTF, which matches the dialog filter.
                richTextBox.SaveFile(SaveFdlg.FileName);
            }
        }

        private void ViewHistoryLog(RichTextBox richTextBox)
        {
            try
            {
                string strPath = string.Empty;
                // With no base name, scans LogData for the first entry whose full path ends with
                // today's stamp: a four-digit year, two-digit month and two-digit day, followed by
                // .log.
                if (string.IsNullOrWhiteSpace(strFileName))
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath + "\\LogData");
                    if (!directoryInfo.Exists)
                    {
                        return;
                    }

                    foreach (var fileInfo in directoryInfo.GetFileSystemInfos())
                    {
                        string aa = $"{DateTime.Now.Year:D4}{DateTime.Now.Month:D2}{DateTime.Now.Day:D2}.log";
                        if (fileInfo.FullName.Substring(fileInfo.FullName.Length - aa.Length).Equals(aa))
                        {
                            strPath = fileInfo.FullName;
                            break;
                        }
                    }
                }
                else
                {
                    // With a base name, the date stamp follows the name directly, with no
                    // separator.
                    strPath = Application.StartupPath + "\\LogData\\" + strFileName + $"{DateTime.Now.Year:D4}{DateTime.Now.Month:D2}{DateTime.Now.Day:D2}.log";
                }

                var fi = new Process();
                fi.StartInfo.FileName = "explorer";
                // For an existing file, explorer's /select argument opens the folder and
                // highlights the file; otherwise only the folder is opened.
                if (File.Exists(strPath))
                {
                    fi.StartInfo.Arguments = "/select," + strPath;
                }
                else
                {
                    fi.StartInfo.Arguments =  Path.GetDirectoryName(strPath) ?? "";
                }
                fi.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }

    static class Program
    {
        const int SW_SHOWNOMAL = 1;//将窗口显示到以前的状态
        const int SW_SHOWMAXIMIZED = 3;//将窗口最大化

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainFrameStart(args);
        }

        /// <summary>
        /// 启动WB
        /// </summary>
        private static void MainFrameStart(string[] args)
        {
            try
            {
                string strPathName = "DravoTor";
                // Logging is set up first, because every later step writes to the log.
                LogFile.GetInstance().InitLog(strPathName, true);
                LogFile.LogHit("启动客户端");
                int i = 0;
                foreach (var str in args)
                {
                    LogFile.LogHit($"{++i} {str}");
                }

                // If this check fails, the method returns without showing any window.
                if (!TestSimuIni.DebugVersion())
                {
                    return;
                }

                Thread.Sleep(100);

                // Counts failed attempts to raise the other instance. On failures 1 to 3 it waits
                // 500 ms and retries. The fourth failure kills that process, and the next pass
                // finds no instance and starts the form. If Kill throws InvalidOperationException,
                // the error is logged and the loop tries again.
                int i_CloseCount = 1;
                do
                {
                    Process instance = RuningInstance();
                    if (instance == null)
                    {
                        // Application.Run blocks until the main form closes; the break then ends
                        // the loop.
                        Application.Run(new MainFrom(args));
                        break;
                    }

                    LogFile.LogHit("客户端已启动，将现有客户端置顶");
                    if (HandleRunningInstance(instance))
                    {
                        break;
                    }
                    LogFile.LogErr(Resource.HaveOtherProg);

                    if (i_CloseCount < 4)
                    {
                        i_CloseCount++;
                        Thread.Sleep(500);
                    }
                    else
                    {
                        LogFile.LogHit(Resource.HaveOtherProgHasClosed);
                        try
                        {
                            instance.Kill();
                        }
                        catch (InvalidOperationException ex)
                        {
                            LogFile.LogDebug(ex.ToString());
                        }
                    }
                }
                while (true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("启动客户端时" + ex.ToString());
            }
        }

        private static bool HandleRunningInstance(Process instance)
        {
            // The window is restored to its previous state before it is brought to the foreground.
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNOMAL);
            int iCount = 0;
            // Makes up to six calls with five 500 ms sleeps between them, about 2.5 seconds per
            // attempt, before returning false.
            while (!SetForegroundWindow(instance.MainWindowHandle))
            {
                iCount++;
                if (iCount >= 6)
                {
                    LogFile.LogErr("通过Windows消息置顶现有客户端失败");
                    return false;
                }

                Thread.Sleep(500);
            }

            LogFile.LogHit("通过Windows消息置顶现有客户端成功");
            return true;
        }

        public static System.Diagnostics.Process RuningInstance()
        {
            var current = System.Diagnostics.Process.GetCurrentProcess();
            // Matches processes by name. The first one whose Id differs from the current process
            // is returned, and any further instances are ignored.
            var others = System.Diagnostics.Process.GetProcessesByName("DravoTor");
            foreach (var process in others)
            {
                if (process.Id != current.Id)
                    return process;
            }
            return null;
        }
    }
}

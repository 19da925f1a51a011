/*
 * Writes log messages to Android logcat at five levels, splitting each message into chunks so long
 * text is not cut off by logcat's per-line limit. Every level method takes the same lock, splits
 * the message through one shared helper and writes the chunks in order under the same tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Util;
using BRIVAREN.Interfaces;

namespace NorsaRa.Platform
{
    public class BRIVARENStandardLogger : IPASMOStandardLogger
    {
        /// <summary>
        /// logcatの1行当たりの最大文数
        /// </summary>
        private readonly int LogcatMaxLength = 1000;
        /// <summary>
        /// Shared by all five level methods, so the chunks of one message are written together
        /// rather than mixed with chunks another thread sends through this instance.
        /// </summary>
        object lockObj = new object();

        public void Debug(string tag, string msg)
        {
            lock (lockObj)
            {
                foreach(var str in SplitLogString(msg))
                {
                    Log.Debug(tag, str);
                }
            }
        }
        public void Error(string tag, string msg)
        {
            lock(lockObj)
            {
                foreach (var str in SplitLogString(msg))
                {
                    Log.Error(tag, str);
                }
            }
        }

        public void Info(string tag, string msg)
        {
            lock (lockObj)
            {
                foreach (var str in SplitLogString(msg))
                {
                    Log.Info(tag, str);
                }
            }
        }

        public void Verbose(string tag, string msg)
        {
            lock (lockObj)
            {
                foreach (var str in SplitLogString(msg))
                {
                    Log.Verbose(tag, str);
                }
            }
        }

        public void Warn(string tag, string msg)
        {
            lock (lockObj)
            {
                foreach (var str in SplitLogString(msg))
                {
                    Log.Warn(tag, str);
                }
            }
        }

        /// <summary>
        /// ログ文字列分割
        /// </summary>
        /// <description>
        /// 大量のログメッセージを出力すると途中から表示されない現象が発生するため、
        /// 1行あたりの文字列の長さを制限して、必要に応じて複数行に分割して出力する。
        /// </description>
        private IList<string> SplitLogString(string source)
        {
            var logList = new List<string>();
            var oneLine = source;
            while (true)
            {
                // Lengths below 1000 end the loop. A 2500-character message with no line breaks
                // gives chunks of 1000, 1000 and 500; one of exactly 2000 gives 1000, 1000 and a
                // final empty chunk. A null message throws here.
                if (oneLine.Length < LogcatMaxLength)
                {
                    logList.Add(oneLine);
                    break;
                }

                // Cuts at the last line break found in the first 1000 characters, so the chunk
                // runs through the character at that index; with no break, index 999 gives a hard
                // 1000-character chunk.
                var index = oneLine.Substring(0, LogcatMaxLength).LastIndexOf(Environment.NewLine, StringComparison.CurrentCultureIgnoreCase);
                if (index == -1)
                {
                    index = LogcatMaxLength - 1;
                }

                var nLine = oneLine.Substring(0, index + 1);
                logList.Add(nLine);
                oneLine = oneLine.Substring(index + 1, oneLine.Length - index - 1);
            }

            return logList;
        }
    }
}

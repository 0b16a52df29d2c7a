/*
 * Runs downloads off the main thread and hands their progress back to it. AddEvent queues a job
 * with its callback and starts a background worker if none is running. Run drains the queue, and
 * OnDownloadFile streams the URL to a file, queuing each report. Update, which Unity calls each
 * frame, empties the report queue and calls each callback on the main thread. Each queue has its
 * own lock, and thread is set and cleared only under the events lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;

namespace LuaFramework
{
    public class ThreadEvent
    {
        public string Key;
        public List<object> evParams = new List<object>();
    }

    public class NotiData
    {
        public string evName;
        public object evParam;
        public object evParam2;

        public NotiData(string name, object param, object param2)
        {
            evName = name;
            evParam = param;
            evParam2 = param2;
        }
    }

    /// <summary>
    /// Runs queued events on a worker thread. "UpdateDownload" fetches evParams[0] into the file
    /// evParams[1], reporting "UpdateProgress" (speed text, fraction of the file) as it goes and
    /// "UpdateDownload" (the file) when done. Reports reach the callback on the main thread.
    /// </summary>
    public class ThreadManager : Manager
    {
        static readonly HttpClient client = new HttpClient();
        Queue<KeyValuePair<ThreadEvent, Action<NotiData>>> events = new Queue<KeyValuePair<ThreadEvent, Action<NotiData>>>();
        Queue<KeyValuePair<NotiData, Action<NotiData>>> reports = new Queue<KeyValuePair<NotiData, Action<NotiData>>>();
        Thread thread;

        public void AddEvent(ThreadEvent ev, Action<NotiData> func)
        {
            lock (events)
            {
                events.Enqueue(new KeyValuePair<ThreadEvent, Action<NotiData>>(ev, func));
                // Run clears thread under this same lock when it finds the queue empty. A job
                // queued here is therefore either taken by the running worker or starts a new one,
                // and none is left waiting.
                if (thread == null)
                {
                    thread = new Thread(Run);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
        }

        void Run()
        {
            while (true)
            {
                KeyValuePair<ThreadEvent, Action<NotiData>> item;
                lock (events)
                {
                    if (events.Count == 0)
                    {
                        thread = null;
                        return;
                    }
                    item = events.Dequeue();
                }
                // Events with any other key are dequeued and dropped without any report.
                if (item.Key.Key == "UpdateDownload")
                {
                    OnDownloadFile(item.Key.evParams, item.Value);
                }
            }
        }

        void OnDownloadFile(List<object> evParams, Action<NotiData> func)
        {
            string url = evParams[0].ToString();
            string file = evParams[1].ToString();
            try
            {
                using (HttpResponseMessage response = client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).Result)
                {
                    response.EnsureSuccessStatusCode();
                    // With no Content-Length header, total stays 0 and every progress fraction is
                    // reported as 0.
                    long total = response.Content.Headers.ContentLength ?? 0;
                    Stopwatch watch = Stopwatch.StartNew();
                    using (Stream input = response.Content.ReadAsStreamAsync().Result)
                    using (FileStream output = File.Create(file))
                    {
                        byte[] buffer = new byte[8192];
                        long done = 0;
                        int n;
                        while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, n);
                            done += n;
                            // This is the average speed since the headers arrived, and the 0.001 s
                            // floor avoids dividing by zero on the first chunk. For example, 512
                            // KB read in 2 s gives 256.00kb/s.
                            double kb = done / 1024d / Math.Max(watch.Elapsed.TotalSeconds, 0.001);
                            Report(new NotiData("UpdateProgress", kb.ToString("0.00") + "kb/s", total > 0 ? (float)done / total : 0f), func);
                        }
                    }
                }
                // This is sent only after both streams are closed, so the file is complete when
                // the callback sees it. On any failure only the log line is written and no
                // completion report is sent.
                Report(new NotiData("UpdateDownload", file, null), func);
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogError("下载失败 " + url + " " + ex.Message);
            }
        }

        void Report(NotiData data, Action<NotiData> func)
        {
            lock (reports)
            {
                reports.Enqueue(new KeyValuePair<NotiData, Action<NotiData>>(data, func));
            }
        }

        void Update()
        {
            while (true)
            {
                KeyValuePair<NotiData, Action<NotiData>> report;
                lock (reports)
                {
                    if (reports.Count == 0) return;
                    report = reports.Dequeue();
                }
                // The callback runs outside the lock, so the worker is not held up while it
                // executes.
                report.Value(report.Key);
            }
        }
    }
}

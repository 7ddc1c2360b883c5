/*
 * Runs report generation in the background from two in-memory queues, each drained by its own
 * background thread. The threads are created in the static constructor, so they start on the first
 * use of any member. Items on the main queue go to Create.BySampleID or Create.ByTrustID depending
 * on whether they carry a report ID. Items on the after-trial queue always go to BySampleID. Each
 * queue is processed one item at a time, but the two queues run concurrently.
 */
using System.Collections.Concurrent;
using System.Threading;
using BRARITOR.Model;
using BRARITOR.Model.Enums;

namespace BRARITOR.Report
{
    public static class Task
    {
        private static ConcurrentQueue<BRARITOR.Model.Sample> queue;
        private static ConcurrentQueue<BRARITOR.Model.Sample> queue4AfterTrial;

        static Task()
        {
            queue = new ConcurrentQueue<BRARITOR.Model.Sample>();
            queue4AfterTrial = new ConcurrentQueue<BRARITOR.Model.Sample>();

            // Background threads do not keep the process alive, so queued items that have not been
            // processed are lost when the application exits.
            Thread thread = new Thread(doWork);
            thread.IsBackground = true;
            thread.Start();

            Thread thread4AfterTrial = new Thread(doWork4AfterTrial);
            thread4AfterTrial.IsBackground = true;
            thread4AfterTrial.Start();
        }

        public static void Add4AfterTrial(string zrCode, string sampleID, string ageDay, string reportId, string fc, string trustID)
        {
            queue4AfterTrial.Enqueue(new BRARITOR.Model.Sample(zrCode, sampleID, ageDay, reportId, fc, trustID));
        }

        /// <summary>
        /// The report ID is always null here, so doWork always routes these items to
        /// Create.BySampleID.
        /// </summary>
        public static void Add(string zrCode, string sampleID, string ageDay, string fc, string trustID)
        {
            queue.Enqueue(new BRARITOR.Model.Sample(zrCode, sampleID, ageDay, null, fc, trustID));
        }

        /// <summary>
        /// A non-empty reportID sends the item to Create.ByTrustID, while a null or empty one falls
        /// back to BySampleID.
        /// </summary>
        public static void AddByTrustID(string zrCode, string sampleID, string ageDay, string reportID, string fc, string trustID)
        {
            queue.Enqueue(new BRARITOR.Model.Sample(zrCode, sampleID, ageDay, reportID, fc, trustID));
        }

        /// <summary>
        /// This reflects only the main queue. An item already dequeued but still being generated
        /// does not count, so this can be true while a report is still in progress.
        /// </summary>
        public static bool IsEmpty { get { return queue.IsEmpty; } }

        private static void doWork()
        {
            while (true)
            {
                // When the queue is empty, the thread polls every 500 ms. Otherwise it drains
                // every available item before checking again.
                if (queue.IsEmpty)
                    Thread.Sleep(500);
                else
                {
                    BRARITOR.Model.Sample sp;
                    while (queue.TryDequeue(out sp))
                    {
                        ZrLog4Net.File.WriteLine(string.Format("报告生成任务队列出栈：{0}", sp.ToString()));
                        if (string.IsNullOrEmpty(sp.ReportID))
                        {
                            Create.BySampleID(sp.ZRCode, sp.SampleID, sp.AgeDay, sp.FC, "报告", null, CreateReportFromEnum.SampleBoardCreate);
                        }
                        else
                        {
                            Create.ByTrustID(sp.ZRCode, sp.AgeDay, sp.ReportID, sp.SampleID, sp.FC, sp.TrustID, "报告");
                        }
                        ZrLog4Net.File.WriteLine(string.Format("报告生成任务队列结束：{0}", sp.ToString()));
                    }
                }
            }
        }
        private static void doWork4AfterTrial()
        {
            while (true)
            {
                if (queue4AfterTrial.IsEmpty)
                    Thread.Sleep(500);
                else
                {
                    BRARITOR.Model.Sample sp;
                    while (queue4AfterTrial.TryDequeue(out sp))
                    {
                        ZrLog4Net.File.WriteLine(string.Format("报告生成任务队列出栈-试验通过：{0}", sp.ToString()));
                        // The report ID from the queue is passed through, and the source is marked
                        // as SampleBoardAfterTrial for the log entry.
                        Create.BySampleID(sp.ZRCode, sp.SampleID, sp.AgeDay, sp.FC, "报告", sp.ReportID, CreateReportFromEnum.SampleBoardAfterTrial);
                        ZrLog4Net.File.WriteLine(string.Format("报告生成任务队列结束-试验通过：{0}", sp.ToString()));
                    }
                }
            }
        }
    }
}

using System.Collections.Generic;
using System.ComponentModel;

namespace VALLAREX.BasicApplicationLayer.Threading
{
    /// <summary>
    /// Keeps the list of the application's background workers that are still running.
    /// </summary>
    public class BackgroundworkerObserver
    {
        private static readonly List<BackgroundWorker> workers = new List<BackgroundWorker>();

        /// <summary>Watches the worker until it has completed.</summary>
        public void AddBackgroundWorker(BackgroundWorker worker)
        {
            lock (workers)
            {
                if (!workers.Contains(worker))
                    workers.Add(worker);
            }
            worker.RunWorkerCompleted += (sender, e) =>
            {
                lock (workers)
                {
                    workers.Remove(worker);
                }
            };
        }
    }
}

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Lip.Player.Util;

namespace Lip.Player.Synchronization
{
    /// <summary>
    /// Runs queued tasks one at a time on the thread pool: every High task before any Medium one,
    /// every Medium before any Low, in queue order within a priority. A task queued twice runs
    /// twice. Nothing runs before Start; a failing task is logged and the next one runs.
    /// </summary>
    public abstract class PriorityQueueScheduler<T> where T : class
    {
        private readonly object gate = new object();
        private readonly Queue<T>[] queues = { new Queue<T>(), new Queue<T>(), new Queue<T>() };
        private readonly SemaphoreSlim signal = new SemaphoreSlim(0);
        private bool started;

        protected abstract Task run(T task);

        public void Start()
        {
            lock (gate)
            {
                if (started) return;
                started = true;
            }
            Task.Run(loop);
        }

        public void Enqueue(T task, QueuePriority priority)
        {
            lock (gate)
            {
                queues[(int)priority].Enqueue(task);
            }
            signal.Release();
        }

        /// <summary>
        /// Drops every waiting task; one already running goes on to its end.
        /// </summary>
        public void ClearQueues()
        {
            lock (gate)
            {
                foreach (var queue in queues)
                {
                    queue.Clear();
                }
            }
        }

        private T dequeue()
        {
            lock (gate)
            {
                foreach (var queue in queues)
                {
                    if (queue.Count > 0)
                    {
                        return queue.Dequeue();
                    }
                }
                return null;
            }
        }

        private async Task loop()
        {
            while (true)
            {
                await signal.WaitAsync();
                // Null after ClearQueues took the task this signal was for.
                var task = dequeue();
                if (task == null) continue;
                try
                {
                    await run(task);
                }
                catch (Exception e)
                {
                    e.error();
                }
            }
        }
    }
}

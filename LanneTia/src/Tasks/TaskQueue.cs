/*
 * Runs posted asynchronous jobs strictly one after another, in the order they were posted. Post
 * wraps the job and its callbacks into a Func<Task> and adds it to a shared list under a lock. It
 * starts the chain through DoNext only when the list was empty. A job stays at the head of the
 * list while it runs. When it finishes, a continuation removes it and starts the next one.
 * SetCancel makes jobs that begin afterwards skip their work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LanneTia.Tasks
{
    public class TaskQueue
    {
        /// <summary>
        /// The head entry is the job that is currently running. It is removed only after it
        /// completes, which is how Post knows a chain is already active.
        /// </summary>
        private List<Func<Task>> Queue { get; } = new List<Func<Task>>();
        public CancellationTokenSource TokenSource { get; private set; } = new CancellationTokenSource();

        public void Post<TResult>(
            Func<Task<TResult>> func,
            Action<TResult> success = null,
            Action<Exception> failure = null,
            Action<bool> completed = null)
            where TResult : new()
        {
            var task = CreateTask(func, success, failure, completed);
            bool start;
            lock (Queue)
            {
                // Checking and adding under one lock ensures exactly one caller starts DoNext for
                // an empty queue.
                start = !Any();
                Push(task);
            }
            if (start)
            {
                DoNext();
            }
        }

        public void Post<T1, TResult>(
            Func<T1, Task<TResult>> func,
            T1 arg1,
            Action<TResult> success = null,
            Action<Exception> failure = null,
            Action<bool> completed = null)
            where TResult : new()
        {
            // Arguments are captured in a closure, so they are fixed at posting time, not at run
            // time.
            Post(() => func(arg1), success, failure, completed);
        }

        public void Post<T1, T2, TResult>(
            Func<T1, T2, Task<TResult>> func,
            T1 arg1, T2 arg2,
            Action<TResult> success = null,
            Action<Exception> failure = null,
            Action<bool> completed = null)
            where TResult : new()
        {
            Post(() => func(arg1, arg2), success, failure, completed);
        }

        public void SetCancel(bool cancel)
        {
            if (cancel)
            {
                TokenSource.Cancel();
            }
            else
            {
                // Creating a fresh source is the only way to resume, because a cancelled
                // CancellationTokenSource cannot be reset.
                TokenSource = new CancellationTokenSource();
            }
        }

        /// <summary>
        /// The token itself is never passed to the jobs, so a job that is already running is not
        /// interrupted.
        /// </summary>
        public bool IsCanceled => TokenSource.IsCancellationRequested;

        private bool Any()
        {
            return Queue.Any();
        }

        private void Push(Func<Task> taskFunc)
        {
            Queue.Add(taskFunc);
        }

        private Func<Task> Peek()
        {
            return Queue.FirstOrDefault();
        }

        private void Pop(Func<Task> taskFunc)
        {
            // Removes by delegate equality; each CreateTask call builds a new closure, so this
            // removes the head entry that was peeked.
            Queue.Remove(taskFunc);
        }

        private Func<Task> CreateTask<TResult>(
            Func<Task<TResult>> func,
            Action<TResult> success,
            Action<Exception> failure,
            Action<bool> completed)
            where TResult : new()
        {
            return async () =>
            {
                // The flag is read when the job starts, not when it was posted, so cancelling also
                // skips jobs that were already queued.
                var isCanceled = IsCanceled;
                try
                {
                    if (isCanceled)
                    {
                        return;
                    }

                    var response = await func();
                    success?.Invoke(response);
                }
                catch (Exception ex)
                {
                    // Exceptions thrown by func or by the success callback both reach failure, and
                    // they are not rethrown, so the chain keeps going.
                    failure?.Invoke(ex);
                }
                finally
                {
                    // completed runs in every case, including skipped jobs, with true meaning the
                    // job was skipped.
                    completed?.Invoke(isCanceled);
                }
            };
        }

        private void DoNext()
        {
            Func<Task> taskFunc;
            lock (Queue)
            {
                taskFunc = Peek();
            }
            // The continuation runs on a thread-pool thread, so every access to the List is made
            // under its lock.
            taskFunc?.Invoke().ContinueWith(t =>
            {
                bool more;
                lock (Queue)
                {
                    // The head is removed only now, after the job finished, so a Post made in the
                    // meantime sees a non-empty queue and does not start a second chain.
                    Pop(taskFunc);
                    more = Any();
                }
                if (more)
                {
                    DoNext();
                }
            });
        }
    }
}

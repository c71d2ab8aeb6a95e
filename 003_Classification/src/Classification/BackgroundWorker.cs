/*
 * Runs one IBackgroundJob at a time on a dedicated thread that the constructor starts. SetJob
 * waits until the previous job has been cleared, then stores the callback and the job. The loop
 * polls every 50 ms, runs Process, collects the job's errors, then disposes and clears the job
 * under jobLock. Finally it invokes the callback through UIThreadDispatcher, so that field must be
 * assigned before any job with a callback finishes. Stop ends the loop after the current pass.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Threading;
using System.Windows.Threading;

namespace Classification
{
    class BackgroundWorker
    {
        public delegate void OnProcessCompletedDelegate();

        /// <summary>
        /// Guards currentJob; a null currentJob is what Idle reports as idle, and the worker loop
        /// only runs a job when it is non-null.
        /// </summary>
        object jobLock = new object();
        public Dispatcher UIThreadDispatcher;
        Thread thread;
        IBackgroundJob currentJob;
        OnProcessCompletedDelegate onProcessCompleted;
        bool shouldStop;
        List<string> errors;

        public BackgroundWorker()
        {
            thread = new Thread(ThreadMain);
            thread.Start();
        }

        public bool Idle()
        {
            bool res;
            lock (jobLock)
            {
                res = (currentJob == null);
            }
            return res;
        }

        public void SetJob(IBackgroundJob job, OnProcessCompletedDelegate completedCallback)
        {
            ClearErrors();
            while (!Idle()) // Waiting for other job to terminate
            {
                Thread.Sleep(10);
            }
            // The callback is stored before the job is published, so the worker, which starts only
            // once currentJob is non-null, always finds the matching callback.
            onProcessCompleted = completedCallback;
            lock (jobLock)
            {
                currentJob = job;
            }
        }

        public void Stop()
        {
            shouldStop = true;
        }

        public List<string> GetErrors()
        {
            return errors;
        }

        public void ClearErrors()
        {
            if (errors!= null)
            {
                errors.Clear();
            }
        }

        void ThreadMain()
        {
            while (true)
            {
                if (!Idle())
                {
                    try
                    {
                        // Errors from the previous job are dropped here, so GetErrors returns null
                        // while a job is running.
                        errors = null;
                        currentJob.Process();
                    }
                    catch (Exception e)
                    {
                        // Exceptions thrown by Process are shown in a message box on the worker
                        // thread and are not added to errors; the job is still disposed and its
                        // callback still runs.
                        MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    OnProcessCompletedDelegate completed;
                    lock (jobLock)
                    {
                        errors = currentJob.GetErrors();
                        currentJob.Dispose();
                        completed = onProcessCompleted;
                        // The callback is cleared before currentJob becomes null, so a SetJob
                        // waiting in Idle only writes its own callback into an empty slot.
                        onProcessCompleted = null;
                        currentJob = null;
                    }
                    if (completed != null)
                    {  // Get result on UI thread
                        // Invoke is synchronous, so the worker waits until the callback has
                        // finished on the UI thread before it polls for the next job.
                        UIThreadDispatcher.Invoke(DispatcherPriority.Normal, completed); 
                    }
                }
                // Checked after each pass, so Stop takes effect within about 50 ms when idle, or
                // only after a running job completes.
                if (shouldStop)
                {
                    break;
                }
                Thread.Sleep(50);
            }
        }
    }
}

/*
 * Background job that initialises the shared ClassificationTools and reads the class names through
 * Classifier.GetClasses. A failure is recorded as an empty list plus one error message. Classes
 * and JobCompleted are read and written under a lock, so another thread can poll JobCompleted and
 * then read Classes. Dispose calls Deinit on the shared tools.
 */
using System;
using System.Collections.Generic;

namespace Classification
{
    class ClassesGetter : IBackgroundJob
    {
        /// <summary>
        /// Static, so one lock is shared by every instance and by both properties.
        /// </summary>
        private static object classesLock = new object();
        private List<string> classes;
        private bool completed = false;
        private List<string> errors;

        public List<string> Classes
        {
            get
            {
                List<string> res;
                lock (classesLock)
                {
                    res = classes;
                }
                return res;
            }

            set
            {
                lock (classesLock)
                {
                    classes = value;
                }
            }
        }

        public bool JobCompleted
        {
            get
            {
                bool res;
                lock (classesLock)
                {
                    res = completed;
                }
                return res;
            }

            set
            {
                lock (classesLock)
                {
                    completed = value;
                }
            }
        }

        public void Process()
        {
            try
            {
                Processor.ClassificationTools.Init();
                Classes = Classifier.GetClasses();
            }
            catch (Exception e)
            {
                // On failure Classes is set to an empty list rather than left unset, so a reader
                // that sees completion gets a list.
                Classes = new List<string>();
                errors = new List<string>();
                errors.Add(e.Message);
            }
            // Written last, after Classes, so a poller that sees true finds the result already
            // stored.
            JobCompleted = true;
        }

        public List<string> GetErrors()
        {
            return errors;
        }


        public void Dispose()
        {
            Processor.ClassificationTools.Deinit();
        }
    }
}

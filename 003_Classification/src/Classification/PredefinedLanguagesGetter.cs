/*
 * Background job that initialises the shared ClassificationTools and collects the engine's
 * non-extension language names. On failure it falls back to an empty list plus one error message.
 * Both properties share one static lock, so another thread can poll JobCompleted and then read
 * PredefinedLanguages. Dispose does nothing and leaves the engine loaded.
 */
using System;
using System.Collections.Generic;

namespace Classification
{
    class PredefinedLanguagesGetter : IBackgroundJob
    {
        /// <summary>
        /// Static, so every instance serialises on the same lock for both properties.
        /// </summary>
        private static object predefinedLanguagesLock = new object();
        private List<string> predefinedLanguages;
        private bool completed = false;
        private List<string> errors;

        public List<string> PredefinedLanguages
        {
            get
            {
                List<string> res;
                lock (predefinedLanguagesLock)
                {
                    res = predefinedLanguages;
                }
                return res;
            }

            set
            {
                lock (predefinedLanguagesLock)
                {
                    predefinedLanguages = value;
                }
            }
        }

        public bool JobCompleted
        {
            get
            {
                bool res;
                lock (predefinedLanguagesLock)
                {
                    res = completed;
                }
                return res;
            }

            set
            {
                lock (predefinedLanguagesLock)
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
                PredefinedLanguages = Processor.ClassificationTools.GetPredefinedLanguages();                
            }
            catch (Exception e)
            {
                // Set before JobCompleted, so a poller never sees completion without a list
                // stored.
                PredefinedLanguages = new List<string>();
                errors = new List<string>();
                errors.Add(e.Message);
            }
            // Written last, so the language list is already in place whenever this reads true.
            JobCompleted = true;
        }

        public List<string> GetErrors()
        {
            return errors;
        }


        public void Dispose()
        {
        }
    }
}

/*
 * Background job that disposes the shared ClassificationTools, which also unloads the engine, and
 * keeps any exception message as its single error; its own Dispose does nothing.
 */
using System;
using System.Collections.Generic;

namespace Classification
{
    class EngineDeinitializer : IBackgroundJob
    {
        List<string> errors;

        public void Process()
        {
            try
            {
                Processor.ClassificationTools.Dispose();
            }
            catch (Exception e)
            {
                errors = new List<string>();
                errors.Add(e.Message);
            }
        }

        public List<string> GetErrors()
        {
            return errors;
        }       

        public void Dispose()
        {
            // do nothing
        }
    }
}

/*
 * Engine callback for batch processing that returns a process-wide cancel flag on every progress
 * and error notification, so SetCancel(true) asks any running batch to stop.
 */
using System;
using FREngine;

namespace Classification
{
    class ClassificationCallback : IAsyncProcessingCallback
    {
        private static bool isProcessingCancelled = false;
        private static object cancelLock = new object();

        public void OnError(string FileName,
                            Int32 PageIndex,
                            string ErrorMessage,
                            ref bool Cancel)
        {
            // The error details are not recorded; only the current cancel state is passed back.
            Cancel = isProcessingCancelled;
        }

        public void OnProgress(ref bool Cancel)
        {
            Cancel = isProcessingCancelled;
        }

        public static void SetCancel(bool flag)
        {
            lock (cancelLock)
            {
                isProcessingCancelled = flag;
            }
        }
    }
}

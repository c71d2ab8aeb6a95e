/*
 * Background job that adds one image file to the trainer under a given class name. It then sets
 * the supplied event whether or not the addition succeeded, so a caller waiting on that event is
 * always released.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Classification
{
    class ImagesAdder : IBackgroundJob
    {
        private string filePath;
        private string className;
        private List<string> errors;

        private ManualResetEvent manualResetEvent;

        public ImagesAdder(string className, string filePath, ManualResetEvent manualResetEvent)
        {
            this.className = className;
            this.filePath = filePath;
            this.manualResetEvent = manualResetEvent;
        }

        public void Process()
        {
            try
            {
                Processor.ClassificationTools.InitializeTrainer();
                // Only the first page of the opened file is added. The file path serves as the
                // image id, which is passed by reference.
                var imageDocument = Processor.ClassificationTools.OpenAndPreprocessImageFile(filePath).Pages[0].ImageDocument;
                string imageId = filePath;
                Processor.ClassificationTools.Trainer.AddImageDocument(className, imageDocument, ref imageId);
            }
            catch (Exception e)
            {
                errors = new List<string>();
                errors.Add(e.Message);
            }
            manualResetEvent.Set();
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

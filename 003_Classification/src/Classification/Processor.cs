/*
 * Abstract base for jobs that classify a set of files. Constructing one initialises the shared
 * static ClassificationTools. Process runs the subclass's DoWork while tracking ReadyToStart,
 * Started and Stopped. Results arrive through OnImageProcessed into a queue that another thread
 * drains with GetNextProcessedImage, both under the static QueueOperationsLock. Stopping is
 * cooperative: StopProcessing only raises ShouldStop, which DoWork has to check. Dispose calls
 * Deinit on the shared tools but does not unload the engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Classification
{
    abstract class Processor : IImageProcessor, IBackgroundJob
    {
        private enum ProcessingStatus
        {
            ReadyToStart,
            Started,
            Stopped
        };

        /// <summary>
        /// Shared by all processors and by the other background jobs, which reach it through
        /// Processor.ClassificationTools.
        /// </summary>
        public static ClassificationTools ClassificationTools = new ClassificationTools();

        private Queue<ProcessedImage> _processedImages = new Queue<ProcessedImage>();
     
        private ProcessingStatus processingStatus = ProcessingStatus.ReadyToStart;
        private bool _hasBmpFiles = false;

        // Guards the queue of processed images.
        public static object QueueOperationsLock = new object();

        // Stop flag.
        public bool ShouldStop = false;

        private string[] supportedFileTypes = { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".pdf" };

        
        public Processor()    
        {
            ClassificationTools.Init();
            ShouldStop = false;
        }

        public void Process()
        {
            // A second call while Started does nothing; after Stopped the job can run again.
            if (processingStatus != ProcessingStatus.Started)
            {
                processingStatus = ProcessingStatus.Started;
                ShouldStop = false;
                DoWork();
                processingStatus = ProcessingStatus.Stopped;
                // Cleared after DoWork so that a stop requested during this run does not carry
                // over into the next one.
                ShouldStop = false;
            }
        }

        public ProcessedImage GetNextProcessedImage()
        {       
            lock (QueueOperationsLock)
            {
                if (_processedImages.Count > 0)
                {
                    return _processedImages.Dequeue();
                }
            }

            return null;
        }

        public void StopProcessing()
        {
            // A stop requested before Process begins is ignored, and Process also clears
            // ShouldStop when it starts.
            if (processingStatus == ProcessingStatus.Started)
            {
                ShouldStop = true;
            }
        }

        public virtual void CancelProcessing()
        {
            StopProcessing();
        }

        public abstract void DoWork();

        public bool IsStopped()
        {
            return processingStatus == ProcessingStatus.Stopped;
        }

        public bool HasBmpFiles
        {
            get { return _hasBmpFiles; }
        }

        #region IImageProcessor
        public void OnImageProcessed(ProcessedImage image)
        {
            lock (QueueOperationsLock)
            {
                _processedImages.Enqueue(image);
            }
        }

        #endregion

        /// <summary>
        /// Lists only the top level of sourceDir, sorted with the default string comparison.
        /// Extensions are compared in lower case, so A.TIF is kept. Any .bmp sets HasBmpFiles,
        /// which nothing here resets.
        /// </summary>
        protected List<string> getCandidateFileList(string sourceDir)
        {
            string[] fileArray = Directory.GetFiles(sourceDir);
            Array.Sort(fileArray);

            List<string> fileList = new List<string>();
            foreach (string file in fileArray)
            {
                string ext = Path.GetExtension(file).ToLower();
                if (supportedFileTypes.Contains(ext))
                {
                    fileList.Add(file);
                    if (ext == ".bmp")
                    {
                        _hasBmpFiles = true;
                    }
                }
            }

            return fileList;
        }

        #region Background job imlpementation

        public abstract List<string> GetErrors();
        
        #endregion
        #region IDisposable implementation
        public void Dispose()
        {
            ClassificationTools.Deinit();
        }
        #endregion
    }
}

/*
 * Wraps the recognition engine for training, classification and database handling. Init loads the
 * engine once and forgets any cached etalon and trainer. Deinit drops both and forces garbage
 * collection, and Dispose also unloads the engine. ClassifyFiles and GetClasses open the etalon
 * lazily from DatabaseFilePath. InitializeTrainer opens a trainer on OutputDir and resets the
 * etalon so that it is reopened later. CopyDatabase and RevertDatabase save and restore a snapshot
 * of OutputDir in CopyOfOutputDir.
 */
using System;
using FREngine;
using Sample;
using System.Collections.Generic;
using System.IO;

namespace Classification
{
    class ClassificationTools : IDisposable
    {   
        /// <summary>
        /// Passed as the skew correction mode both when a single image is opened and when a batch
        /// is processed.
        /// </summary>
        private const int skewCorrectionModes = 48;

        /// <summary>
        /// Used as the trainer's classification language and as the recognizer's predefined text
        /// language.
        /// </summary>
        public string Language;
        /// <summary>
        /// The etalon is opened from this file; it must exist before ClassifyFiles or GetClasses,
        /// or initializeEtalon throws.
        /// </summary>
        public string DatabaseFilePath;
        public string OutputDir;
        /// <summary>
        /// Snapshot location written by CopyDatabase and read back by RevertDatabase.
        /// </summary>
        public string CopyOfOutputDir;
        public bool IsCorrectOrientation; 
        public ClassificationTrainer Trainer;
        
        private EngineLoader engineLoader;
        private ClassificationEtalon etalon;


        public void Dispose()
        {
            Deinit();
            unloadEngine();
        }


        private void loadEngine()
        {
            if (engineLoader == null)
            {
                engineLoader = new EngineLoader();
            }
        }

        private void unloadEngine()
        {
            if (engineLoader != null)
            {                
                engineLoader.Dispose();
                engineLoader = null;
            }
        }

        public void Init()
        {
            loadEngine();
            etalon = null;
            Trainer = null;
        }

        public void Deinit()
        {
            Trainer = null;
            etalon = null;
            // Collecting twice, with a finalizer wait after each pass, also collects objects
            // released by the first round's finalizers, so the dropped trainer and etalon are
            // freed now rather than at some later collection.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public void InitializeTrainer()
        {
            // Resetting the etalon makes the next ClassifyFiles or GetClasses reopen it from
            // DatabaseFilePath.
            etalon = null;
            // A trainer that is already open is reused; Language is read only when the trainer is
            // first created.
            if (Trainer == null)
            {
                ClassificationParams classificationParams = engineLoader.Engine.CreateClassificationParams();
                classificationParams.Language = Language;
                Trainer = engineLoader.Engine.OpenClassificationTrainer(OutputDir, classificationParams);
            }
        }

        public void CopyDatabase()
        {
            // Nothing happens when OutputDir does not exist, and any older snapshot stays in
            // place.
            if (Directory.Exists(OutputDir))
            {
                if (Directory.Exists(CopyOfOutputDir))
                {
                    // The old snapshot is deleted first because copyDir copies without overwriting
                    // and would throw on file names that already exist.
                    Directory.Delete(CopyOfOutputDir, true);
                }
                copyDir(OutputDir, CopyOfOutputDir);
            }
        }

        public void RevertDatabase()
        {          
            if (Directory.Exists(CopyOfOutputDir))
            {
                // OutputDir is emptied first for the same reason, since copyDir does not
                // overwrite. When no snapshot exists, OutputDir is left untouched.
                clearDir(OutputDir);
                copyDir(CopyOfOutputDir, OutputDir);
            }
        }

        public FRDocument OpenAndPreprocessImageFile(string filePath)
        {
            PrepareImageMode pim = engineLoader.Engine.CreatePrepareImageMode();
            pim.CorrectSkew = true;
            pim.CorrectSkewMode = skewCorrectionModes;
            FRDocument frDocument = engineLoader.Engine.CreateFRDocumentFromImage(filePath, pim);
            if (IsCorrectOrientation)
            {
                PagePreprocessingParams pagePreprocessingParams = engineLoader.Engine.CreatePagePreprocessingParams();
                pagePreprocessingParams.CorrectOrientation = true;
                // Orientation is corrected only when IsCorrectOrientation is set, and this happens
                // after the skew correction applied while the image was loaded.
                frDocument.Preprocess(pagePreprocessingParams, null, null, null);
            }
            return frDocument;
        }

        public void ClassifyFiles(Queue<string> filesToLoad, Classifier classifier)
        {
            // Throws before any batch starts if the database file is missing.
            initializeEtalon();            
            // The image source copies the queue's current contents, so later changes to
            // filesToLoad do not affect this batch.
            ImageSourceImpl imageSource = new ImageSourceImpl(filesToLoad);

            BatchProcessor batchProcessor = engineLoader.Engine.CreateBatchProcessor();
            engineLoader.Engine.LoadPredefinedProfile("DocumentArchiving_Speed");

            PrepareImageMode pim = engineLoader.Engine.CreatePrepareImageMode();
            pim.CorrectSkew = true;
            pim.CorrectSkewMode = skewCorrectionModes;
           
            PageProcessingParams pageProcessingParams = engineLoader.Engine.CreatePageProcessingParams();
            PagePreprocessingParams pagePreprocessingParams = pageProcessingParams.PagePreprocessingParams;
            if (IsCorrectOrientation)
            {
                pagePreprocessingParams.CorrectOrientation = true;
            }
            pageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(Language);
            
            IAsyncProcessingCallback callback = new ClassificationCallback();
            
            batchProcessor.Start(imageSource, callback, pim, pageProcessingParams, null);

            // Pages are pulled until the batch processor returns null, and each one is classified
            // and handed to the classifier straight away.
            FRPage page = batchProcessor.GetNextProcessedPage();
            while (page != null)
            {
                ProcessedImage image = new ProcessedImage(page.SourceImagePath);
                // ProcessedImage maps null to its unknown-class name, so a page with no returned
                // class is reported as not classified.
                image.DocumentClass = null;
                ClassificationClasses classes = page.Classify(etalon);
                if (classes.Count > 0)
                {
                    // Only the first returned class is used; for example, results [A, B] give A.
                    image.DocumentClass = classes[0].ClassName;
                }
                classifier.OnImageProcessed(image);
                page = batchProcessor.GetNextProcessedPage();
            }
        }

        public StringsCollection GetClasses()
        {
            initializeEtalon();
            return etalon.ClassNames;
        }

        public List<string> GetPredefinedLanguages()
        {
            List<string> list = new List<string>();
            IPredefinedLanguages predefinedLanguages = engineLoader.Engine.PredefinedLanguages;
            for (int i = 0; i < predefinedLanguages.Count; ++i)
            {
                // Extension-category languages are left out, and the internal names of the rest
                // are returned in the engine's order.
                if (predefinedLanguages[i].LanguageCategory != LanguageCategoryEnum.LC_EXTENSION)
                {
                    list.Add(predefinedLanguages[i].InternalName);
                }
            }
            return list;
        }

        private void initializeEtalon()
        {
            if (etalon == null)
            {
                if (!File.Exists(DatabaseFilePath))
                {
                    throw new Exception("Classification data base is empty. Please train it to at least two classes.");
                }                
                etalon = engineLoader.Engine.OpenClassificationEtalon(DatabaseFilePath);
            }
        }

        static void copyDir(string src, string dest)
        {
            DirectoryInfo srcInfo = new DirectoryInfo(src);
            DirectoryInfo destInfo = new DirectoryInfo(dest);
            copyDir(srcInfo, destInfo);
        }

        /// <summary>
        /// Copies files first and then recurses into subdirectories. FileInfo.CopyTo without
        /// overwrite throws if a target file already exists.
        /// </summary>
        static void copyDir(DirectoryInfo src, DirectoryInfo dest)
        {
            if (!dest.Exists)
            {
                Directory.CreateDirectory(dest.FullName);
            }

            foreach (FileInfo file in src.GetFiles())
            {
                file.CopyTo(Path.Combine(dest.FullName, file.Name));
            }

            foreach (DirectoryInfo subDir in src.GetDirectories())
            {
                DirectoryInfo subDirDest = dest.CreateSubdirectory(subDir.Name);
                copyDir(subDir, subDirDest);
            }
        }

        static void clearDir(string dirPath)
        {
            DirectoryInfo dir = new DirectoryInfo(dirPath);
            // The directory itself is kept and only its contents are removed; a missing directory
            // is ignored.
            if (dir.Exists)
            {
                foreach (FileInfo fi in dir.GetFiles())
                {
                    fi.Delete();
                }
                foreach (DirectoryInfo di in dir.GetDirectories())
                {
                    di.Delete(true);
                }
            }
        }

        
    }
}

/*
 * Maps a language string to folders under the samples' ClassificationDatabase directory and resets
 * user training data. User databases live in User\<languages> and pretrained ones in
 * Pretrained\<languages>. Each folder holds Trained.etalon, and user folders also get a
 * DatabaseCache directory. User\Default is a backup: after ClearTrainedData removes everything
 * else, ResetTrainedData copies it back over User.
 */
using System;
using System.IO;

namespace Classification
{
    class DataFileManager
    {
        static string trainDataRootDirName = @"Demo Tools\Classification\Res\ClassificationDatabase";
        static string trainDataRootDirPath = Path.Combine(FreConfig.GetSamplesFolder(), trainDataRootDirName);
        static string userDataRootDirPath = Path.Combine(trainDataRootDirPath, "User");
        static string pretrainedDataRootDirPath = Path.Combine(trainDataRootDirPath, "Pretrained");

        static string userDataBackupDirName = "Default";
        /// <summary>
        /// The backup folder sits inside the user root, which is why ClearTrainedData must skip it
        /// by name.
        /// </summary>
        static string userDataBackupDirPath = Path.Combine(userDataRootDirPath, userDataBackupDirName);

        static string databaseFileName = "Trained.etalon";
        static string databaseCacheDirName = "DatabaseCache";
                        
        /// <summary>
        /// When isPredefined is true, the folder is not created, so the returned path may point
        /// into a directory that does not exist.
        /// </summary>
        public static string GetDbFilePath(string languages, bool isPredefined)
        {
            var langFolder = getLanguageFolder(languages, isPredefined);
            return Path.Combine(langFolder, databaseFileName);
        }

        public static string GetDatabaseCache(string languages)
        {
            var langFolder = getLanguageFolder(languages, false);
            var dbCache = Path.Combine(langFolder, databaseCacheDirName);
            createIfNotExists(dbCache);
            return dbCache;
        }

        public static bool ResetTrainedData()
        {
            ClearTrainedData();

            // Returns false when no backup exists, after the user data has already been cleared.
            if (!Directory.Exists(userDataBackupDirPath))
            {
                return false;
            }

            // Contents are copied into the user root itself; for example,
            // Default\English\Trained.etalon becomes User\English\Trained.etalon.
            copyDirContent(userDataBackupDirPath, userDataRootDirPath);
            return true;
        }

        public static void ClearTrainedData()
        {
            // Deletes every subfolder except the backup, plus every file that sits directly in the
            // user root.
            DirectoryInfo dir = new DirectoryInfo(userDataRootDirPath);
            foreach (DirectoryInfo subDir in dir.GetDirectories())
            {
                if (subDir.Name != userDataBackupDirName)
                {                    
                    subDir.Delete(true);
                }
            }

            foreach (FileInfo fi in dir.GetFiles())
            {
                fi.Delete();
            }
        }

        private static string getLanguageFolder(string languages, bool isPredefined)
        {
            createIfNotExists(userDataRootDirPath);
            // Trimming makes " English " and "English" share one folder; otherwise the string is
            // used as the folder name unchanged.
            languages = languages.Trim();
            string langFolder = Path.Combine(isPredefined ? pretrainedDataRootDirPath : userDataRootDirPath, languages);
            if (!isPredefined)
            {
                createIfNotExists(langFolder);
            }
            return langFolder;
        }

        private static void createIfNotExists(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// Destination paths are made by replacing sourceDir with destDir in each path. Directories
        /// are created before files are copied into them, and File.Copy without overwrite throws if
        /// a file already exists.
        /// </summary>
        private static void copyDirContent(string sourceDir, string destDir)
        {
            //Create all of the directories
            foreach (string dirPath in Directory.GetDirectories(sourceDir, "*",
                SearchOption.AllDirectories))
                Directory.CreateDirectory(dirPath.Replace(sourceDir, destDir));

            //Copy all the files
            foreach (string newPath in Directory.GetFiles(sourceDir, "*.*",
                SearchOption.AllDirectories))
                File.Copy(newPath, newPath.Replace(sourceDir, destDir));
        }
    }
}

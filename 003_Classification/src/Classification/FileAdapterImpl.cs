/*
 * Gives the engine one file name, returning a null page collection and an empty password for every
 * file.
 */
using FREngine;

namespace Classification
{
    public class FileAdapterImpl : IFileAdapter
    {
        private string fileName;

        public FileAdapterImpl(string _fileName)
        {
            fileName = _fileName;
        }
        
        public string GetFileName()
        {
            return fileName;
        }

        public IntsCollection GetPagesToProcess()
        {
            return null;
        }

        public string GetPassword()
        {
            return "";
        }
    }
}

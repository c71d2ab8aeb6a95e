/*
 * Feeds a fixed snapshot of file paths to the engine one at a time; GetNextImageFile returns null
 * once the list is used up.
 */
using System.Collections.Generic;
using FREngine;


namespace Classification
{
    public class ImageSourceImpl : IImageSource
    {
        private List<string>.Enumerator enumerator;
        private bool isEmpty;

        public ImageSourceImpl(Queue<string> filesToLoad)
        {
            List<string> list = new List<string>();
            foreach (string file in filesToLoad)
            {
                list.Add(file);
            }
            enumerator = list.GetEnumerator();
            // The enumerator is kept one step ahead, so isEmpty already tells whether another file
            // remains; with an empty queue it starts as true.
            isEmpty = !enumerator.MoveNext();
        }

        public IFileAdapter GetNextImageFile()
        {
            if (isEmpty)
            {
                return null;
            }
            FileAdapterImpl fileAdapterImpl = new FileAdapterImpl(enumerator.Current);
            isEmpty = !enumerator.MoveNext();
            return fileAdapterImpl;
        }

        public bool IsEmpty()
        {
            return isEmpty;
        }
    }
}

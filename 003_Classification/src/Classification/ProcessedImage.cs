/*
 * Holds a file's path, name and assigned class for display, and builds a thumbnail on first
 * access. Image files are decoded at 100 pixels high, while PDFs get a fixed PDF icon from the
 * application's resources. Null or empty class names are stored as "Not classified".
 */
using System;
using System.Windows.Media.Imaging;
using System.IO;

namespace Classification
{
    class ProcessedImage
    {
        public static string UnknownClassName = "Not classified";
        
        private BitmapImage _bitmapImage;
        private string documentClass = UnknownClassName;

        public ProcessedImage(string imagePath)
        {
            FilePath = imagePath;
            Name = Path.GetFileName(imagePath);
        }

        public void LoadImage()
        {            
            if (_bitmapImage == null)
            {
                _bitmapImage = new BitmapImage();

                if (!IsPdf)
                {
                    _bitmapImage.BeginInit();                
                    // Only the height is set, so the decoder keeps the aspect ratio; for example,
                    // a 2000x1000 scan becomes 200x100.
                    _bitmapImage.DecodePixelHeight = 100;
                    _bitmapImage.UriSource = new Uri(FilePath);
                    _bitmapImage.EndInit();
                }
                else
                {
                    _bitmapImage = new BitmapImage(new Uri("pack://application:,,,/Images/PDF.png"));
                }             
            }
        }

        public string FilePath { get; set; }
        public string Name { get; set; }

        public string DocumentClass
        {
            get
            {
                return documentClass;
            }
            set
            {
                documentClass = String.IsNullOrEmpty(value) ? UnknownClassName : value;
            }
        }

        public bool IsPdf
        {
            get
            {
                // Decided by extension alone, in lower case, so SCAN.PDF also counts as a PDF.
                return Path.GetExtension(Name).ToLower() == ".pdf";
            }
        }

        public bool IsImageLoaded
        {
            get
            {
                return !(_bitmapImage == null);
            }
        }

        public BitmapImage BitmapImage
        {
            get
            {
                // Reading this property loads the thumbnail as a side effect, after which
                // IsImageLoaded is true.
                LoadImage();
                return _bitmapImage;
            }
        }
    }
}

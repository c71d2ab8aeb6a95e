using System;
using System.Drawing;
using System.Collections.Generic;

namespace Sample {
    /// <summary>
    /// Cordinates of rectangle around single char
    /// </summary>
    internal struct PageRect
    {
        public PageRect(int pageIndex, int x, int y, int w, int h, bool isSuspicious)
        {
            PageIndex = pageIndex;
            Rect = new Rectangle(x, y, w, h);
            IsSuspicious = isSuspicious;
        }

        public int PageIndex;
        public Rectangle Rect;
        public bool IsSuspicious;
    }

    /// <summary>
    /// Document recognition statistics
    /// </summary>
    internal struct RecognitionStatistics
    {
        /// <summary>
        /// Number of chars in document
        /// </summary>
        public int TotalCharsCount;

        /// <summary>
        /// Cordinates of rectangle around single char
        /// </summary>
        public List<PageRect> TotalCharsRects;

        /// <summary>
        /// Number of suspicious chars
        /// </summary>
        public int SuspiciousCharsCount;

        /// <summary>
        /// Recognition and preprocessing image time
        /// </summary>
        public TimeSpan TotalProcessingTime;

        /// <summary>
        /// Images after preprocessing
        /// </summary>
        public Image[] PreprocessedImages;

        /// <summary>
        /// Only the counts and character rectangles are combined. The result keeps
        /// TotalProcessingTime at zero and PreprocessedImages null, whatever the inputs hold.
        /// </summary>
        public static RecognitionStatistics operator +(RecognitionStatistics a, RecognitionStatistics b)
        {
            RecognitionStatistics result = new RecognitionStatistics();
            // Example: 120 chars with 3 suspicious plus 80 with 2 gives 200 and 5.
            result.TotalCharsCount = a.TotalCharsCount + b.TotalCharsCount;
            result.SuspiciousCharsCount = a.SuspiciousCharsCount + b.SuspiciousCharsCount;
            // The list stays null only when both sides are null. Otherwise a new list holds a's
            // rectangles then b's, so neither input list is changed.
            if (!(a.TotalCharsRects == null && b.TotalCharsRects == null))
            {
                result.TotalCharsRects = new List<PageRect>();

                if (a.TotalCharsRects != null)
                    result.TotalCharsRects.AddRange(a.TotalCharsRects);

                if (b.TotalCharsRects != null)
                    result.TotalCharsRects.AddRange(b.TotalCharsRects);
            }
            return result;
        }
    }
}

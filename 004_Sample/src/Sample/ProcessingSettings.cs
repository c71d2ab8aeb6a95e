/*
 * Holds image preprocessing and recognition options as public fields. Every preprocessing flag
 * starts false, while recognition starts enabled with English as the language.
 */
namespace Sample
{
    internal class ProcessingSettings
    {
        public bool CropImage;
        public bool CorrectOrientation;
        public bool CorrectDistortions;
        public bool DeskewImage;
        public bool RemoveNoise;
        public FREngine.NoiseModelEnum NoiseModel;
        public bool HasLargeCharacters;
        public bool RemoveMotionBlur;
        public bool MakeWhiteBackground;

        public bool IsRecognize = true;
        public string Language = "English";
    }
}

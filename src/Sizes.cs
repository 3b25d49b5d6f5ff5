/*
 * Fixed integer dimensions exposed as constants, so no instance is needed to read them: one group
 * covers the original layout's front, back and disc sizes, the other a DVD case and its booklet.
 */
namespace Take_Covers
{
    public class Sizes
    {
        public const int OriginalFrontWidth = 121;
        public const int OriginalFrontHeight = 121;
        public const int OriginalBackWidth = 150;
        public const int OriginalBackHeight = 117;
        public const int OriginalBackCenterWidth = 137;
        public const int OriginalDiscCenter = 44;
        public const int OriginalDiscOuter = 116;

        /// <summary>
        /// Outer DVD dimensions; the center and booklet sizes below are separate constants, not
        /// computed from these.
        /// </summary>
        public const int DVDWidth = 275;
        public const int DVDHeight = 185;
        
        public const int DVDCenterWidth = 12;
        public const int DVDBookletWidth = 120;
        public const int DVDBookletHeight = 180;

    }


}

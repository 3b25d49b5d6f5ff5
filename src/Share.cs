using System;
using System.Drawing.Drawing2D;
using System.IO;

namespace Take_Covers {
    /// <summary>
    /// State shared by the main window, the covers and the dialogs: the enums they pass around,
    /// the drawing quality of the part panels and the print options of the Print dialog.
    /// </summary>
    public static class Share {
        public enum TypeEnum { None, Label, Picture, AudioList, FileList, Line, Rectangle, Ellipse }
        public enum CreateEnum { None, Label, VertUpLabel, VertDownLabel, DownLabel, PictureBox, AudioList, FileList, Rect, FillRect, Ellipse, FillEllipse }
        public enum ActionEnum { Created, Modified, IndexChanged, Removed }
        public enum DataEnum { Data, Audio }

        public static bool shift;
        public static bool DrawPicture = true;
        public static bool IsPreview;
        /// <summary>The smallest width and height of an object, in pixels.</summary>
        public static int Min = 5;
        public static string help = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Take Covers.chm");

        public static CompositingQuality compQuality = CompositingQuality.HighQuality;
        public static PixelOffsetMode pixOffset = PixelOffsetMode.HighQuality;
        public static InterpolationMode interpolation = InterpolationMode.HighQualityBicubic;

        // Print options: the Print dialog writes them, CD.Print and DVD.Print read them.
        public static bool anchors, borders, printCool;
        public static short copies = 1;
        public static bool CDFront = true, CDBooklet = true, CDBack = true, CDDisc = true;
        public static bool DVDFront = true, DVDBooklet = true, DVDDisc = true;
    }
}

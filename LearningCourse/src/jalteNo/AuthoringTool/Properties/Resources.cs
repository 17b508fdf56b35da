namespace jalteNo.AuthoringTool.Properties
{
    using System.Drawing;

    /// <summary>Images of the main window's buttons: blank placeholders of their sizes.</summary>
    public static class Resources
    {
        public static Bitmap About { get; } = new Bitmap(32, 32);
        public static Bitmap ArrowLeft { get; } = new Bitmap(32, 32);
        public static Bitmap ArrowRight { get; } = new Bitmap(32, 32);
        public static Bitmap Cabinet { get; } = new Bitmap(32, 32);
        public static Bitmap ColorScheme16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap Copy24x24 { get; } = new Bitmap(24, 24);
        public static Bitmap Cut24x24 { get; } = new Bitmap(24, 24);
        public static Bitmap Go { get; } = new Bitmap(32, 32);
        public static Bitmap Help { get; } = new Bitmap(32, 32);
        public static Bitmap Info16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap Learn16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap NewCourse32x32 { get; } = new Bitmap(32, 32);
        public static Bitmap OpenFile { get; } = new Bitmap(32, 32);
        public static Bitmap OpenFile16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap Page32x32 { get; } = new Bitmap(32, 32);
        public static Bitmap PageContent16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap Paste32x32 { get; } = new Bitmap(32, 32);
        public static Bitmap Question32x32 { get; } = new Bitmap(32, 32);
        public static Bitmap QuestionPool32x32 { get; } = new Bitmap(32, 32);
        public static Bitmap Redo16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap Save16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap SaveAs32x32 { get; } = new Bitmap(32, 32);
        public static Bitmap Undo16x16 { get; } = new Bitmap(16, 16);
    }
}

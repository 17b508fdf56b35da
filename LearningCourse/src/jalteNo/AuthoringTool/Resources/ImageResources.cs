namespace jalteNo.AuthoringTool.Resources
{
    using System.Drawing;

    /// <summary>Images of the page tree and the choice grid: blank placeholders of their sizes, but
    /// Checked is filled, so the correct choice shows.</summary>
    public static class ImageResources
    {
        static ImageResources()
        {
            using (Graphics graphics = Graphics.FromImage(Checked))
                graphics.Clear(Color.Green);
        }

        public static Bitmap Checked { get; } = new Bitmap(16, 16);
        public static Bitmap Unchecked { get; } = new Bitmap(16, 16);
        public static Bitmap Page16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap VisitPage16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap CompletePage16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap PassPage16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap VisitNavPage16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap CompleteNavPage16x16 { get; } = new Bitmap(16, 16);
        public static Bitmap PassNavPage16x16 { get; } = new Bitmap(16, 16);
    }
}

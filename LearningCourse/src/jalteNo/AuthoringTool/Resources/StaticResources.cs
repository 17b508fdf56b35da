namespace jalteNo.AuthoringTool.Resources
{
    /// <summary>
    /// Fixed texts: the version and HTML templates. The media templates are filled with
    /// string.Format: {0} path, {1} width, {2} height, {3} server address, {4} player height.
    /// </summary>
    public static class StaticResources
    {
        public static string ApplicationVersion => "1.0";

        /// <summary>Start of a new glossary, help or resources page.</summary>
        public static string GlossaryHelpResourcesTemplate =>
            "<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\r\n<title></title>\r\n</head>\r\n<body>\r\n<p></p>\r\n</body>\r\n</html>";

        public static string AsxHtmlCode =>
            "<embed src=\"{0}\" width=\"{1}\" height=\"{4}\" type=\"video/x-ms-asf\" autostart=\"false\" showcontrols=\"true\"></embed>";

        public static string FlashPlayerHtmlCode =>
            "<embed src=\"player.swf\" width=\"{1}\" height=\"{4}\" type=\"application/x-shockwave-flash\" allowfullscreen=\"true\" flashvars=\"file={0}&amp;streamer={3}\"></embed>";

        public static string FlashHtmlCode =>
            "<embed src=\"{0}\" width=\"{1}\" height=\"{2}\" type=\"application/x-shockwave-flash\" quality=\"high\"></embed>";

        public static string MovieHtmlCode =>
            "<embed src=\"{0}\" width=\"{1}\" height=\"{4}\" type=\"video/quicktime\" autoplay=\"false\" controller=\"true\"></embed>";

        public static string AudioHtmlCode =>
            "<embed src=\"{0}\" width=\"{1}\" height=\"24\" type=\"audio/wav\" autostart=\"false\"></embed>";

        public static string MP3HtmlCode =>
            "<embed src=\"{0}\" width=\"{1}\" height=\"24\" type=\"audio/mpeg\" autostart=\"false\"></embed>";

        public static string ImageHtmlCode =>
            "<img src=\"{0}\" width=\"{1}\" height=\"{2}\" alt=\"\" />";
    }
}

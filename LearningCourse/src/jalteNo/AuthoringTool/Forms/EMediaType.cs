namespace jalteNo.AuthoringTool.Forms
{
    /// <summary>
    /// Kind of media inserted into a page. Video is another name for Movie.
    /// </summary>
    public enum EMediaType
    {
        Undefined,
        Image,
        Movie,
        Video = Movie,
        Audio,
        Flash,
        FlashMovie,
        ScormPackage,
        WebContent
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies a values for the ideal position for ad placement.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Ad appears at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Ad appears at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Ad appears at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Ad appears at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Ad appears at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Ad appears at the bottom right of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Ad is centered within the screen.
        /// </summary>
        Center,
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions where the AdView can be placed when using
    /// PositionAtTop and Position included in the AdRequest class.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0 and Bottom is 1; reordering changes stored or passed values.
        /// </summary>
        Top,
        Bottom
    }
}

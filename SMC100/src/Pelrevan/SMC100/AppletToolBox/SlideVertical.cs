namespace Pelrevan.SMC100.AppletToolBox
{
    /// <summary>
    /// Slide whose bar runs from bottom to top, with its range from zero to MaxLimit.
    /// </summary>
    public class SlideVertical : Slide
    {
        /// <summary>Value at the top of the bar; the bottom is zero</summary>
        public double MaxLimit
        {
            get { return Range.Right; }
            set { Range = new Range(0, value); }
        }

        protected override bool IsVertical
        {
            get { return true; }
        }
    }
}

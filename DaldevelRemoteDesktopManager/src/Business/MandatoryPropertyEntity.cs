namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One mandatory-field rule of a data source's settings: the field and its length rule.
    /// </summary>
    public class MandatoryPropertyEntity
    {
        public MandatoryProperty Property { get; set; }

        public MandatoryPropertyLengthMode LengthMode { get; set; }

        public int MinimumLength { get; set; }

        public int MaximumLength { get; set; }

        /// <summary>
        /// Checks a text length against the rule; Valid when it holds.
        /// </summary>
        public MandatoryPropertyLengthResult VerifyLength(int length)
        {
            switch (LengthMode)
            {
                case MandatoryPropertyLengthMode.Minimum:
                    return length < MinimumLength ? MandatoryPropertyLengthResult.LessThanMinimum : MandatoryPropertyLengthResult.Valid;
                case MandatoryPropertyLengthMode.Maximum:
                    return length > MaximumLength ? MandatoryPropertyLengthResult.MoreThanMaximum : MandatoryPropertyLengthResult.Valid;
                case MandatoryPropertyLengthMode.Range:
                    return length < MinimumLength || length > MaximumLength ? MandatoryPropertyLengthResult.OutOfMinMax : MandatoryPropertyLengthResult.Valid;
                case MandatoryPropertyLengthMode.Exactly:
                    return length != MinimumLength ? MandatoryPropertyLengthResult.NotExactly : MandatoryPropertyLengthResult.Valid;
                default:
                    return MandatoryPropertyLengthResult.Valid;
            }
        }
    }
}

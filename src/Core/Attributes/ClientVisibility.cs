namespace Welririx.Core.Attributes
{
    using System;

    /// <summary>
    /// How far a member is shown to clients.
    /// </summary>
    public sealed class ClientVisibility : Attribute
    {
        /// <summary>
        /// The levels of visibility.
        /// </summary>
        public enum VisibilityLevel
        {
            Hidden,
            Restricted
        }

        /// <summary>
        /// Initializes a new instance of the ClientVisibility class.
        /// </summary>
        public ClientVisibility(VisibilityLevel level)
        {
            Level = level;
        }

        /// <summary>
        /// The member's visibility.
        /// </summary>
        public VisibilityLevel Level { get; }
    }
}

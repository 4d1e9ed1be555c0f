namespace Welririx.Core.AccessControl
{
    using Welririx.Core.Business;

    /// <summary>
    /// The columns of an access item.
    /// </summary>
    public interface IAccessItemBase : IComponent
    {
        /// <summary>
        /// The access item's key.
        /// </summary>
        int AccessId { get; set; }
    }
}

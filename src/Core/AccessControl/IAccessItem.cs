namespace Welririx.Core.AccessControl
{
    /// <summary>
    /// An access item: the right to see a record.
    /// </summary>
    public interface IAccessItem : IAccessItemBase
    {
    }
}

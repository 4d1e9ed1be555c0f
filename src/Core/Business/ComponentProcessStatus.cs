namespace Welririx.Core.Business
{
    /// <summary>
    /// Where a component stands with its database record.
    /// </summary>
    public enum ComponentProcessStatus
    {
        New,
        Existing,
        Deleted
    }
}

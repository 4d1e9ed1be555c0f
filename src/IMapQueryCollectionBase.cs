namespace Welririx.GIS
{
    using Welririx.Core.Business;

    /// <summary>
    /// The map queries that match the values set on the collection.
    /// </summary>
    public interface IMapQueryCollectionBase : IComponent
    {
    }
}

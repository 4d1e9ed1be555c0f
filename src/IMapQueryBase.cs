namespace Welririx.GIS
{
    using Welririx.Core.Business;

    /// <summary>
    /// The columns of a map query.
    /// </summary>
    public interface IMapQueryBase : IComponent
    {
    }
}

namespace Welririx.GIS
{
    /// <summary>
    /// A map query: a saved SQL statement or ad hoc report that finds records to show on a map.
    /// </summary>
    public interface IMapQuery : IMapQueryBase
    {
    }
}

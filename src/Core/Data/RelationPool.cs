namespace Welririx.Core.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// Foreign key relations by name.
    /// </summary>
    public class RelationPool : Dictionary<string, CRelation>
    {
    }
}

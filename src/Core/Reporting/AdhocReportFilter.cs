namespace Welririx.Core.Reporting
{
    using System;
    using Welririx.Core.Business;
    using Welririx.Core.Data;

    /// <summary>
    /// An ad hoc report filter, kept in ADHOCFILTER.
    /// </summary>
    [Serializable]
    public class AdhocReportFilter : Component, IAdhocReportFilter
    {
        private readonly AdhocReportFilterData _adhocReportFilterData = new AdhocReportFilterData();

        /// <summary>
        /// The columns of ADHOCFILTER.
        /// </summary>
        public class AdhocReportFilterData : ComponentData<AdhocReportFilterData>
        {
            public int ADHOCFILTERKEY;
            public string DATECOLUMN;

            /// <summary>
            /// Initializes a new instance of the AdhocReportFilterData class.
            /// </summary>
            public AdhocReportFilterData() : base(2) { }

            /// <summary>
            /// The position of the column; -1 when there is no such column.
            /// </summary>
            public override int GetColumnIndex(string name)
            {
                return Array.IndexOf(new[] { "ADHOCFILTERKEY", "DATECOLUMN" }, name.ToUpper());
            }

            /// <summary>
            /// Copies all the fields from one data store to another.
            /// </summary>
            protected override void Copy(AdhocReportFilterData from, AdhocReportFilterData to)
            {
                to.ADHOCFILTERKEY = from.ADHOCFILTERKEY;
                to.DATECOLUMN = from.DATECOLUMN;
            }
        }

        /// <summary>
        /// Initializes a new instance of the AdhocReportFilter class.
        /// </summary>
        public AdhocReportFilter()
        {
            m_sTableName = "ADHOCFILTER";
            KeyColumns.Add(new DBRef(m_sTableName, "ADHOCFILTERKEY"));
        }

        /// <summary>
        /// The filter's key.
        /// </summary>
        public virtual int ReportFilterKey
        {
            get { return (int)GetDataValue("ADHOCFILTERKEY"); }
            set { SetDataValue("ADHOCFILTERKEY", value); }
        }

        /// <summary>
        /// The date column of the report's table that the filter restricts.
        /// </summary>
        public virtual string DateColumn
        {
            get { return (string)GetDataValue("DATECOLUMN"); }
            set { SetDataValue("DATECOLUMN", value); }
        }

        /// <summary>
        /// Class system license value.
        /// </summary>
        public override string SystemLicense
        {
            get { return ""; }
        }

        /// <summary>
        /// Underlying data store object.
        /// </summary>
        public override IComponentData UnderlyingDataStore
        {
            get { return _adhocReportFilterData; }
        }
    }
}

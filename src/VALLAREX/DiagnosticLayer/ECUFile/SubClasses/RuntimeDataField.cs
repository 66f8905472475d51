using System;
using System.Runtime.Serialization;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// One runtime data field (a class counter or time table) of a control unit: its values,
    /// their classes in X (xNum) and Y (yNum), and how the report shows it.
    /// </summary>
    [DataContract]
    public partial class RuntimeDataField
    {
        /// <summary>Number of the field in the unit (shown as four hex digits).</summary>
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        /// <summary>Menu group of the runtime pages the field is listed in.</summary>
        [DataMember]
        public int Group { get; set; }

        [DataMember]
        public bool DataIsValid { get; set; }

        /// <summary>Whether the user may see the field.</summary>
        [DataMember]
        public bool AccessPermitted { get; set; } = true;

        /// <summary>Whether the field is shown for runtime data versions below 8.</summary>
        [DataMember]
        public bool ShowInVersionSmallerEight { get; set; }

        /// <summary>Number of classes in X.</summary>
        [DataMember]
        public int xNum { get; set; }

        /// <summary>Number of classes in Y.</summary>
        [DataMember]
        public int yNum { get; set; }

        /// <summary>1 when the table sums the values over X.</summary>
        [DataMember]
        public int XCollect { get; set; }

        /// <summary>1 when the table sums the values over Y.</summary>
        [DataMember]
        public int YCollect { get; set; }

        /// <summary>What the values hold: counts or times.</summary>
        [DataMember]
        public RuntimeDataType zTypes { get; set; }

        [DataMember]
        public bool TabelDiagramPossible { get; set; }

        [DataMember]
        public bool TabelAbsPartPossible { get; set; }

        [DataMember]
        public bool TabelFieldSumPossible { get; set; }

        [DataMember]
        public bool TabelPercentagePossible { get; set; }

        [DataMember]
        public bool TabelPercentageSumPossible { get; set; }

        /// <summary>How the field's charts are drawn.</summary>
        [DataMember]
        public RuntimeCharting Charting { get; set; } = new RuntimeCharting();

        /// <summary>The values, indexed [x class, y class].</summary>
        public long[,] Values { get; set; } = new long[0, 0];

        /// <summary>Values as rows, for the XML form (a two-dimensional array cannot be written).</summary>
        [DataMember(Name = "Values")]
        private long[][] ValueRows
        {
            get
            {
                long[][] rows = new long[Values.GetLength(0)][];
                for (int x = 0; x < rows.Length; x++)
                {
                    rows[x] = new long[Values.GetLength(1)];
                    for (int y = 0; y < rows[x].Length; y++)
                    {
                        rows[x][y] = Values[x, y];
                    }
                }
                return rows;
            }
            set
            {
                int width = 0;
                foreach (long[] row in value)
                {
                    width = Math.Max(width, row.Length);
                }
                Values = new long[value.Length, width];
                for (int x = 0; x < value.Length; x++)
                {
                    for (int y = 0; y < value[x].Length; y++)
                    {
                        Values[x, y] = value[x][y];
                    }
                }
            }
        }
    }

    /// <summary>The chart settings of a runtime data field.</summary>
    [DataContract]
    public class RuntimeCharting
    {
        [DataMember]
        public RuntimeChartingXY XY { get; set; } = new RuntimeChartingXY();

        [DataMember]
        public RuntimeChartingPie Pie { get; set; } = new RuntimeChartingPie();
    }

    /// <summary>A group of classes start..end drawn in one colour range.</summary>
    [DataContract]
    public class RuntimeChartingGroup
    {
        [DataMember]
        public int start { get; set; }

        [DataMember]
        public int end { get; set; }

        [DataMember]
        public RuntimeChartingColorGroups color { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    /// <summary>Bar charts of the values summed over X and over Y.</summary>
    [DataContract]
    public class RuntimeChartingXY
    {
        [DataMember]
        public bool IsXY { get; set; }

        [DataMember]
        public bool MakeX { get; set; }

        [DataMember]
        public bool MakeY { get; set; }

        [DataMember]
        public bool FullColorX { get; set; }

        [DataMember]
        public bool FullColorY { get; set; }

        [DataMember]
        public bool MajorColorX { get; set; }

        [DataMember]
        public bool MajorColorY { get; set; }

        [DataMember]
        public int widthX { get; set; } = 600;

        [DataMember]
        public int heightX { get; set; } = 300;

        [DataMember]
        public int widthY { get; set; } = 600;

        [DataMember]
        public int heightY { get; set; } = 300;

        [DataMember]
        public RuntimeChartingGroup[] Xgroup { get; set; } = new RuntimeChartingGroup[0];

        [DataMember]
        public RuntimeChartingGroup[] Ygroup { get; set; } = new RuntimeChartingGroup[0];
    }

    /// <summary>Pie charts of the values, the classes cut into groups.</summary>
    [DataContract]
    public class RuntimeChartingPie
    {
        [DataMember]
        public bool IsPie { get; set; }

        [DataMember]
        public bool FullColor { get; set; }

        [DataMember]
        public bool CummulateGroups { get; set; }

        [DataMember]
        public bool ShowLable { get; set; }

        [DataMember]
        public bool ValueLable { get; set; }

        [DataMember]
        public int widthMain { get; set; } = 400;

        [DataMember]
        public int heightMain { get; set; } = 300;

        [DataMember]
        public int widthSeco { get; set; } = 400;

        [DataMember]
        public int heightSeco { get; set; } = 300;

        [DataMember]
        public RuntimeChartingGroup[] Pie { get; set; } = new RuntimeChartingGroup[0];
    }
}

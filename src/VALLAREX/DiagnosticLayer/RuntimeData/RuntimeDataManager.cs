using System.IO;
using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    /// <summary>Prepares runtime data fields for the report pages.</summary>
    public partial class RuntimeDataManager
    {
        /// <summary>
        /// A copy of the field for the report, so that the pages may set chart names and the like
        /// without changing the unit's data. A field without chart groups gets one group over all
        /// its classes: a pie chart for a field with one Y class, bar charts over X and Y for a
        /// field with several; a chart that is switched on without groups gets the same. Chart
        /// settings missing from the data are completed, group lists are never null.
        /// </summary>
        public RuntimeDataField RuntimeUpdateForReport(RuntimeDataField field)
        {
            if (field == null)
            {
                return null;
            }

            RuntimeDataField copy;
            DataContractSerializer serializer = new DataContractSerializer(typeof(RuntimeDataField));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, field);
                stream.Position = 0;
                copy = (RuntimeDataField)serializer.ReadObject(stream);
            }

            // The copy is read back like a unit file: a chart setting the data do not hold stays
            // null rather than taking its default, so every level the pages read is completed here.
            if (copy.Charting == null)
            {
                copy.Charting = new RuntimeCharting();
            }
            if (copy.Charting.Pie == null)
            {
                copy.Charting.Pie = new RuntimeChartingPie();
            }
            if (copy.Charting.XY == null)
            {
                copy.Charting.XY = new RuntimeChartingXY();
            }

            RuntimeChartingPie pie = copy.Charting.Pie;
            RuntimeChartingXY xy = copy.Charting.XY;
            bool hasPieGroups = pie.Pie != null && pie.Pie.Length > 0;
            bool hasXYGroups = xy.Xgroup != null && xy.Xgroup.Length > 0;

            if (!hasPieGroups && !hasXYGroups && copy.xNum > 0)
            {
                if (copy.yNum <= 1)
                {
                    pie.IsPie = true;
                }
                else
                {
                    xy.IsXY = true;
                    xy.MakeX = true;
                    xy.MakeY = true;
                }
            }

            // A chart that is drawn and has no groups of its own gets one group over all classes.
            if (pie.IsPie && !hasPieGroups && copy.xNum > 0)
            {
                pie.Pie = new[] { new RuntimeChartingGroup { start = 0, end = copy.xNum - 1, Name = "" } };
            }
            if (xy.IsXY && !hasXYGroups && copy.xNum > 0)
            {
                xy.Xgroup = new[] { new RuntimeChartingGroup { start = 0, end = copy.xNum - 1, Name = "" } };
            }
            if (xy.IsXY && (xy.Ygroup == null || xy.Ygroup.Length == 0) && copy.yNum > 0)
            {
                xy.Ygroup = new[] { new RuntimeChartingGroup { start = 0, end = copy.yNum - 1, Name = "" } };
            }

            if (pie.Pie == null)
            {
                pie.Pie = new RuntimeChartingGroup[0];
            }
            if (xy.Xgroup == null)
            {
                xy.Xgroup = new RuntimeChartingGroup[0];
            }
            if (xy.Ygroup == null)
            {
                xy.Ygroup = new RuntimeChartingGroup[0];
            }

            return copy;
        }
    }
}

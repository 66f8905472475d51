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
        /// field with several.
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

            if (copy.Charting == null)
            {
                copy.Charting = new RuntimeCharting();
            }

            bool hasGroups = (copy.Charting.Pie != null && copy.Charting.Pie.Pie != null && copy.Charting.Pie.Pie.Length > 0)
                || (copy.Charting.XY != null && copy.Charting.XY.Xgroup != null && copy.Charting.XY.Xgroup.Length > 0);

            if (!hasGroups && copy.xNum > 0)
            {
                if (copy.yNum <= 1)
                {
                    copy.Charting.Pie = new RuntimeChartingPie();
                    copy.Charting.Pie.IsPie = true;
                    copy.Charting.Pie.Pie = new[] { new RuntimeChartingGroup { start = 0, end = copy.xNum - 1, Name = "" } };
                }
                else
                {
                    copy.Charting.XY = new RuntimeChartingXY();
                    copy.Charting.XY.IsXY = true;
                    copy.Charting.XY.MakeX = true;
                    copy.Charting.XY.MakeY = true;
                    copy.Charting.XY.Xgroup = new[] { new RuntimeChartingGroup { start = 0, end = copy.xNum - 1, Name = "" } };
                    copy.Charting.XY.Ygroup = new[] { new RuntimeChartingGroup { start = 0, end = copy.yNum - 1, Name = "" } };
                }
            }

            return copy;
        }
    }
}

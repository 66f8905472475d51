// Stand-in for the commercial charting component: draws plain charts only. The file manager
// writes the chart as a PNG into the file the page named.
using System.Drawing;
using System.IO;

namespace dotnetCHARTING.WinForms
{
    public class FileManager
    {
        readonly Chart chart;

        internal FileManager(Chart chart)
        {
            this.chart = chart;
            ImageFormat = ImageFormat.Png;
        }

        public ImageFormat ImageFormat { get; set; }

        /// <summary>Saves the chart as a PNG under Chart.FileName (taken relative to
        /// Chart.TempDirectory when it is not rooted) and returns the file name.</summary>
        public string SaveImage()
        {
            string fileName = chart.FileName;
            if (string.IsNullOrEmpty(Path.GetExtension(fileName)))
                fileName += ".png";
            if (!string.IsNullOrEmpty(chart.TempDirectory))
                fileName = Path.Combine(chart.TempDirectory, fileName);
            string folder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            using (Bitmap bitmap = chart.Draw())
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            return fileName;
        }
    }
}

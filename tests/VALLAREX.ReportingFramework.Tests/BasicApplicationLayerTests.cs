/*
 * Checks two helpers of the basic application layer. HTMLWriter.Table turns a 2 x 2 grid of
 * HtmlTabField cells, plus one merge entry, into an HTML table with the cell formats applied.
 * UnitTransformations converts SI values to US units and passes a not-available value through
 * unchanged.
 */
using System.Text.RegularExpressions;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    public class BasicApplicationLayerTests
    {
        [Fact]
        public void TableWritesCellsWithValueFormatAndColspan()
        {
            // The cells are set in place on the array elements, so each element exists without
            // being created first.
            HtmlTabField[,] fields = new HtmlTabField[2, 2];
            fields[0, 0].value = "Title";
            fields[0, 0].format = Constant.FormatHLegendBlueBright;
            fields[0, 1].value = "hidden";
            fields[1, 0].value = "Mileage";
            fields[1, 0].format = Constant.FormatVLegendeBright;
            fields[1, 1].value = "1,234 km";
            fields[1, 1].format = Constant.FormatValueBright;
            fields[1, 1].format.align = Alignment.right;

            // This merge spans row 0 from column 0 over 2 cells. The title cell gets colspan 2 and
            // cell [0, 1] is not written, which is why "hidden" is absent and only 3 of the 4
            // cells appear.
            HtmlTabMergeRow[] merge = new HtmlTabMergeRow[1];
            merge[0].row = 0;
            merge[0].startpos = 0;
            merge[0].NumberOfCells = 2;

            string html = HTMLWriter.Table(fields, 0, 0, 100, true, merge).ToString();

            // The width argument of 100 comes out as a percentage on the table tag.
            Assert.StartsWith("<table width=\"100%\"", html);
            Assert.Equal(2, Regex.Matches(html, "<tr>").Count);
            Assert.Equal(3, Regex.Matches(html, "<td").Count);
            Assert.DoesNotContain("hidden", html);
            Assert.Matches("<tr><td colspan=\"2\" align=\"center\"[^>]*class=\"TableHeader\"[^>]*background-color:#C2C2E0[^>]*>Title</td></tr>", html);
            Assert.Matches("<td align=\"left\"[^>]*class=\"TableLabel\"[^>]*>Mileage</td><td align=\"right\"[^>]*class=\"TableValue\"[^>]*>1,234 km</td>", html);
            // The closing tag is followed by CRLF, so a check on the exact ending must include
            // "\r\n".
            Assert.EndsWith("</table>\r\n", html);
        }

        [Fact]
        public void UnitTransformationsConvertSIValuesToUSUnits()
        {
            // no Converter member reads ApplicationSets.Unit: the pages call these when it is US
            Assert.Equal(62.14, Converter.UnitTransformations.MileageSI2US(100, -999999d));
            // 100 km gives 62.14 miles and 100 °C gives 212 °F, while -40 is the same in both
            // scales. The second argument, -999999, comes back unchanged when it is also the
            // input.
            Assert.Equal(212.0, Converter.UnitTransformations.TemperatureSI2US(100, -999999d));
            Assert.Equal(-40.0, Converter.UnitTransformations.TemperatureSI2US(-40, -999999d));
            Assert.Equal(-999999d, Converter.UnitTransformations.MileageSI2US(-999999d, -999999d));
        }
    }
}

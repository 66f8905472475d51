namespace VALLAREX.BasicApplicationLayer.IO.HTML
{
    /// <summary>
    /// The cell formats of the report tables (legends, values, highlighted cells) and the
    /// application name handed to the charting component.
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// Licence key of the charting component. No key is held: the component runs without one.
        /// </summary>
        public const string dotNetChartingLicense = "";

        private static HtmlTabFieldFormat Format(HtmlStyle style, Alignment align, int width, bool percent)
        {
            HtmlTabFieldFormat format = new HtmlTabFieldFormat();
            format.classe = style;
            format.align = align;
            format.valign = Valignment.Middle;
            format.width = width;
            format.prozent = percent;
            return format;
        }

        /// <summary>Value on a light background.</summary>
        public static readonly HtmlTabFieldFormat FormatValueBright = Format(HtmlStyle.TableValue, Alignment.Left, 0, false);
        /// <summary>Value on a light background, 250 pixels wide.</summary>
        public static readonly HtmlTabFieldFormat FormatValueBright250 = Format(HtmlStyle.TableValue, Alignment.Left, 250, false);
        /// <summary>Value on a light background, 400 pixels wide.</summary>
        public static readonly HtmlTabFieldFormat FormatValueBright400 = Format(HtmlStyle.TableValue, Alignment.Left, 400, false);
        /// <summary>Value marked yellow (warning).</summary>
        public static readonly HtmlTabFieldFormat FormatValueYellow = Format(HtmlStyle.Low, Alignment.Left, 0, false);
        /// <summary>Value marked red (fault).</summary>
        public static readonly HtmlTabFieldFormat FormatValueRed = Format(HtmlStyle.red, Alignment.Left, 0, false);

        /// <summary>Value on white.</summary>
        public static readonly HtmlTabFieldFormat FormatWhiteValue = Format(HtmlStyle.db_value, Alignment.Left, 0, false);
        /// <summary>Value on white in the key data tables (right aligned numbers).</summary>
        public static readonly HtmlTabFieldFormat FormatWhiteValueKD = Format(HtmlStyle.db_value, Alignment.Right, 0, false);
        /// <summary>Value on white in the event memory tables.</summary>
        public static readonly HtmlTabFieldFormat FormatWhiteValueEM = Format(HtmlStyle.db_value, Alignment.Center, 0, false);
        /// <summary>Value on white, bold (the active entry).</summary>
        public static readonly HtmlTabFieldFormat FormatWhiteValueActive = Format(HtmlStyle.Result, Alignment.Center, 0, false);

        /// <summary>Empty cell without style.</summary>
        public static readonly HtmlTabFieldFormat FormatEmptyValue = Format(HtmlStyle.None, Alignment.Left, 0, false);
        /// <summary>Empty cell 5 pixels wide (spacer column).</summary>
        public static readonly HtmlTabFieldFormat FormatEmptyValue5 = Format(HtmlStyle.None, Alignment.Left, 5, false);

        /// <summary>Row legend (first column).</summary>
        public static readonly HtmlTabFieldFormat FormatVLegende = Format(HtmlStyle.TableHeader, Alignment.Left, 0, false);
        /// <summary>Row legend on a light background.</summary>
        public static readonly HtmlTabFieldFormat FormatVLegendeBright = Format(HtmlStyle.TableLabel, Alignment.Left, 0, false);
        /// <summary>Row legend on a light background.</summary>
        public static readonly HtmlTabFieldFormat FormatVLegendBright = Format(HtmlStyle.TableLabel, Alignment.Left, 0, false);
        /// <summary>Row legend of a sub entry.</summary>
        public static readonly HtmlTabFieldFormat FormatVSubLegend = Format(HtmlStyle.CellComment, Alignment.Left, 0, false);

        /// <summary>Column legend, dark blue.</summary>
        public static readonly HtmlTabFieldFormat FormatHLegendBlue = Format(HtmlStyle.HeaderBlue, Alignment.Center, 0, false);
        /// <summary>Column legend, dark blue, left aligned.</summary>
        public static readonly HtmlTabFieldFormat FormatHLegendBlueII = Format(HtmlStyle.HeaderBlue, Alignment.Left, 0, false);
        /// <summary>Single legend line over a table, dark blue.</summary>
        public static readonly HtmlTabFieldFormat FormatSingleLegendBlue = Format(HtmlStyle.HeaderBlue, Alignment.Left, 100, true);
        /// <summary>Column legend, light blue.</summary>
        public static readonly HtmlTabFieldFormat FormatHLegendBlueBright = Format(HtmlStyle.TableHeader, Alignment.Center, 0, false);
        /// <summary>Column legend, light blue, 400 pixels wide.</summary>
        public static readonly HtmlTabFieldFormat FormatHLegendBlueBright400 = Format(HtmlStyle.TableHeader, Alignment.Center, 400, false);
        /// <summary>Column legend, very light blue.</summary>
        public static readonly HtmlTabFieldFormat FormatHLegendBlueUltraBright = Format(HtmlStyle.Lite, Alignment.Center, 0, false);
        /// <summary>Column legend, red (fault).</summary>
        public static readonly HtmlTabFieldFormat FormatHLegendRed = Format(HtmlStyle.Red, Alignment.Center, 0, false);
        /// <summary>Column legend, red, left aligned.</summary>
        public static readonly HtmlTabFieldFormat FormatHLegendRedLeft = Format(HtmlStyle.Red, Alignment.Left, 0, false);
        /// <summary>Column legend, yellow (warning).</summary>
        public static readonly HtmlTabFieldFormat FormatHLegendYellow = Format(HtmlStyle.Warning, Alignment.Center, 0, false);
    }
}

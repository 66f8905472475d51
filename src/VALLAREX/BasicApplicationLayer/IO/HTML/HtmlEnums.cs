namespace VALLAREX.BasicApplicationLayer.IO.HTML
{
    /// <summary>
    /// Horizontal alignment of a table cell or row. The callers name the same alignment in
    /// several spellings; those spellings share one value.
    /// </summary>
    public enum Alignment
    {
        None,
        Left,
        Center,
        Right,
        Justified,
        Top,
        Universal,
        topBORl,
        left = Left,
        LEFT = Left,
        l = Left,
        AlignLeft = Left,
        center = Center,
        CENTER = Center,
        c = Center,
        ALIGN_CENTER = Center,
        AlignCenter = Center,
        AlignMiddle = Center,
        right = Right,
        RIGHT = Right,
        AlignRight = Right,
    }

    /// <summary>
    /// Vertical alignment of a table cell or row.
    /// </summary>
    public enum Valignment
    {
        None,
        Top,
        Middle,
        Baseline,
        topBORl,
        bottomBORl,
        top = Top,
        TOP = Top,
        VA_TOP = Top,
        middle = Middle,
        Center = Middle,
        CENTER = Middle,
        center = Middle,
        vcenter = Middle,
        m = Middle,
        AlignMiddle = Middle,
        AlignVMiddle = Middle,
    }

    /// <summary>
    /// Name of the frame (or window) a link or frame opens in.
    /// </summary>
    public enum Target
    {
        _self,
        _blank,
        _top,
        Blank,
        blank,
        top,
        bottom,
        main,
        Content,
        ContentPage,
        Document,
        FleetReportLeftFrame,
        FrameBottom,
        FrameTop,
        Navigation,
        Right,
        ServiceReportRightFrame,
        SpecialRightFrame,
        frameContent,
    }

    /// <summary>
    /// CSS class written into the class attribute of a tag (the name of the member is the
    /// class name). None, NONE, none and NoStyle write no class.
    /// </summary>
    public enum HtmlStyle
    {
        None, NONE, none, NoStyle,
        AlignLeft, Attention, Automatic, Blue, BlueCourier, Bold_Underline_Fat_Black_10_Arial, Bright,
        CellComment, CenteredBlue, ColorBlack, DEFAULT, Default, DefaultFontProp, DefaultStyle, External,
        Fat_Black_11_Arial, FieldsEcuInfo, FitInPage, FlexDataLegend, Full, GreyCourier, H1, Header, HeaderBlack,
        HeaderBlue, HeaderBlueTitel1, HeaderMediumBold, HeaderMediumItalic, HeaderTableCellBlack, HeaderTableCellb,
        Heading2, HtmlTable3, INFO, IconCenter, Info, Information, Left, LegendEntryHigh, LegendEntryLow, Lite, Low,
        Message, MessageStyle, Message_Attention, Messagebox, MsgGreen, Neutral, Normal, NormalBlack,
        NothingSpecial, OkMessage, PngTransparent, Red, Regular, ReportLightBold, ReportLightLeft, Result,
        RuntimeReportValue, STYLE01, STYLE_MSG_ATTENTION, STYLE_MSG_INFO, Small, SmartpageDiva, Stand, Standard,
        StandardMessage, StartpageHeader, StartpageHeadervalue, Style, StyleInfo, TabContent11, TableBold,
        TableCellInfo, TableHeader, TableLabel, TableValue, Text, TextB, TextBU, Type1, Underline_Fat_Blue_14_Arial,
        Verdana_10_Black, Verdana_10_Blau, WBlackCourierAlign, Warning, bodyTableRow, center, comment, comment01,
        comment02, content_headline, db_name, db_value, h2, header, headerBold, hsHTMLText, info, red,
        service_WichValueIsTester, service_details01, service_details02, standard, standardText, style1, style2,
        tab01, tabelCommentCommentRDB, tableClass, tableClassLightGrayTransparent, text_5, text_6, title, vehicle,

        // modifier class, combined with another class by "|"
        Margin = 0x10000,
    }
}

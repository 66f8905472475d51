namespace VALLAREX.BasicApplicationLayer.IO.HTML
{
    /// <summary>
    /// A piece of finished HTML markup, as HTMLWriter.CreateMessage gives it; it reads as its
    /// markup wherever a string is expected.
    /// </summary>
    public class HTMLString
    {
        private readonly string html;

        public HTMLString(string html)
        {
            this.html = html ?? string.Empty;
        }

        public override string ToString()
        {
            return html;
        }

        public static implicit operator string(HTMLString value)
        {
            return value == null ? null : value.html;
        }
    }
}

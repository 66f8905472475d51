namespace VALLAREX.BasicApplicationLayer.Settings
{
    /// <summary>
    /// Language of the description texts (runtime data, help pages); the name is the language
    /// code used in their file names.
    /// </summary>
    public enum LanguageCodesDescription
    {
        de,
        en,
        es,
        it,
        pl,
        zh,
    }
}

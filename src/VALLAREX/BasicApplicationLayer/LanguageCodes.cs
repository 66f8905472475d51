namespace VALLAREX.BasicApplicationLayer
{
    /// <summary>
    /// Language of the user interface, held as its language code (de, en, es, it, pl, zh);
    /// ToString gives the code. The pages name each language in several ways (de_DE, Deutsch,
    /// GERMAN ...) and switch on those names, and they compare the text with the code, so every
    /// name is a constant holding the code and the value converts to and from the code.
    /// </summary>
    public struct LanguageCodesControl
    {
        public const string de = "de";
        public const string en = "en";
        public const string es = "es";
        public const string it = "it";
        public const string pl = "pl";
        public const string zh = "zh";

        public const string de_DE = de, Deutsch = de, GERMAN = de, Internal = de, Default = de;
        public const string en_EN = en, English = en, ENGLISH = en, EN = en;
        public const string es_ES = es, Spanish = es, Espaniol = es, SPANISH = es, ES = es;
        public const string it_IT = it, Italian = it, Italiano = it, ITALY = it, IT = it;
        public const string pl_PL = pl, Polish = pl, Polski = pl, POLSKI = pl, PL = pl;
        public const string zh_zh = zh;

        private readonly string code;

        private LanguageCodesControl(string code)
        {
            this.code = code;
        }

        public static implicit operator LanguageCodesControl(string code)
        {
            return new LanguageCodesControl(code);
        }

        public static implicit operator string(LanguageCodesControl language)
        {
            return language.ToString();
        }

        /// <summary>The language code; English when none is set.</summary>
        public override string ToString()
        {
            return code ?? en;
        }
    }

    /// <summary>
    /// Unit system of the report values: SI (km, km/h, °C), US (miles, mph, °F) or the expert
    /// view with engineering units (m). The pages name each system in several ways.
    /// </summary>
    public enum Units
    {
        SI,
        US,
        Expert,

        si = SI, metric = SI, METRIC = SI, SI_Units = SI, EUROPE = SI, INTERNATIONAL = SI, kilometer = SI,
        us = US, US_Units = US, UNITED_STATES = US, ImperialUnit = US, IMPERIAL = US, ClassicUS = US, Nonmetric = US, mile = US,
        ET_Units = Expert, CHM = Expert, meter = Expert, MetricSI = Expert,
    }
}

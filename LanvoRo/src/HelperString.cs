namespace LanvoRo
{
    public static class HelperString
    {
        /// <summary>
        /// The first length characters of the string, or the whole string when it is shorter.
        /// </summary>
        public static string Left(string value, int length)
        {
            if (value.Length <= length)
                return value;
            return value.Substring(0, length);
        }

        /// <summary>
        /// The text of the given language; l1 when the language is l1 or its text is empty
        /// (PridalinMultilanguageString.GetStringByLanguage).
        /// </summary>
        public static string GetStringByLanguage(LanvoRoLanguageTypesEnum language, string l1, string l2, string l3)
        {
            return new PridalinMultilanguageString() { L1 = l1, L2 = l2, L3 = l3 }.GetStringByLanguage(language);
        }
    }
}

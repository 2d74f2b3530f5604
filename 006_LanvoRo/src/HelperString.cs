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
        /// The text of the given language; l1 when the language is l1 or its text is empty (as
        /// PridalinMultilanguageString.GetStringByLanguage).
        /// </summary>
        public static string GetStringByLanguage(LanvoRoLanguageTypesEnum language, string l1, string l2, string l3)
        {
            switch (language)
            {
                case LanvoRoLanguageTypesEnum.l2:
                    return string.IsNullOrEmpty(l2) ? l1 : l2;
                case LanvoRoLanguageTypesEnum.l3:
                    return string.IsNullOrEmpty(l3) ? l1 : l3;
                default:
                    return l1;
            }
        }
    }
}

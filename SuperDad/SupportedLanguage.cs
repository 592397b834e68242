namespace SuperDad
{
    /// <summary>
    /// Matched by name against App.AppLanguage, the lower-cased display name of the culture.
    /// </summary>
    public enum SupportedLanguage
    {
        english,
        italian,
        spanish
    }

    /// <summary>
    /// Stored in BabyName.Gender as its name, "male" or "female".
    /// </summary>
    public enum BabyGender
    {
        male,
        female
    }
}

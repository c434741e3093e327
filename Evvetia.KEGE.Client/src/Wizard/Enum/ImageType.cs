namespace Evvetia.KEGE.Client.Wizard.Enum
{
    /// <summary>
    /// The state a status picture shows. None is the state of a picture nobody has set yet, so a
    /// fresh picture never counts as Good.
    /// </summary>
    public enum ImageType
    {
        None,
        Good,
        Warning,
        Bad,
        Info,
        Find,
        HasValue
    }
}

namespace Evvetia.Kege.ExaminationComponent.Logger
{
    /// <summary>
    /// Level of a message raised through ExaminationControl.Log.
    /// </summary>
    public enum LoggerLevel
    {
        Info,
        Error
    }
}

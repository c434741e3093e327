namespace Evvetia.Kege.ExaminationComponent.Controls
{
    /// <summary>
    /// Which arrow a ButtonToRightLeftControl shows: back (Left) or forward (Right).
    /// </summary>
    public enum ButtonToRightLeftEnum
    {
        Left,
        Right
    }
}

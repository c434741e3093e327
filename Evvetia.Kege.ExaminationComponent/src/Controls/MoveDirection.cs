namespace Evvetia.Kege.ExaminationComponent.Controls
{
    /// <summary>
    /// Scroll direction of the task ribbon. Stop is the default, so the scroll loop rests until an
    /// arrow is pressed. Top moves the content up (towards later tasks), Bottom moves it down
    /// (towards the first task).
    /// </summary>
    public enum MoveDirection
    {
        Stop = 0,
        Top,
        Bottom
    }
}

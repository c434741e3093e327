namespace Evvetia.Kege.ExaminationComponent.Controls
{
    /// <summary>
    /// Passed with a task button click: where the ribbon stood before. A handler sets Cancel to
    /// keep the previous task selected.
    /// </summary>
    public class ButtonClickArg
    {
        public int PreviosPdfPageNumber { get; set; }
        public int PreviosQuestionNumber { get; set; }
        public bool Cancel { get; set; }
    }
}

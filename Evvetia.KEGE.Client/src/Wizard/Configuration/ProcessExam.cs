/*
 * Exam stage, either preparation or the exam itself, with Russian labels.
 */
using System.ComponentModel;

namespace Evvetia.KEGE.Client.Wizard.Configuration
{
    public enum ProcessExam
    {
        [Description("Подготовка")]
        Preparation,

        [Description("Сдача экзамена")]
        Exam
    }
}

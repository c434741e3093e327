// Stand-in for the maker's Evvetia.Common library (not served by any registry): the actions written
// to the station's journal. Info is first, so an entry made without an action reads as Info.
namespace Evvetia.Common.Infrastructure.Enums
{
    public enum ActionEnum
    {
        Info,
        ge,
        ege,
        WizardAuditotiumInfo,
        DataSourceFrom,
        ChangeExamCode,
        GenerationActivationCode,
        ProverkaCsp,
        ContainerSelected,
        GozReadyToExam,
        EvvetiaLoad,
        CountOfReadAttempts,
        RemovePackage,
        SelectedReservePackage,
        DeletedReservePackage,
        KeyPasswordFileloadSuccess,
        OrganizatorStart,
        RegistrationInputStep,
        RegistrationNumberStep,
        ScanRegistrationNumber,
        ShowInstructions,
        InstructionStep,
        AssignStatusActiveEVVETIA,
        StartExam,
        CheckedAnswersEvvetia
    }
}

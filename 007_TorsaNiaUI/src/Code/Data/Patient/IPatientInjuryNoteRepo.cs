/*
 * Declares an injury-note repository over the generic entity repo, adding no members.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientInjuryNoteRepo : IEntityRepoBase<PatientInjuryNoteModel>
{
}

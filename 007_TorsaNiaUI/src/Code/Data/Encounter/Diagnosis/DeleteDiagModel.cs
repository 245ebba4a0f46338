/*
 * Request type for deleting a diagnosis; every member comes from DeleteDiagModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public class DeleteDiagModel : DeleteDiagModelBase { }

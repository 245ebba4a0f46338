/*
 * Hospitalization entry that starts unrestricted and stamped with the local current time. It
 * exposes its key as Id and always files under the Hospitalizations folder.
 */
using System;


namespace TorsaNia.UI.Code.Data.Problem
{
  public sealed class PatientHospitalizationModel : PatientHospitalizationModelBase, IProblemEditorModelBase
  {
    public PatientHospitalizationModel()
    {
      Restricted = false;
      CreateDate = DateTime.Now;
    }

    public int? Id { get { return PatientHospitalizationId; } }
    public ProblemListFolderType FolderType { get { return ProblemListFolderType.Hospitalizations; } }
  }
}

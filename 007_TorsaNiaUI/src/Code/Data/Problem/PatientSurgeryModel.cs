/*
 * Surgery entry that starts unrestricted and stamped with the local current time. It exposes its
 * key as Id and always files under the Surgeries folder.
 */
using System;

namespace TorsaNia.UI.Code.Data.Problem
{
  public sealed class PatientSurgeryModel : PatientSurgeryModelBase, IProblemEditorModelBase
  {
    public PatientSurgeryModel()
    {
      Restricted = false;
      CreateDate = DateTime.Now;
    }
    public int? Id { get { return PatientSurgeryId; } }
    public ProblemListFolderType FolderType { get { return ProblemListFolderType.Surgeries; } }
  }
}

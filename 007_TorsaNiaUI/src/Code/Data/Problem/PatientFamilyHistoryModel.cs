/*
 * Family-history entry that starts unrestricted and stamped with the local current time. It
 * reports its own key and always files under the FamilyHistory folder for the problem editor.
 */
using System;


namespace TorsaNia.UI.Code.Data.Problem
{
  public sealed class PatientFamilyHistoryModel : PatientFamilyHistoryModelBase, IProblemEditorModelBase
  {
    public PatientFamilyHistoryModel()
    {
      Restricted = false;
      CreateDate = DateTime.Now;
    }

    public int? Id { get { return PatientFamilyHistoryId; } }
    public ProblemListFolderType FolderType { get { return ProblemListFolderType.FamilyHistory; } }
  }
}

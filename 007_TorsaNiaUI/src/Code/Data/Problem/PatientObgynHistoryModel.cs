/*
 * OB-GYN history entry that starts unrestricted and stamped with the local current time. It
 * exposes its key as Id and always files under OBGYNHistory.
 */
using System;


namespace TorsaNia.UI.Code.Data.Problem
{
  public sealed class PatientObgynHistoryModel : PatientObgynHistoryModelBase, IProblemEditorModelBase
  {
    public PatientObgynHistoryModel()
    {
      Restricted = false;
      CreateDate = DateTime.Now;
    }

    public int? Id { get { return PatientObgynHistoryId; } }
    public ProblemListFolderType FolderType { get { return ProblemListFolderType.OBGYNHistory; } }
  }
}

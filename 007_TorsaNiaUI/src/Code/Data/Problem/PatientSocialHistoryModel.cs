/*
 * Social-history entry that starts unrestricted and stamped with the local current time. It
 * exposes its key as Id and always files under SocialHistory.
 */
using System;


namespace TorsaNia.UI.Code.Data.Problem
{
  public sealed class PatientSocialHistoryModel : PatientSocialHistoryModelBase, IProblemEditorModelBase
  {
    public PatientSocialHistoryModel()
    {
      Restricted = false;
      CreateDate = DateTime.Now;
    }

    public int? Id { get { return PatientSocialHistoryId; } }
    public ProblemListFolderType FolderType { get { return ProblemListFolderType.SocialHistory; } }
  }
}

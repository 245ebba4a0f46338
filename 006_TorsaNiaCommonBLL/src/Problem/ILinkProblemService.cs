/*
 * Links a patient problem to other records: LinkProblem takes a linked-item type and a list of
 * ids, while LinkToEncounter takes a single encounter id.
 */
using SelveMex.Common.BLL.User;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Problem
{
    public interface ILinkProblemService
    {
        LinkProblemResponse LinkProblem(DravivelUserBLL currentUser, SelveMex.Common.BLL.Problem.ProblemLinkedItemType linkedItemType, List<int> idsToLink, SelveMex.Common.BLL.Problem.PatientProblemBLL problem);
        LinkProblemResponse LinkToEncounter(DravivelUserBLL currentUser, SelveMex.Common.BLL.Problem.PatientProblemBLL problem, int encId);
    }
}

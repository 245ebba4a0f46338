// Stand-in for the framework's check that a diagnosis code is already on a patient's problem list.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelveMex.Common.BLL.Problem
{
    public static class PatientProblemDuplicateDetector
    {
        /// <summary>The problem among others, other than problem itself, that has the code; null when none has it.</summary>
        public static PatientProblemBLL GetDuplicateDiag(string code, PatientProblemBLL problem, IEnumerable<PatientProblemBLL> others)
        {
            if (string.IsNullOrEmpty(code))
                return null;
            return others.FirstOrDefault(p => !ReferenceEquals(p, problem)
                && (problem == null || p.PatientProblemId != problem.PatientProblemId)
                && string.Equals(p.SourceCode, code, StringComparison.OrdinalIgnoreCase));
        }
    }
}

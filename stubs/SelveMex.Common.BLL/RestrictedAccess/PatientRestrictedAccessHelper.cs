// Stand-in for the framework's restricted check of finder rows: each row of a patient is marked with
// whether the current user may open it, and the rows are kept (a list shows restricted patients
// greyed out).
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using SelveMex.Common.BLL.ORMapping;

namespace SelveMex.Common.BLL.RestrictedAccess
{
    public static class PatientRestrictedAccessHelper
    {
        private class Result
        {
            public bool CanAccess;
        }

        private static readonly ConditionalWeakTable<EntityBase, Result> Results = new ConditionalWeakTable<EntityBase, Result>();

        /// <summary>Marks each row with the answer of the cache for its PATIENT_ID; the rows are returned as they are.</summary>
        public static List<T> ApplyRestrictedCheck<T>(this IEnumerable<T> rows, IRestrictedAccessCache cache) where T : EntityBase
        {
            List<T> list = rows as List<T> ?? rows.ToList();
            foreach (T row in list)
            {
                int? patientId = row.Map.FieldOfProperty("PatientId")?.Get(row) as int?;
                Results.Remove(row);
                Results.Add(row, new Result { CanAccess = cache.CurrentUserCanAccess2(patientId) });
            }
            return list;
        }

        /// <summary>
        /// Whether the user may open the row's patient, as ApplyRestrictedCheck marked it; a row it has
        /// not marked gives null when checkedOnly, else true.
        /// </summary>
        public static bool? CheckRestricted(this EntityBase row, bool checkedOnly)
        {
            return Results.TryGetValue(row, out Result result) ? result.CanAccess : checkedOnly ? (bool?)null : true;
        }
    }
}

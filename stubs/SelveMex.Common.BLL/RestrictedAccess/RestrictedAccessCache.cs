// Stand-in for the framework's restricted patient access: a patient marked RESTRICT_ACCESS is open only
// to users with GlobalRestrictedAccess. Answers are kept for the life of the cache (one request).
using System;
using System.Collections.Generic;
using System.Data;
using SelveMex.Common.BLL.User;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared.DI;

namespace SelveMex.Common.BLL.RestrictedAccess
{
    public interface IRestrictedAccessCache
    {
        bool CurrentUserCanAccess2(int? patientId);
    }

    public class RestrictedAccessCache : IRestrictedAccessCache
    {
        private readonly DravivelUserBLL user;
        private readonly BaseDAL dal;
        private readonly Dictionary<int, bool> answers = new Dictionary<int, bool>();

        public RestrictedAccessCache([CurrentUser] DravivelUserBLL user, [ConnectionString] string connectionString)
        {
            this.user = user;
            dal = new BaseDAL(new DALConfig(connectionString));
        }

        /// <summary>True for no patient, an unrestricted one, or a user with global restricted access.</summary>
        public bool CurrentUserCanAccess2(int? patientId)
        {
            if (!patientId.HasValue)
                return true;
            if (!answers.TryGetValue(patientId.Value, out bool canAccess))
            {
                DataTable t = dal.AdHocSelect("SELECT RESTRICT_ACCESS FROM PATIENT WHERE PATIENT_ID = @p0", "PATIENT",
                    new object[] { patientId.Value }).Tables[0];
                bool restricted = t.Rows.Count > 0 && !(t.Rows[0][0] is DBNull) && Convert.ToBoolean(t.Rows[0][0]);
                canAccess = !restricted || user.GlobalRestrictedAccess == true;
                answers[patientId.Value] = canAccess;
            }
            return canAccess;
        }
    }
}

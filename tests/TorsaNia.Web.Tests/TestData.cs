/*
 * Builds and saves the database records the Web API tests need, using a shared entity factory and
 * finder on the test connection string. Each builder sets the required fields to fixed values,
 * saves the entity and returns it, so callers can read the ids made on save. Division 1 and chart
 * template 1 must already exist in the test database. OpenEncounter instead makes its encounter
 * through a WebApiHost and asserts a 200 before returning the JSON body.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Web.Tests
{
    /// <summary>Records the Web API tests work on, each named with a tag of its own.</summary>
    internal static class TestData
    {
        /// <summary>
        /// Static and shared by every test class; both are built once, when this class is first
        /// used.
        /// </summary>
        public static readonly IEntityFactory Factory = new EntityFactory(TestDb.ConnectionString);
        public static readonly IEntityFinder Finder = new EntityFinder(TestDb.ConnectionString);

        /// <summary>
        /// "t" followed by the first 12 hex characters of a new GUID in "N" format (no hyphens): 13
        /// characters, unique per call and plain enough to put in a URL.
        /// </summary>
        public static string Tag() => "t" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// The patient's last name is the caller's tag; restricted sets RestrictAccess and defaults
        /// to false.
        /// </summary>
        public static PatientBLL Patient(string lastName, bool restricted = false)
        {
            PatientBLL p = Factory.Create<PatientBLL>();
            p.LastName = lastName;
            p.FirstName = "Pat";
            p.RestrictAccess = restricted;
            p.Save();
            return p;
        }

        /// <summary>An active, searchable clinical code of the given kind, saved.</summary>
        public static T ClinicalCode<T>(string code, string description, ClinicalCodeType type, Action<T> set = null) where T : SelveMex.Common.BLL.Lookup.ClinicalCodeBLL
        {
            T c = Factory.Create<T>();
            c.Code = code;
            c.Description = description;
            c.CodeType = type;
            // default gives the enum member with value 0.
            c.CodeSource = default(ClinicalCodeSource);
            c.ShowOnStatement = false;
            c.Searchable = true;
            c.Active = true;
            c.Restricted = false;
            c.Billable = false;
            // set runs after the defaults and before Save, so a caller can override any of them.
            set?.Invoke(c);
            c.Save();
            return c;
        }

        /// <summary>An open encounter of the patient in the seeded division.</summary>
        public static EncounterBLL Encounter(int patientId)
        {
            EncounterBLL e = Factory.Create<EncounterBLL>();
            e.PatientId = patientId;
            // The encounter is placed in division 1 with chart template 1.
            e.DivisionId = 1;
            e.EncounterType = default(EncounterType);
            // DateTime.Today is the date with a midnight time.
            e.EncounterDate = DateTime.Today;
            e.ChartTemplateId = 1;
            e.Locked = false;
            e.Finalized = false;
            e.CodeComplete = false;
            e.Active = true;
            e.Restricted = false;
            e.Save();
            return e;
        }

        /// <summary>An encounter of the patient opened through the Web API (from the appointment given), as the encounter screen answers it.</summary>
        public static Newtonsoft.Json.Linq.JToken OpenEncounter(WebApiHost api, PatientBLL patient, int? appointmentId = null)
        {
            // The controller builds and saves the encounter itself, with the signed-in user as
            // provider; appointmentId may be null.
            var (status, encounter) = api.Post("api/Encounter", new
            {
                PatientId = patient.PatientId,
                AppointmentId = appointmentId,
                ChartTemplateId = 1,
                DivisionId = 1,
                ProviderId = api.User.DravivelUserId,
                EncounterType = EncounterType.Other,
                EncounterDate = DateTime.Now,
                Active = true,
            });
            // The assert here stops the calling test at once if the encounter could not be opened.
            Xunit.Assert.Equal(System.Net.HttpStatusCode.OK, status);
            return encounter;
        }

        /// <summary>A user of the seeded division without global restricted access.</summary>
        public static DravivelUserBLL User(string userName)
        {
            // The user name is also the last name, so the user's display name becomes "tag,
            // Staff".
            DravivelUserBLL u = Factory.Create<DravivelUserBLL>();
            u.UserName = userName;
            u.LastName = userName;
            u.FirstName = "Staff";
            u.Active = true;
            u.IsAdministrator = false;
            u.GlobalRestrictedAccess = false;
            u.DivisionId = 1;
            u.Save();
            // The access row needs the user's id, so it is saved only after the user.
            DivisionAccessBLL access = Factory.Create<DivisionAccessBLL>();
            access.DravivelUserId = u.DravivelUserId;
            access.DivisionId = 1;
            access.Active = true;
            access.Save();
            return u;
        }
    }
}

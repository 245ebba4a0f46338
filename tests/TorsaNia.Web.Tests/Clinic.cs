using System;
using System.Linq;
using System.Reflection;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading;
using Ninject;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Web.Util.Jwt;
using TorsaNia.Web.Util.Providers;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// 006's services as the Web API's kernel builds them (NinjectWebCommon with the ".Reg" modules),
    /// for the seeded user admin (the request's principal), and the records the tests work on.
    /// </summary>
    internal class Clinic
    {
        public Clinic()
        {
            _ = new[] { typeof(SelveMex.Common.Reg.CommonReg), typeof(Reg.CommonSharedReg) };
            Kernel = (IKernel)typeof(NinjectWebCommon).GetMethod("CreateKernel", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Finder = Kernel.Get<IEntityFinder>();
            Factory = Kernel.Get<IEntityFactory>();
            Admin = Finder.Search<DravivelUserBLL>("", new Predicate("USER_NAME", Operator.Equal, "admin")).Single();
            // Outside a request the signed-in user (as the JWT names it) is the thread's principal; the
            // entities' common fields read it too.
            Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity(new[]
            {
                new Claim(ClaimTypes.Name, "admin"), new Claim(PrivateClaims.Id, Admin.DravivelUserId.ToString())
            }, "Bearer"));
            Kernel.Bind<IPrincipal>().ToMethod(c => Thread.CurrentPrincipal).WhenInjectedInto<DravivelUserBLLProvider>();
        }

        public IKernel Kernel { get; }

        public IEntityFinder Finder { get; }

        public IEntityFactory Factory { get; }

        public DravivelUserBLL Admin { get; }

        public T Get<T>() => Kernel.Get<T>();

        /// <summary>A name no earlier run has used.</summary>
        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 12);

        public PatientBLL NewPatient()
        {
            var patient = Factory.Create<PatientBLL>();
            patient.LastName = Unique("Test");
            patient.FirstName = "Pat";
            patient.DateOfBirth = new DateTime(1990, 1, 2);
            patient.Save();
            return patient;
        }

        /// <summary>A new encounter of a new patient in admin's division, with its note, made by the encounter service.</summary>
        public EncounterBLL NewEncounter()
        {
            PatientBLL patient = NewPatient();
            EncounterResponse response = Get<IEncounterService>().NewEncounter(new NewEncounterArg
            {
                PatientId = patient.PatientId,
                ChartTemplateId = 1,
                DivisionId = Admin.DivisionId,
                ProviderId = Admin.DravivelUserId,
                EncounterType = EncounterType.Other,
                EncounterDate = DateTime.Now,
                Active = true,
            }, Admin);
            Assert.Null(response.Error);
            return response.Encounter;
        }

        /// <summary>What the UI sends for a new encounter (008's AddEncounterModel).</summary>
        public class NewEncounterArg : BaseSimple, IAddEncounterArg
        {
            public int? PatientId { get; set; }
            public int? ChartTemplateId { get; set; }
            public int? AppointmentId { get; set; }
            public int? DivisionId { get; set; }
            public int? DradaraRenewalTaskId { get; set; }
            public DradaraRenewalStatus? DradaraRenewalStatus { get; set; }
            public string ReplaceNote { get; set; }
            public int? EncounterLength { get; set; }
            public int? ProviderId { get; set; }
            public int? ProviderOfRecordId { get; set; }
            public int? EncounterTagId { get; set; }
            public EncounterType? EncounterType { get; set; }
            public DateTime? EncounterDate { get; set; }
            public string ReasonForEncounter { get; set; }
            public int? PatientPlanId { get; set; }
            public bool? Active { get; set; }
            public string Note { get; set; }
            public bool? PublishedToPortal { get; set; }
            public string DoNotPublishReason { get; set; }
        }

        /// <summary>The encounter's note as stored now.</summary>
        public EncounterNoteBLL Note(EncounterBLL encounter) =>
            Finder.Search<EncounterNoteBLL>("", new Predicate("ENCOUNTER_ID", Operator.Equal, encounter.EncounterId)).Single();
    }
}

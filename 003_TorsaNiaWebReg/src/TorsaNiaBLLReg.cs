/*
 * Maps business-layer interfaces to the concrete classes that the Ninject kernel builds when those
 * interfaces are requested. Bindings with no scope are transient, so each resolution gives a fresh
 * instance. The two sanitizer bindings are the exception: each is built once by a factory method
 * and then shared.
 */
using SelveMex.Common.BLL.Medication.Dradara;
using TorsaNia.Common.BLL.Allergy;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Encounter.Diagnosis;
using TorsaNia.Common.BLL.Encounter.Forms;
using TorsaNia.Common.BLL.Encounter.HealthResource;
using TorsaNia.Common.BLL.Encounter.Immunization;
using TorsaNia.Common.BLL.Encounter.Injury;
using TorsaNia.Common.BLL.Encounter.Lab;
using TorsaNia.Common.BLL.Encounter.Medication;
using TorsaNia.Common.BLL.Encounter.Procedure;
using TorsaNia.Common.BLL.Encounter.Problem;
using TorsaNia.Common.BLL.Encounter.Radiology;
using TorsaNia.Common.BLL.Encounter.Vital;
using TorsaNia.Common.BLL.Immunization;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Common.BLL.Logon;
using TorsaNia.Common.BLL.OutsideMedication;
using TorsaNia.Common.BLL.Problem;
using TorsaNia.Common.BLL.Scheduling;
using TorsaNia.Common.BLL.Util.Html;
using TorsaNia.Common.BLL.Util.Locking;
using Ninject.Modules;

namespace TorsaNia.Web.Reg
{
    public class TorsaNiaBLLReg : NinjectModule
    {
        public override void Load()
        {
            Bind<ILogonHelper>().To<StandardLogonHelper>();
            Bind<I2FA>().To<TwoFactorImpl>();
            Bind<IEncounterService>().To<EncounterService>();
            Bind<IDiagnosisService>().To<DiagnosisService>();
            Bind<IProcedureService>().To<ProcedureService>();
            Bind<IInjuryService>().To<InjuryService>();
            Bind<ILabService>().To<LabService>();
            Bind<IProblemService>().To<ProblemService>();
            Bind<IImmunizationService>().To<ImmunizationService>(); 
            Bind<IPpdService>().To<PpdService>();
            Bind<IRadiologyService>().To<RadiologyService>();
            Bind<IEncounterFormService>().To<EncounterFormService>();
            Bind<IHealthResourceService>().To<HealthResourceService>();
            Bind<IVitalService>().To<VitalService>();
            Bind<IAllergyService>().To<AllergyService>();
            Bind<IOutsideMedicationService>().To<OutsideMedicationService>();
            // Binding a concrete class to itself lets it be requested by its own type; Ninject can
            // also resolve unbound concrete classes implicitly, so this makes the registration
            // explicit.
            Bind<FormObjectDispatcher>().To<FormObjectDispatcher>();
            // The lambda calls Sanitizer.InitForGeneralUse itself, so the kernel runs no Sanitizer
            // constructor, and every consumer of ISanitizer receives the returned object.
            Bind<ISanitizer>().ToMethod(a => Sanitizer.InitForGeneralUse()).InSingletonScope(); //Singleton scpe so that init call is only one time call and not per object creation
            // This is a separate singleton behind its own interface, produced by InitForCharting
            // rather than the general-use initializer.
            Bind<IChartNoteSanitizer>().ToMethod(a => Sanitizer.InitForCharting()).InSingletonScope(); //Singleton scpe so that init call is only one time call and not per object creation
            Bind<IEncounterPreconditionChecker>().To<EncounterPreconditionChecker>();
            Bind<ILockHelper>().To<LockHelper>();
            Bind<ISchedulingService>().To<SchedulingService>();
            Bind<IGroupApptSvc>().To<GroupApptSvc>();
            Bind<ILinkProblemService>().To<LinkProblemService>();
            Bind<IMedFillService>().To<MedFillService>();
            // This uses To rather than ToFactory, so calls run LITransactionFactory's own code
            // instead of a generated proxy.
            Bind<ILITransactionFactory>().To<LITransactionFactory>();
            Bind<IDradaraRenewalMedCreator>().To<DradaraRenewalMedCreator>();
        }
    }
}

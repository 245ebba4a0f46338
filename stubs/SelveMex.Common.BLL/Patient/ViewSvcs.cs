// Stand-in for the framework's services over the patient views: alerts, eligibilities, logs, plans,
// sports and images of a patient.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Patient
{
    /// <summary>The alerts of a patient; the preferences of the user asking come with the search.</summary>
    public class PatientAlertFinderViewSearchArgs
    {
        public PatientAlertFinderViewSearchArgs(IPrefMgr prefMgr)
        {
            PrefMgr = prefMgr;
        }

        public IPrefMgr PrefMgr { get; }

        public int? PatientId { get; set; }
    }

    public class PatientAlertFinderViewSvc : ViewSvcBase<PatientAlertFinderView>
    {
        public PatientAlertFinderViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The patient's alerts, the most critical first.</summary>
        public IEnumerable<PatientAlertFinderView> Search(TransBLL trans, PatientAlertFinderViewSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            return Search(trans, "CRITICALITY DESC, START_DATE DESC, PATIENT_ALERT_ID", preds);
        }
    }

    public class PatientEligibilityViewSvc : ViewSvcBase<PatientEligibilityView>
    {
        public PatientEligibilityViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The eligibilities matching the criteria given; ActiveOnly keeps those in effect today.</summary>
        public IEnumerable<PatientEligibilityView> Search(TransBLL trans, PatientEligibilitySearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ELIGIBILITY_ID", args.PatientEligibilityId);
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            preds.AddPredicate("ELIGIBILITY_ID", args.EligibilityId);
            IEnumerable<PatientEligibilityView> rows = Search(trans, "EFFECTIVE_DATE DESC, PATIENT_ELIGIBILITY_ID", preds);
            DateTime today = DateTime.Today;
            return args.ActiveOnly == true
                ? rows.Where(r => (r.EffectiveDate == null || r.EffectiveDate <= today) && (r.ExpirationDate == null || r.ExpirationDate >= today))
                : rows;
        }
    }

    public class PatientLogFinderViewSvc : ViewSvcBase<PatientLogFinderView>
    {
        public PatientLogFinderViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The patient's log entries, the latest first.</summary>
        public IEnumerable<PatientLogFinderView> GetPatientLogs(PatientBLL patient)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", patient.PatientId);
            return Search("CREATE_DATE DESC, PATIENT_LOG_ID", preds);
        }
    }

    public class PatientPlanViewSvc : ViewSvcBase<PatientPlanView>
    {
        public PatientPlanViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The patient plans matching the criteria given, in processing order.</summary>
        public IEnumerable<PatientPlanView> Search(PatientPlanFinderSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_PLAN_ID", args.PatientPlanId);
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            return Search("PRIORITY, PATIENT_PLAN_ID", preds);
        }

        /// <summary>
        /// The plans in effect on the date given; with no date, all of them, or with activeOnly those
        /// in effect today.
        /// </summary>
        public IEnumerable<PatientPlanView> GetPlansByDate(PatientPlanFinderSearchArgs args, DateTime? date, bool activeOnly)
        {
            DateTime? on = date?.Date ?? (activeOnly ? DateTime.Today : (DateTime?)null);
            return Search(args).Where(p => on == null
                                           || ((p.EffectiveDate == null || p.EffectiveDate.Value.Date <= on)
                                               && (p.ExpirationDate == null || p.ExpirationDate.Value.Date >= on))).ToList();
        }
    }

    public class PatientSportFinderViewSvc : ViewSvcBase<PatientSportFinderView>
    {
        public PatientSportFinderViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The patient's sports, the active ones first.</summary>
        public IEnumerable<PatientSportFinderView> GetPatientSports(TransBLL trans, PatientSportSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            return Search(trans, "ACTIVE DESC, SPORT_NAME, PATIENT_SPORT_ID", preds);
        }
    }

    public class PatientImageViewSvc : ViewSvcBase<PatientImageView>
    {
        public PatientImageViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// The images matching the criteria given whose type is one of imgTypeIds (the types the user
        /// has access to), the latest first.
        /// </summary>
        public IEnumerable<PatientImageView> Search(PatientImageSearchArgs args, int dravivelUserId, List<int> imgTypeIds)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_IMAGE_ID", args.PatientImageId);
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            preds.AddPredicate("ENCOUNTER_ID", args.EncounterId);
            preds.AddPredicate("REFERRAL_OUTBOUND_ID", args.ReferralOutboundId);
            preds.AddPredicate("REFERRAL_INBOUND_ID", args.ReferralInboundId);
            preds.AddPredicate("LAB_ID", args.LabId);
            preds.AddPredicate("RADIOLOGY_ID", args.RadiologyId);
            preds.AddPredicate("APPOINTMENT_ID", args.AppointmentId);
            preds.AddPredicate("ACCOMMODATION_APPLICATION_ID", args.AccommodationApplicationId);
            preds.AddPredicate("PATIENT_INJURY_ID", args.PatientInjuryId);
            preds.AddPredicate("PUBLISHED_TO_PORTAL", args.PublishedToPortal);
            IEnumerable<int> types = args.ImgTypeIds != null && args.ImgTypeIds.Count > 0 ? imgTypeIds.Intersect(args.ImgTypeIds) : imgTypeIds;
            preds.AddPredicate("IMG_TYPE_ID", types.ToList(), Operator.In);
            if (args.ExcludeExistingEncounterNoteImages)
                preds.AddPredicate(new Predicate("ENCOUNTER_NOTE_ID", Operator.IsNull));
            return Search("CREATE_DATE DESC, PATIENT_IMAGE_ID", preds);
        }
    }
}

namespace SelveMex.Common.BLL.ImageIndexing
{
    /// <summary>What a user may do with the images of one type.</summary>
    public class ImgTypeAccess
    {
        public int? ImgTypeId { get; set; }
        public bool CanAdd { get; set; }
        public bool CanEdit { get; set; }
        public bool CanDelete { get; set; }
        public bool CanPrint { get; set; }
    }

    /// <summary>
    /// The image types a user reaches through the image roles the user is in (IMG_ROLE_USER), and
    /// what each role allows with each type (IMG_ACCESS); the rights of several roles add up.
    /// </summary>
    public class ImgTypeFinder
    {
        private readonly IEntityFinder finder;

        public ImgTypeFinder(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The active image types the user has any access to.</summary>
        public List<ImgTypeBLL> GetDistinctImgTypes(int dravivelUserId)
        {
            List<int> typeIds = Accesses(dravivelUserId).Select(a => a.ImgTypeId.Value).Distinct().ToList();
            if (typeIds.Count == 0)
                return new List<ImgTypeBLL>();
            return finder.Search<ImgTypeBLL>("NAME", new Predicate("IMG_TYPE_ID", Operator.In, typeIds), new Predicate("ACTIVE", Operator.Equal, true));
        }

        public List<ImgTypeAccess> GetEffectiveAccess(int dravivelUserId)
        {
            return Accesses(dravivelUserId).GroupBy(a => a.ImgTypeId).Select(g => new ImgTypeAccess
            {
                ImgTypeId = g.Key,
                CanAdd = g.Any(a => a.AddImage == true),
                CanEdit = g.Any(a => a.EditImage == true),
                CanDelete = g.Any(a => a.DeleteImage == true),
                CanPrint = g.Any(a => a.PrintImage == true),
            }).ToList();
        }

        private List<ImgAccessBLL> Accesses(int dravivelUserId)
        {
            List<int> roleIds = finder.Search<ImgRoleUserBLL>("", new Predicate("DRAVIVEL_USER_ID", Operator.Equal, dravivelUserId))
                .Select(r => r.ImgRoleId.Value).ToList();
            if (roleIds.Count == 0)
                return new List<ImgAccessBLL>();
            List<int> activeRoles = finder.Search<ImgRoleBLL>("", new Predicate("IMG_ROLE_ID", Operator.In, roleIds), new Predicate("ACTIVE", Operator.Equal, true))
                .Select(r => r.ImgRoleId.Value).ToList();
            if (activeRoles.Count == 0)
                return new List<ImgAccessBLL>();
            return finder.Search<ImgAccessBLL>("", new Predicate("IMG_ROLE_ID", Operator.In, activeRoles));
        }
    }
}

namespace SelveMex.Common.BLL.Patient
{
    /// <summary>
    /// Builds the patient header title from a pattern in which [PropertyName] stands for that property
    /// of the patient (dates as short dates); with no pattern, the name, date of birth and institution id.
    /// </summary>
    public class PAInfoTitleHelper
    {
        public const string DefaultPattern = "[DisplayName]   DOB: [DateOfBirth]   ID: [Institutionid]";

        public string GetTitle(string pattern, PatientBLL patient, bool htmlEncode)
        {
            return System.Text.RegularExpressions.Regex.Replace(string.IsNullOrWhiteSpace(pattern) ? DefaultPattern : pattern, @"\[(\w+)\]", m =>
            {
                System.Reflection.PropertyInfo property = typeof(PatientBLL).GetProperty(m.Groups[1].Value);
                if (property == null)
                    return m.Value;
                object value = property.GetValue(patient);
                string text = value is DateTime d ? d.ToShortDateString() : value?.ToString() ?? "";
                return htmlEncode ? System.Net.WebUtility.HtmlEncode(text) : text;
            });
        }
    }
}

namespace SelveMex.Common.BLL.Patient.Forms
{
    public class PatientFormViewSvc : ViewSvcBase<PatientFormView>
    {
        public PatientFormViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The patient's forms, the latest first.</summary>
        public IEnumerable<PatientFormView> Search(PatientFormSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            return Search("CREATE_DATE DESC, PATIENT_FORM_ID", preds);
        }
    }
}

// Stand-in for the framework's patient finder service: the finder's paged search, and the patients a
// user opened last (PATIENT_FINDER_HISTORY).
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.FinderSearch
{
    public class PatientFinderViewSvc : ViewSvcBase<PatientFinderView>
    {
        /// <summary>How many of the patients a user opened last the finder offers.</summary>
        public const int MostRecentCount = 10;

        public PatientFinderViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>One page of the patients whose names begin with the names given and whose institution id is the one given.</summary>
        public IEnumerable<PatientFinderView> PagedSearch(PatientFinderSearchArgs args, PatientFinderPagingArg paging)
        {
            var preds = new SearchHelper();
            if (!string.IsNullOrEmpty(args.LastName))
                preds.AddPredicate("LAST_NAME", args.LastName, Operator.BeginsWith);
            if (!string.IsNullOrEmpty(args.FirstName))
                preds.AddPredicate("FIRST_NAME", args.FirstName, Operator.BeginsWith);
            if (!string.IsNullOrEmpty(args.InstitutionId))
                preds.AddPredicate("INSTITUTIONID", args.InstitutionId);
            return Search(paging.SortExpression, preds, new PagingArg("PATIENT_ID", paging.PageSize, paging.Page));
        }

        /// <summary>The patients the user opened last, the latest first.</summary>
        public List<PatientFinderView> GetMRU(int dravivelUserId)
        {
            var history = new SearchHelper();
            history.AddPredicate("DRAVIVEL_USER_ID", dravivelUserId);
            List<int> ids = Search<PatientFinderHistoryBLL>("ACCESS_DATE DESC", history, new PagingArg("PATIENT_FINDER_HISTORY_ID", MostRecentCount, 1))
                .Select(h => h.PatientId.Value).ToList();
            if (ids.Count == 0)
                return new List<PatientFinderView>();
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", ids, Operator.In);
            return Search("", preds).OrderBy(v => ids.IndexOf(v.PatientId.Value)).ToList();
        }
    }

    /// <summary>Records that a user opened a patient, for the finder's most recent list.</summary>
    public class PatientFinderHistoryUpdater
    {
        private readonly IEntityFinder finder;
        private readonly IEntityFactory factory;

        public PatientFinderHistoryUpdater(IEntityFinder finder, IEntityFactory factory)
        {
            this.finder = finder;
            this.factory = factory;
        }

        public void Update(int patientId, int dravivelUserId)
        {
            PatientFinderHistoryBLL entry = finder.Search<PatientFinderHistoryBLL>("",
                new Predicate("DRAVIVEL_USER_ID", Operator.Equal, dravivelUserId),
                new Predicate("PATIENT_ID", Operator.Equal, patientId)).FirstOrDefault();
            if (entry == null)
            {
                entry = factory.Create<PatientFinderHistoryBLL>();
                entry.DravivelUserId = dravivelUserId;
                entry.PatientId = patientId;
            }
            entry.AccessDate = DateTime.Now;
            entry.Save();
        }
    }

    [ClassDescription(TableName = "PATIENT_FINDER_HISTORY", FriendlyName = "Patient Finder History", DataAudited = false)]
    public class PatientFinderHistoryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_FINDER_HISTORY_ID")] public int? PatientFinderHistoryId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Required = true)] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true)] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ACCESS_DATE", Required = true)] public DateTime? AccessDate { get; set; }
    }
}

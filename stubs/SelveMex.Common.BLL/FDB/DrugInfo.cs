// Stand-in for the drug database's drug information link, DEA schedule, dosing instructions and monographs (no drug database is reached here: no link or monograph is offered, a drug's schedule is the one its last prescription recorded, its sig the one the drug finder keeps).
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.FDB
{
    public class MedicationUrlResult
    {
        public string Url { get; set; }

        public string Error { get; set; }
    }

    /// <summary>The address of the drug information page of a drug.</summary>
    public class MedicationUrlBuilder
    {
        public MedicationUrlResult GetURLResult(int medId) =>
            new MedicationUrlResult { Error = "No drug information source is available." };
    }

    /// <summary>The DEA schedule code of a drug (where the pharmacy given may differ, the same).</summary>
    public class DEAClassCodeFetcher
    {
        private readonly IEntityFinder finder;

        public DEAClassCodeFetcher(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public string Fetch(int medId, int? outsidePharmacyId) =>
            finder.Search<MedicationBLL>("MEDICATION_ID DESC", new Predicate("MEDID", Operator.Equal, medId), new Predicate("DEA_CODE", Operator.IsNotNull, null))
                .Select(m => m.DeaCode).FirstOrDefault();
    }

    /// <summary>The DEA schedules of controlled substances.</summary>
    public static class DEAControlledSubstances
    {
        public static readonly IReadOnlyList<string> Classes = new[] { "1", "2", "2N", "3", "3N", "4", "5" };
    }
}

namespace SelveMex.Common.BLL.FDB
{
    using System.Threading.Tasks;
    using SelveMex.Common.BLL.Medication;

    /// <summary>A drug's dosing instructions: here the one the drug finder keeps for it (common or not).</summary>
    public class SigHelper
    {
        private readonly IEntityFinder finder;

        public SigHelper(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public Task<List<Sig>> GetSigs(int medId, bool onlyCommon)
        {
            MedicationFinderView drug = finder.SafeLoad<MedicationFinderView>(medId);
            var sigs = new List<Sig>();
            if (!string.IsNullOrEmpty(drug?.Sig))
                sigs.Add(new Sig { FullOrderText = drug.Sig });
            return Task.FromResult(sigs);
        }
    }
}

namespace SelveMex.Common.BLL.FDB
{
    using System.Threading.Tasks;
    using SelveMex.Common.BLL.Medication;
    using SelveMex.Common.Shared;

    public class ProviderMonographs
    {
        public List<MonographItem> Items { get; set; } = new List<MonographItem>();
    }

    public class PatientMonograph
    {
        public MonographItem Monograph { get; set; }
    }

    /// <summary>An answer of the drug database's monograph service.</summary>
    public class MonographResponse<T>
    {
        public bool IsSuccessStatusCode { get; set; }

        public T Response { get; set; }
    }

    /// <summary>The drug database's monographs of a drug, for providers and for patients: no drug database is reached here, so none is found.</summary>
    public class MonographHelper
    {
        public Task<MonographResponse<ProviderMonographs>> GetProviderMonographsUrlsAsync(int? medid) =>
            Task.FromResult(new MonographResponse<ProviderMonographs> { IsSuccessStatusCode = false });

        public Task<MonographResponse<PatientMonograph>> GetPatientMonographUrlAsync(MedicationBLL medication) =>
            Task.FromResult(new MonographResponse<PatientMonograph> { IsSuccessStatusCode = false });
    }
}

using System.Collections.Concurrent;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// A caching repo for code folders for big folders that don't need updates.
    /// </summary>
    public class CachedCodeFolderRepo : ICachedCodeFolderRepo
    {
        private readonly IDiagnosticCodeRepo diagRepo;
        private readonly IClinicalCodeRepo clinicalCodeRepo;
        private readonly IMedicationCodeRepo medCodeRepo;

        /// <summary>
        /// Keyed by the search args Key, so two searches with the same key share one entry for the
        /// life of this instance.
        /// </summary>
        private readonly ConcurrentDictionary<string, RepoServiceResult<List<DiagCodeFolderModel>>> diagCache = new();
        private readonly ConcurrentDictionary<string, RepoServiceResult<List<ClinicalCodeFolderModel>>> clinCodeCache = new();
        private readonly ConcurrentDictionary<string, RepoServiceResult<List<MedicationViewCodeFolderModel>>> medCodeCache = new();

        public CachedCodeFolderRepo(IDiagnosticCodeRepo diagRepo, IClinicalCodeRepo clinicalCodeRepo, IMedicationCodeRepo medCodeRepo)
        {
            this.diagRepo = diagRepo;
            this.clinicalCodeRepo = clinicalCodeRepo;
            this.medCodeRepo = medCodeRepo;
        }

        /// <summary>
        /// Gets the diagnostic code folders based on the search args, and caches the results for future use.
        /// </summary>
        /// <param name="searchArgs"></param>
        /// <returns></returns>
        public async Task<RepoServiceResult<List<DiagCodeFolderModel>>> GetDiagCodeFolders(DiagCodeFolderSearchArgsModel searchArgs)
        {
            string key = searchArgs.Key;
            // Nothing is ever removed or refreshed, so a cached folder list is returned until the
            // instance is discarded.
            if (diagCache.ContainsKey(key))
            {
                return diagCache[key];
            }

            var res = await diagRepo.GetCodeFolders(searchArgs);
            // Failed results are returned but not cached, so the next call tries the server again.
            if (!res.Success)
            {
                return res;
            }

            // If another call stored this key first, the existing entry is kept and this result is
            // dropped.
            diagCache.AddOrUpdate(key, res, (_,v) => v);
            
            // Reads back from the cache so concurrent callers all get the same stored list.
            return diagCache[key];
        }

        /// <summary>
        /// Gets the clinical code folders based on the search args, and caches the results for future use.
        /// </summary>
        /// <param name="searchArgs"></param>
        /// <returns></returns>
        public async Task<RepoServiceResult<List<ClinicalCodeFolderModel>>> GetClinicalCodeFolders(ClinicalCodeFolderSearchArgsModel searchArgs)
        {
            string key = searchArgs.Key;
            if (clinCodeCache.ContainsKey(key))
            {
                return clinCodeCache[key];
            }

            var res = await clinicalCodeRepo.GetCodeFolders(searchArgs);
            if (!res.Success)
            {
                return res;
            }

            // Keeps any entry already stored for this key, as in the diagnostic folders.
            clinCodeCache.AddOrUpdate(key, res, (_, v) => v);

            return clinCodeCache[key];
        }

        /// <summary>
        /// Gets the medication code folders based on the search args, and caches the results for future use.
        /// </summary>
        /// <param name="searchArgs"></param>
        /// <returns></returns>
        public async Task<RepoServiceResult<List<MedicationViewCodeFolderModel>>> GetMedicationFolders(MedicationViewCodeFolderSearchArgsModel searchArgs)
        {
            string key = searchArgs.Key;
            if (medCodeCache.ContainsKey(key))
            {
                return medCodeCache[key];
            }

            var res = await medCodeRepo.Get(searchArgs);
            if (!res.Success)
            {
                return res;
            }

            // Keeps any entry already stored for this key, as in the diagnostic folders.
            medCodeCache.AddOrUpdate(key, res, (_, v) => v);

            return medCodeCache[key];

        }
    }
}

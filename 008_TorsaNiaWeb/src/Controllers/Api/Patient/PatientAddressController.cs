/*
 * Serves patient addresses through the shared paged entity controller base, filling in what the
 * base leaves open. It checks access for single entities and for lists against the
 * restricted-access cache. It adds a search filter on patient id and builds models through
 * PatientAddressModelBuilder. Each access check returns null when the current user may see the
 * address's patient and a restricted-access response when they may not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    [PrefObjectAccess(typeof(PatientAddressBLL))]
    public class PatientAddressController : EvmeTra.WebAPI.Common.Controllers.ApiPagedEntityControllerBase<PatientAddressBLL,
    PatientAddressModel, PatientAddressSearchArgs>
    {
        private readonly PatientAddressModelBuilder modelBuilder;
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientAddressController(IEntityFinder finder, IEntityFactory entityFactory, EvmeTra.WebAPI.Common.Data.WebApiSaveHelper saveHelper,
            PatientAddressModelBuilder modelBuilder, IRestrictedAccessCache restrictedAccessCache, IHTTPResponseMaker responseMaker)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.modelBuilder = modelBuilder;
            this.restrictedAccessCache = restrictedAccessCache;
        }
        /// <summary>
        /// Access is decided by the address's owning patient, not by the address itself.
        /// </summary>
        protected override HttpResponseMessage CheckEntityAccess(PatientAddressBLL entity)
        {
            if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
                return responseMaker.CreateRestrictedAccessResponse(Request);

            return null;
        }
        /// <summary>
        /// A single address belonging to an inaccessible patient rejects the whole list with an
        /// explanatory message, and no partial result is returned. An empty list passes, because
        /// All is true when there is nothing to check.
        /// </summary>
        protected override HttpResponseMessage CheckEntitiesAccess(IEnumerable<PatientAddressBLL> entities)
        {
            if (entities.All(a => restrictedAccessCache.CurrentUserCanAccess2(a.PatientId)))
                return null;

            return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to one or more of the requested patient addresses.");
        }
        protected override SelveMex.Common.Shared.Predicate[] GetPreds(PatientAddressSearchArgs args)
        {
            var predHelper = new SelveMex.Common.Shared.Util.SearchHelper();
            // The search narrows by the PATIENT_ID column alone.
            predHelper.AddPredicate("PATIENT_ID", args.PatientId);

            return predHelper.Predicates.ToArray();
        }
        /// <summary>
        /// Model construction is handed to the injected builder rather than done in the controller.
        /// </summary>
        protected override PatientAddressModel NewModel(PatientAddressBLL entity)
        {
            return modelBuilder.Build(entity);
        }
    }
}

/*
 * Carries plan-finder search criteria as a web model and turns them into the business-layer
 * PlanFinderSearchArgs through ToArgs. Most criteria are copied field for field. The two optional
 * enum filters are different: each is widened from a single value into a one-element list of
 * integers, because the business arguments hold lists of codes. The class is marked
 * TypeScriptCodeGen and every property carries a PropertyDescription label, so the same members
 * also describe the client-side shape.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TorsaNia.Web.Models.Plan
{
    [TypeScriptCodeGen]
    public class PlanFinderSearchArgsModel : ModelBase
    {
        /// <summary>
        /// Builds a new PlanFinderSearchArgs on every call and caches nothing, so later edits to
        /// this model only reach the search after ToArgs is called again.
        /// </summary>
        public PlanFinderSearchArgs ToArgs()
        {
            var args = new PlanFinderSearchArgs
            {
                PlanId = PlanId,
                Name = Name,
                City = City,
                Address1 = Address1,
                Address2 = Address2,
                ZipCode = ZipCode,
                EffectiveDate = EffectiveDate,
                ExpirationDate = ExpirationDate,
                PlanIdNumber = PlanIdNumber,
                Premium = Premium,
                SubCode = SubCode,
                Phone = Phone,
                InterfaceId = InterfaceId,
                InstitutionPIN = InstitutionPIN,
                Fax = Fax,
                ActiveOnly = ActiveOnly,
                StateIds = StateIds,
            };

            // A null CoverageType means no coverage filter, and CoverageTypes is left as
            // PlanFinderSearchArgs constructs it; a set value becomes a list holding its integer,
            // so an enum member whose underlying value is 2 gives a list containing just 2.
            if (CoverageType.HasValue)
            {
                args.CoverageTypes = new List<int>() { (int)CoverageType.Value };
            }
            // The same single-to-list widening as CoverageType, applied to PlanTypes; a null
            // PlanType leaves PlanTypes untouched.
            if (PlanType.HasValue)
            {
                args.PlanTypes = new List<int>() { (int)PlanType.Value };
            }

            return args;
        }

        [PropertyDescription(Label = "Plan ID")]
        public int? PlanId { get; set; }

        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }

        [PropertyDescription(Label = "City")]
        public string City { get; set; }

        [PropertyDescription(Label = "Address 1")]
        public string Address1 { get; set; }

        [PropertyDescription(Label = "Address 2")]
        public string Address2 { get; set; }

        [PropertyDescription(Label = "Zip Code")]
        public string ZipCode { get; set; }

        [PropertyDescription(Label = "Effective Date")]
        public DateTime? EffectiveDate { get; set; }

        [PropertyDescription(Label = "Expiration Date")]
        public DateTime? ExpirationDate { get; set; }

        [PropertyDescription(Label = "Plan Id Number")]
        public string PlanIdNumber { get; set; }

        [PropertyDescription(Label = "Premium")]
        public decimal? Premium { get; set; }

        [PropertyDescription(Label = "Sub Code")]
        public string SubCode { get; set; }

        [PropertyDescription(Label = "Phone")]
        public string Phone { get; set; }

        [PropertyDescription(Label = "Interface Id")]
        public string InterfaceId { get; set; }

        [PropertyDescription(Label = "Institution PIN")]
        public string InstitutionPIN { get; set; }

        [PropertyDescription(Label = "Fax")]
        public string Fax { get; set; }

        /// <summary>
        /// Non-nullable, so it defaults to false when a client omits it, and that false is copied
        /// into the args.
        /// </summary>
        [PropertyDescription(Label = "Active Only")]
        public bool ActiveOnly { get; set; }

        /// <summary>
        /// ToArgs assigns this list by reference, so the args object and this model share one list,
        /// and changing it after ToArgs also changes the search arguments.
        /// </summary>
        [PropertyDescription(Label = "State Ids")]
        public List<int> StateIds { get; set; }

        [PropertyDescription(Label = "Coverage Type")]
        public CoverageType? CoverageType { get; set; }

        [PropertyDescription(Label = "Plan Type")]
        public PlanType? PlanType { get; set; }

        [PropertyDescription(Label = "Show Eligibility Plans")]
        public bool ShowEligibilityPlans { get; set; }

        [PropertyDescription(Label = "Show Secondary Plans")]
        public bool ShowSecondaryPlans { get; set; }
    }
}

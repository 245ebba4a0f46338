/*
 * Paged search arguments for finding patient alerts: an optional patient id, lists of type, tag
 * and criticality ids, a date window, free alert text and four boolean show flags. The UniqueField
 * and DefaultSortOrder overrides hand PagedSearchArgsBase the column-style names PATIENT_ALERT_ID
 * and CRITICALITY.
 */
namespace TorsaNia.Web.Models.Patient
{
    using System;
    using System.Collections.Generic;

    using SelveMex.Common.Shared;

    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientAlertFinderSearchArgsModel : PagedSearchArgsBase
    {
        [PropertyDescription(
            Label = "Patient Id")]
        public int? PatientId { get; set; }

        /// <summary>
        /// Unlike PatientIds in the batch model, these lists start as null, so a request that omits
        /// them leaves them null rather than empty.
        /// </summary>
        [PropertyDescription(
            Label = "Alert Types")]
        public List<int> AlertTypes { get; set; }

        [PropertyDescription(
            Label = "Alert Tags")]
        public List<int> AlertTagIds { get; set; }
        
        [PropertyDescription(
            Label = "Criticalitys")]
        public List<int> Criticalitys { get; set; }

        [PropertyDescription(
            Label = "Date From")]
        public DateTime? DateFrom { get; set; }

        [PropertyDescription(
            Label = "Date To")]
        public DateTime? DateTo { get; set; }
        
        [PropertyDescription(
            Label = "Alert Text")]
        public string AlertText { get; set; }

        /// <summary>
        /// Each show flag is false when not sent.
        /// </summary>
        [PropertyDescription(
            Label = "Show Date Of Death Alert")]
        public bool ShowDateOfDeathAlert { get; set; }

        [PropertyDescription(
            Label = "Show Privacy Form Alert")]
        public bool ShowPrivacyFormAlert { get; set; }

        [PropertyDescription(
            Label = "Show Financial Hold Alert")]
        public bool ShowFinancialHoldAlert { get; set; }

        [PropertyDescription(
            Label = "Show Bursar Hold Alert")]
        public bool ShowBursarHoldAlert { get; set; }

        public override string UniqueField
        {
            get { return "PATIENT_ALERT_ID"; }
        }

        protected override SortFields DefaultSortOrder
        {
            // Each read builds a new SortFields holding this one field.
            get { return new SortFields(new SortField("CRITICALITY")); }
        }
    }
}

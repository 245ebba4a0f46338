/*
 * Flat view of one patient plan for the client, filled from a PatientPlanView. Its constructor
 * copies the plan's identifiers, dates, priorities, coverage, group, guarantor and insurance id
 * fields straight across.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Patient.Plan
{
    [TypeScriptCodeGen]
    public class PatientPlanViewModel : ModelBase
    {
        /// <summary>
        /// Copies sixteen values one for one with no conversion; a null view throws
        /// NullReferenceException on the first read. A field added to the view needs a matching
        /// line here to reach the client.
        /// </summary>
        public PatientPlanViewModel(PatientPlanView view)
        {
            PatientPlanId = view.PatientPlanId;
            Name = view.Name;
            PlanType = view.PlanType;
            PatientId = view.PatientId;
            PlanId = view.PlanId;
            EffectiveDate = view.EffectiveDate;
            ExpirationDate = view.ExpirationDate;
            Priority = view.Priority;
            CoverageType = view.CoverageType;
            GroupNumber = view.GroupNumber;
            GuarantorName = view.GuarantorName;
            PatientInsid = view.PatientInsid;
            InsuredInsid = view.InsuredInsid;
            GuarantorRelationship = view.GuarantorRelationship;
            HasNote = view.HasNote;
            ActualPriority = view.ActualPriority;
        }

        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }
        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }
        [PropertyDescription(Label = "Patient Plan Id")]
        public int? PatientPlanId { get; set; }
        [PropertyDescription(Label = "Plan Type")]
        public PlanType? PlanType { get; set; }
        [PropertyDescription(Label = "Plan Id")]
        public int? PlanId { get; set; }
        [PropertyDescription(Label = "Effective Date")]
        public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(Label = "Expiration Date")]
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// Priority and ActualPriority are copied from the view's own two separate values, so they
        /// can differ.
        /// </summary>
        [PropertyDescription(Label = "Priority")]
        public decimal? Priority { get; set; }
        [PropertyDescription(Label = "Coverage Type")]
        public CoverageType? CoverageType { get; set; }
        [PropertyDescription(Label = "Group Number")]
        public string GroupNumber { get; set; }
        [PropertyDescription(Label = "Guarantor Name")]
        public string GuarantorName { get; set; }
        [PropertyDescription(Label = "Patient Insid")]
        public string PatientInsid { get; set; }
        [PropertyDescription(Label = "InsuredInsid")]
        public string InsuredInsid { get; set; }
        /// <summary>
        /// Not set by the constructor, so it stays null unless a caller assigns it afterwards.
        /// </summary>
        [PropertyDescription(Label = "Summary Plan Info")]
        public string SummaryPlanInfo { get; set; }
        [PropertyDescription(Label = "Guarantor Relationship")]
        public Relationship? GuarantorRelationship { get; set; }
        /// <summary>
        /// Kept as the view's string value rather than turned into a bool.
        /// </summary>
        [PropertyDescription(Label = "Has Note")]
        public string HasNote { get; set; }
        [PropertyDescription(Label = "Actual Priority")]
        public decimal? ActualPriority { get; set; }

        /// <summary>
        /// Also not set by the constructor; as a non-nullable int it is 0 until assigned.
        /// </summary>
        [PropertyDescription(Label = "Processing Order")]
        public int ProcessingOrder { get; set; }
    }
}

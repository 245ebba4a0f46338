/*
 * Plan search result row for the TypeScript client, built from a PlanFinderView and deriving from
 * ModelBase. The view constructor copies 24 values one by one with no conversion. Every property
 * is nullable or a string, so the parameterless constructor leaves them all null.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Plan
{
    [TypeScriptCodeGen]
    public class PlanFinderViewModel : ModelBase
    {
        public PlanFinderViewModel()
        {
        }

        /// <summary>
        /// A null view throws at the first read, and nulls in the view stay null here.
        /// </summary>
        public PlanFinderViewModel(PlanFinderView view)
        {
            Active = view.Active;
            Address1 = view.Address1;
            Address2 = view.Address2;
            City = view.City;
            ContactDisplayName = view.ContactDisplayName;
            CoverageType = view.CoverageType;
            EffectiveDate = view.EffectiveDate;
            ExpirationDate = view.ExpirationDate;
            Fax = view.Fax;
            InstGroup = view.InstGroup;
            InstPin = view.InstPin;
            InterfaceId = view.InterfaceId;
            Name = view.Name;
            Note = view.Note;
            Phone = view.Phone;
            PlanId = view.PlanId;
            PlanIdNumber = view.PlanIdNumber;
            PlanType = view.PlanType;
            Premium = view.Premium;
            State = view.State;
            Subcode = view.Subcode;
            ZipCode = view.ZipCode;
            FeeScheduleName = view.FeeScheduleName;
            AutoBursar = view.AutoBursar;
        }

        [PropertyDescription(Label = "Plan ID")]
        public int? PlanId { get; set; }

        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Address1 has the plain "Address" label; only the second line is numbered.
        /// </summary>
        [PropertyDescription(Label = "Address")]
        public string Address1 { get; set; }

        [PropertyDescription(Label = "Address 2")]
        public string Address2 { get; set; }

        [PropertyDescription(Label = "City")]
        public string City { get; set; }

        [PropertyDescription(Label = "Zip Code")]
        public string ZipCode { get; set; }

        [PropertyDescription(Label = "Phone")]
        public string Phone { get; set; }

        [PropertyDescription(Label = "Fax")]
        public string Fax { get; set; }

        /// <summary>
        /// PlanType and CoverageType are nullable enums, so a row without a type shows null rather
        /// than the enum's zero value.
        /// </summary>
        [PropertyDescription(Label = "Plan Type")]
        public PlanType? PlanType { get; set; }

        [PropertyDescription(Label = "Coverage Type")]
        public CoverageType? CoverageType { get; set; }

        [PropertyDescription(Label = "Subcode")]
        public string Subcode { get; set; }

        [PropertyDescription(Label = "Effective Date")]
        public DateTime? EffectiveDate { get; set; }

        [PropertyDescription(Label = "Expiration")]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// A nullable decimal, so a missing premium stays null instead of 0.
        /// </summary>
        [PropertyDescription(Label = "Premium")]
        public decimal? Premium { get; set; }

        [PropertyDescription(Label = "Active")]
        public bool? Active { get; set; }

        /// <summary>
        /// A text identifier, separate from the numeric PlanId key.
        /// </summary>
        [PropertyDescription(Label = "Plan ID Number")]
        public string PlanIdNumber { get; set; }

        [PropertyDescription(Label = "Inst. PIN")]
        public string InstPin { get; set; }

        [PropertyDescription(Label = "Inst. Group")]
        public string InstGroup { get; set; }

        [PropertyDescription(Label = "Interface ID")]
        public string InterfaceId { get; set; }

        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        [PropertyDescription(Label = "State")]
        public string State { get; set; }

        [PropertyDescription(Label = "Auto Bursar")]
        public bool? AutoBursar { get; set; }

        /// <summary>
        /// ContactDisplayName and FeeScheduleName are display names supplied by the view, not ids
        /// of the linked records.
        /// </summary>
        [PropertyDescription(Label = "Contact")]
        public string ContactDisplayName { get; set; }

        [PropertyDescription(Label = "Fee Schedule")]
        public string FeeScheduleName { get; set; }


        #region Secondary
        /// <summary>
        /// Secondary is not among the values the view constructor copies, so it stays null until
        /// assigned.
        /// </summary>
        [PropertyDescription(Label = "Secondary")]
        public bool? Secondary { get; set; }
        #endregion

    }
}

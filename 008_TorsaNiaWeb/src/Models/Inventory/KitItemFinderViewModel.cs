/*
 * Wraps one kit-item finder row for the web layer. The row constructor copies the row's scalar
 * values into settable properties and keeps its comma-separated expiration text in a private
 * field. ExpirationDates parses that text again on every read, so the field and the getter must
 * agree on its format. A model built with the parameterless constructor leaves the field null and
 * reports no dates.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]

    public class KitItemFinderViewModel
    {
        /// <summary>
        /// Assigned only by the row constructor, which readonly allows; with the parameterless
        /// constructor it stays null.
        /// </summary>
        private readonly string csvExpirationDates = null;

        public KitItemFinderViewModel() : base()
        {
        }

        /// <summary>
        /// Reads k's members directly, so k must not be null.
        /// </summary>
        public KitItemFinderViewModel(KitItemFinderView k)
        {
            KitItemId = k.KitItemId;
            KitId = k.KitId;
            ClinicalCodeId = k.ClinicalCodeId;
            Sig = k.Sig;
            Quantity = k.Quantity;
            DaysSupply = k.DaysSupply;
            Discontinued = k.Discontinued;
            DiscontinuedReason = k.DiscontinuedReason;
            Filled = k.Filled;
            Description = k.Description;
            Code = k.Code;

            csvExpirationDates = k.ExpDates;
        }

        [PropertyDescription(typeof(KitItemBLL), "KitItemId")]
        public int KitItemId { get; set; }

        [PropertyDescription(typeof(KitItemBLL), "KitId")]
        public int KitId { get; set; }

        [PropertyDescription(typeof(KitItemBLL), "ClinicalCodeId")]
        public int ClinicalCodeId { get; set; }

        [PropertyDescription(typeof(KitItemBLL), "Sig")]
        public string Sig { get; set; }

        [PropertyDescription(typeof(KitItemBLL), "Quantity")]
        public decimal Quantity { get; set; }

        [PropertyDescription(typeof(KitItemBLL), "DaysSupply")]
        public int DaysSupply { get; set; }

        [PropertyDescription(typeof(KitItemBLL), "Discontinued")]
        public bool Discontinued { get; set; }

        [PropertyDescription(Label = "Discontiuned Reason")]
        public string DiscontinuedReason { get; set; }

        [PropertyDescription(Label = "Filled")]
        public bool Filled { get; set; }

        [PropertyDescription(typeof(SelveMex.Common.BLL.Lookup.ClinicalCodeBLL), "Description")]
        public string Description { get; set; }

        [PropertyDescription(typeof(SelveMex.Common.BLL.Lookup.ClinicalCodeBLL), "Code")]
        public string Code { get; set; }

        [PropertyDescription(Label = "Expiration Dates")]
        public List<DateTime> ExpirationDates
        {
            get
            {
                // Null or empty text gives an empty list rather than a single blank entry that
                // Convert.ToDateTime could not parse.
                if (String.IsNullOrEmpty(csvExpirationDates))
                {
                    return new List<DateTime>();
                }
                else
                {
                    // Each read builds a new list, so changes made to the returned list are not
                    // kept. Three comma-separated values give three dates, parsed with the current
                    // culture, and a value that does not parse throws FormatException.
                    return csvExpirationDates.Split(',').Select(Convert.ToDateTime).ToList();
                }
            }
        }

    }
}

/*
 * Holds and checks the appointment finder's search criteria: a dynamic date or an explicit
 * start-date range, a user scope, division ids and a page number. It can be built from
 * AppointmentFinderSearchArgs, which starts it at page 1. InternalValidate adds errors to
 * ValidationErrors and reports success only when none were recorded.
 */
namespace TorsaNia.Web.Models.Appointment
{
    using System;
    using System.Collections.Generic;

    using SelveMex.Common.BLL.FinderSearch;
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;
    using SelveMex.Common.Shared.Validation;

    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class AppointmentFinderViewSearchArgsModel : SearchArgsBase
    {
        private int? page;

        [PropertyDescription(Label = "Division Ids")]
        public List<int> DivisionIds { get; set; } = new List<int>();

        public AppointmentFinderViewSearchArgsModel()
        {

        }

        public AppointmentFinderViewSearchArgsModel(AppointmentFinderSearchArgs args)
        {
            this.DynamicSearchUsersType = args.DynamicSearchUsersType;
            this.DynamicSearchDate = args.DynamicSearchDate;
            this.StartDateFrom = args.StartDateFrom;
            this.StartDateTo = args.StartDateTo;
            // Appends to the list already created by the property initializer.
            this.DivisionIds.AddRange(args.DivisionIds);
            this.Page = 1;
        }
        protected override bool InternalValidate()
        {
            // Its return value is not used here; any errors it records stay in ValidationErrors
            // and still count in the final check.
            base.InternalValidate();
            if(!DynamicSearchDate.HasValue)
            {
                if(!StartDateFrom.HasValue || !StartDateTo.HasValue)
                {
                    this.ValidationErrors.Add(new BaseValidationError("You must specify either the Date or both Date From and Date To."));
                }
            }
            if(StartDateFrom.HasValue)
            {
                if (StartDateTo.HasValue)
                {
                    // TimeSpan.Days counts whole days, so 1 Jan to 1 Feb (31 days) passes and 1
                    // Jan to 2 Feb (32 days) fails; this check also runs when a dynamic date is
                    // set.
                    if((StartDateTo.Value - StartDateFrom.Value).Days > 31)
                    {
                        this.ValidationErrors.Add(new BaseValidationError("Date range must be less than or equal to 1 month."));
                    }
                }
            }

            return this.ValidationErrors.Count == 0;
        }

        [PropertyDescription(Label = "Id")]
        public string Id { get; set; }

        [PropertyDescription(Label = "Whose")]
        public DynamicUsersType? DynamicSearchUsersType { get; set; }

        [PropertyDescription(Label = "Date")]
        public DynamicDate? DynamicSearchDate { get; set; }

        [PropertyDescription(Label = "Date From")]
        public DateTime? StartDateFrom { get; set; }

        [PropertyDescription(Label = "Date To")]
        public DateTime? StartDateTo { get; set; }

        [PropertyDescription(Label = "Page")]
        public int? Page
        {
            get
            {
                // An unset or null page reads as 1.
                return this.page ?? 1;
            }

            set
            {
                this.page = value;
            }
        }
    }
}

/*
 * Holds the arguments for an appointment search: a date range and an optional minimum update date,
 * each in a nullable property with the guarded, notifying setter. StartDate and EndDate carry
 * Required, so a DataAnnotations validator rejects the arguments while either is null, while
 * UpdateDate may stay null.
 */
using System;
using System.ComponentModel;
using DataAnnotations = System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Text.Json;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Data
{
#pragma warning disable CS0168, CS0169, CS1573, CS1570, CS1711, CS1998
    public class ApptSchedulingSearchArgsModelBase : ModelBase
    {
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Start Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Start Date")]
        [DataAnnotations.Required(ErrorMessage = "Start Date is required")]
        public virtual DateTime? StartDate { get => _startDate; set{ if (value == _startDate) return; _startDate = value; OnPropertyChanged(value); }}
        private DateTime? _startDate;

        /// <summary>
        /// Validation covers presence only. These attributes put no constraint on the order of
        /// StartDate and EndDate.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"End Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("End Date")]
        [DataAnnotations.Required(ErrorMessage = "End Date is required")]
        public virtual DateTime? EndDate { get => _endDate; set{ if (value == _endDate) return; _endDate = value; OnPropertyChanged(value); }}
        private DateTime? _endDate;

        /// <summary>
        /// Assigning a value with the same ticks as the stored UpdateDate is ignored by the
        /// equality guard, even if its DateTimeKind differs.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Minimum Update Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Minimum Update Date")]
        public virtual DateTime? UpdateDate { get => _updateDate; set{ if (value == _updateDate) return; _updateDate = value; OnPropertyChanged(value); }}
        private DateTime? _updateDate;

    }
}

/*
 * Holds schedule search arguments: a required date range, an optional minimum update date, a list
 * of division access ids and paging values. Each property uses the guarded setter, so only a
 * changed value is stored and passed to OnPropertyChanged. A DataAnnotations validator fails the
 * arguments while StartDate or EndDate is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataAnnotations = System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Text.Json;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Data
{
#pragma warning disable CS0168, CS0169, CS1573, CS1570, CS1711, CS1998
    public class ScheduleSearchArgsModelBase : ModelBase
    {
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Start Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Start Date")]
        [DataAnnotations.Required(ErrorMessage = "Start Date is required")]
        public virtual DateTime? StartDate { get => _startDate; set{ if (value == _startDate) return; _startDate = value; OnPropertyChanged(value); }}
        private DateTime? _startDate;

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"End Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("End Date")]
        [DataAnnotations.Required(ErrorMessage = "End Date is required")]
        public virtual DateTime? EndDate { get => _endDate; set{ if (value == _endDate) return; _endDate = value; OnPropertyChanged(value); }}
        private DateTime? _endDate;

        /// <summary>
        /// Optional: null passes validation, since no Required attribute is attached.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Minimum Update Date", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Minimum Update Date")]
        public virtual DateTime? UpdateDate { get => _updateDate; set{ if (value == _updateDate) return; _updateDate = value; OnPropertyChanged(value); }}
        private DateTime? _updateDate;

        /// <summary>
        /// The list starts empty, not null. Its setter compares references, so Add on the current
        /// list changes the ids with no OnPropertyChanged call. Assigning a new list calls it even
        /// when the contents match.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Division Access Ids", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Division Access Ids")]
        public virtual List<int> DivisionAccessIds { get => _divisionAccessIds; set{ if (value == _divisionAccessIds) return; _divisionAccessIds = value; OnPropertyChanged(value); }}
        private List<int> _divisionAccessIds = new List<int>();

        /// <summary>
        /// Page and PageSize are nullable and carry no range rule, so null, zero and negative
        /// values are all accepted by these attributes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Page", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Page")]
        public virtual int? Page { get => _page; set{ if (value == _page) return; _page = value; OnPropertyChanged(value); }}
        private int? _page;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Page Size", Description = @"", Hint = @"", ParentTable = "")]
        [DisplayName("Page Size")]
        public virtual int? PageSize { get => _pageSize; set{ if (value == _pageSize) return; _pageSize = value; OnPropertyChanged(value); }}
        private int? _pageSize;

    }
}

// Stand-in for the framework's holiday record (HOLIDAY).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "HOLIDAY", FriendlyName = "Holiday")]
    public class HolidayBLL : EntityBase
    {
        [PropertyDescription(FieldName = "HOLIDAY_ID", Label = "Holiday ID")] public int? HolidayId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 25, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "HOLIDAY_DATE", Required = true, Label = "Date")] public DateTime? HolidayDate { get; set; }
    }
}

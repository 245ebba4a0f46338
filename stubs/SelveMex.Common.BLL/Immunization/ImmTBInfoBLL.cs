// Stand-in for the framework's imm tb info record (IMM_TB_INFO).
using System;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Immunization
{
    [ClassDescription(TableName = "IMM_TB_INFO", FriendlyName = "Imm TB Info")]
    public class ImmTBInfoBLL : EntityBase, Patient.IPatientEntity
    {
        [PropertyDescription(FieldName = "IMM_TB_INFO_ID", Label = "Imm TB Info ID")] public int? ImmTbInfoId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "IMM_TB_INFO_TYPE", Required = true, Label = "TB Information Type")] public ImmTbInfoType? ImmTbInfoType { get; set; }
        [PropertyDescription(FieldName = "INH_START_DATE", Label = "Start Date")] public DateTime? InhStartDate { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "REASON", MaxLength = 30, Label = "Reason")] public string Reason { get; set; }
        [PropertyDescription(FieldName = "DOSE", MaxLength = 20, Label = "Dose")] public string Dose { get; set; }
        [PropertyDescription(FieldName = "UNITS", MaxLength = 30, Label = "Units")] public string Units { get; set; }
        [PropertyDescription(FieldName = "ROUTE", MaxLength = 30, Label = "Route")] public string Route { get; set; }
        [PropertyDescription(FieldName = "SITE", MaxLength = 30, Label = "Site")] public string Site { get; set; }
        [PropertyDescription(FieldName = "MANUFACTURER", MaxLength = 40, Label = "Manufacturer")] public string Manufacturer { get; set; }
        [PropertyDescription(FieldName = "LOT", MaxLength = 40, Label = "Lot")] public string Lot { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        /// <summary>The class of the row (its name), for the classes that share IMM_TB_INFO.</summary>
        [PropertyDescription(FieldName = "TYPE_DISCRIM", MaxLength = 60)] public string TypeDiscrim { get; set; }

        /// <summary>The record as the immunization list describes it: its kind, and its result when it has one.</summary>
        public string AdditionalText => string.Join(": ", new[] { ImmTbInfoType.HasValue ? EnumDescConverter.GetEnumDescription(ImmTbInfoType.Value) : null, ResultText }
            .Where(t => !string.IsNullOrEmpty(t)));

        protected virtual string ResultText => null;
    }
}

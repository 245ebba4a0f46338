// Stand-in for the framework's patient account code record (PATIENT_ACCOUNT_CODE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PATIENT_ACCOUNT_CODE", FriendlyName = "Patient Account Code")]
    public class PatientAccountCodeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ACCOUNT_CODE_ID", Label = "Patient Account Code ID")] public int? PatientAccountCodeId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 5, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "STATEMENT_TEXT", Label = "Statement Text")] public string StatementText { get; set; }
        [PropertyDescription(FieldName = "BURSAR_CHARGES", Required = true, Label = "Bursar Charges?")] public bool? BursarCharges { get; set; }
        [PropertyDescription(FieldName = "PRINT_STATEMENTS", Required = true, Label = "Print Statements?")] public bool? PrintStatements { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}

// Stand-in for the framework's patient addl demo record (PATIENT_ADDL_DEMO).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_ADDL_DEMO", FriendlyName = "Patient Addl Demo")]
    public class PatientAddlDemoBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_ADDL_DEMO_ID", Label = "Patient_Addl_ Demo_ID")] public int? PatientAddlDemoId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "TEXT1", MaxLength = 250, Label = "Text 1")] public string Text1 { get; set; }
        [PropertyDescription(FieldName = "TEXT2", MaxLength = 250, Label = "Text 2")] public string Text2 { get; set; }
        [PropertyDescription(FieldName = "TEXT3", MaxLength = 250, Label = "Text 3")] public string Text3 { get; set; }
        [PropertyDescription(FieldName = "TEXT4", MaxLength = 250, Label = "Text 4")] public string Text4 { get; set; }
        [PropertyDescription(FieldName = "TEXT5", MaxLength = 250, Label = "Text 5")] public string Text5 { get; set; }
        [PropertyDescription(FieldName = "TEXT6", MaxLength = 250, Label = "Text 6")] public string Text6 { get; set; }
        [PropertyDescription(FieldName = "TEXT7", MaxLength = 250, Label = "Text 7")] public string Text7 { get; set; }
        [PropertyDescription(FieldName = "TEXT8", MaxLength = 250, Label = "Text 8")] public string Text8 { get; set; }
        [PropertyDescription(FieldName = "TEXT9", MaxLength = 250, Label = "Text 9")] public string Text9 { get; set; }
        [PropertyDescription(FieldName = "TEXT10", MaxLength = 250, Label = "Text 10")] public string Text10 { get; set; }
        [PropertyDescription(FieldName = "DATE1", Label = "Date 1")] public DateTime? Date1 { get; set; }
        [PropertyDescription(FieldName = "DATE2", Label = "Date 2")] public DateTime? Date2 { get; set; }
        [PropertyDescription(FieldName = "DATE3", Label = "Date 3")] public DateTime? Date3 { get; set; }
        [PropertyDescription(FieldName = "DATE4", Label = "Date 4")] public DateTime? Date4 { get; set; }
        [PropertyDescription(FieldName = "DATE5", Label = "Date 5")] public DateTime? Date5 { get; set; }
        [PropertyDescription(FieldName = "DATE6", Label = "Date 6")] public DateTime? Date6 { get; set; }
        [PropertyDescription(FieldName = "MONEY1", Label = "Money 1")] public decimal? Money1 { get; set; }
        [PropertyDescription(FieldName = "MONEY2", Label = "Money 2")] public decimal? Money2 { get; set; }
        [PropertyDescription(FieldName = "MONEY3", Label = "Money 3")] public decimal? Money3 { get; set; }
        [PropertyDescription(FieldName = "MONEY4", Label = "Money 4")] public decimal? Money4 { get; set; }
        [PropertyDescription(FieldName = "MONEY5", Label = "Money 5")] public decimal? Money5 { get; set; }
        [PropertyDescription(FieldName = "MEMO1", Label = "Memo 1")] public string Memo1 { get; set; }
        [PropertyDescription(FieldName = "MEMO2", Label = "Memo 2")] public string Memo2 { get; set; }
        [PropertyDescription(FieldName = "IMAGE1", Label = "Image 1")] public byte[] Image1 { get; set; }
        [PropertyDescription(FieldName = "IMAGE2", Label = "Image 2")] public byte[] Image2 { get; set; }
        [PropertyDescription(FieldName = "DECIMAL1", Label = "Decimal 1")] public decimal? Decimal1 { get; set; }
        [PropertyDescription(FieldName = "DECIMAL2", Label = "Decimal 2")] public decimal? Decimal2 { get; set; }
        [PropertyDescription(FieldName = "DECIMAL3", Label = "Decimal 3")] public decimal? Decimal3 { get; set; }
        [PropertyDescription(FieldName = "INTEGER1", Label = "Integer 1")] public int? Integer1 { get; set; }
        [PropertyDescription(FieldName = "INTEGER2", Label = "Integer 2")] public int? Integer2 { get; set; }
        [PropertyDescription(FieldName = "INTEGER3", Label = "Integer 3")] public int? Integer3 { get; set; }
        [PropertyDescription(FieldName = "INTEGER4", Label = "Integer 4")] public int? Integer4 { get; set; }
        [PropertyDescription(FieldName = "TEXT11", MaxLength = 250, Label = "Text 11")] public string Text11 { get; set; }
        [PropertyDescription(FieldName = "TEXT12", MaxLength = 250, Label = "Text 12")] public string Text12 { get; set; }
        [PropertyDescription(FieldName = "TEXT13", MaxLength = 250, Label = "Text 13")] public string Text13 { get; set; }
        [PropertyDescription(FieldName = "TEXT14", MaxLength = 250, Label = "Text 14")] public string Text14 { get; set; }
        [PropertyDescription(FieldName = "TEXT15", MaxLength = 250, Label = "Text 15")] public string Text15 { get; set; }
        [PropertyDescription(FieldName = "INTEGER5", Label = "Integer 5")] public int? Integer5 { get; set; }
        [PropertyDescription(FieldName = "INTEGER6", Label = "Integer 6")] public int? Integer6 { get; set; }
        [PropertyDescription(FieldName = "INTEGER7", Label = "Integer 7")] public int? Integer7 { get; set; }
        [PropertyDescription(FieldName = "INTEGER8", Label = "Integer 8")] public int? Integer8 { get; set; }
        [PropertyDescription(FieldName = "INTEGER9", Label = "Integer 9")] public int? Integer9 { get; set; }
        [PropertyDescription(FieldName = "DATE7", Label = "Date 7")] public DateTime? Date7 { get; set; }
        [PropertyDescription(FieldName = "DATE8", Label = "Date 8")] public DateTime? Date8 { get; set; }
        [PropertyDescription(FieldName = "DATE9", Label = "Date 9")] public DateTime? Date9 { get; set; }
        [PropertyDescription(FieldName = "DATE10", Label = "Date 10")] public DateTime? Date10 { get; set; }
        [PropertyDescription(FieldName = "DATE11", Label = "Date 11")] public DateTime? Date11 { get; set; }
        [PropertyDescription(FieldName = "BOOLEAN1", Label = "Check 1")] public bool? Boolean1 { get; set; }
        [PropertyDescription(FieldName = "BOOLEAN2", Label = "Check 2")] public bool? Boolean2 { get; set; }
        [PropertyDescription(FieldName = "BOOLEAN3", Label = "Check 3")] public bool? Boolean3 { get; set; }
        [PropertyDescription(FieldName = "BOOLEAN4", Label = "Check 4")] public bool? Boolean4 { get; set; }
        [PropertyDescription(FieldName = "BOOLEAN5", Label = "Check 5")] public bool? Boolean5 { get; set; }
    }
}

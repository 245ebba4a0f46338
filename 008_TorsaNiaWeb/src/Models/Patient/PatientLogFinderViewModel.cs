/*
 * Row shape for patient log search results, copied from a PatientLogFinderView for the TypeScript
 * client. The documented fields carry full PropertyDescription metadata, including field name,
 * maximum length and the required and reportable flags. Tag and CreateUser carry only a label and
 * a hint. The view constructor copies all eight values with no conversion, and the parameterless
 * constructor leaves them unset.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen()]
    public class PatientLogFinderViewModel
    {
        public PatientLogFinderViewModel() { }

        /// <summary>
        /// Values are taken unchanged, and a null view throws at the first read.
        /// </summary>
        public PatientLogFinderViewModel(PatientLogFinderView from)
        {
            PatientLogId = from.PatientLogId;
            PatientId = from.PatientId;
            // LogType is a non-nullable PatientLogType, unlike the other value-typed properties
            // here, so it always holds an enum value; a new instance holds the enum's default
            // until assigned.
            LogType = from.LogType;
            Log = from.Log;
            PatientLogTagId = from.PatientLogTagId;
            // Tag is the text that goes with PatientLogTagId, and both are copied, so a row holds
            // the tag's id and its text together.
            Tag = from.Tag;
            CreateUser = from.CreateUser;
            CreateDate = from.CreateDate;
        }

        /// <summary>
        /// Unique Number for the Patient Log.
        /// </summary>
        [PropertyDescription(MaxLength = 9, Scale = 0, Required = true, Reportable = true, LogicalFieldType = LogicalFieldType.NotApplicable, Label = "Patient Log ID", Description = "Unique Number for the Patient Log.", FieldName = "PATIENT_LOG_ID", Hint = "Unique Number for the Patient Log.")]
        public int? PatientLogId { get; set; }

        /// <summary>
        /// Dravivel unique Number for Patient.
        /// </summary>
        [PropertyDescription(MaxLength = 9, Scale = 0, Required = true, Reportable = true, LogicalFieldType = LogicalFieldType.NotApplicable, Label = "Patient ID", Description = "DraviVel unique number for the Patient.", FieldName = "PATIENT_ID", Hint = "DraviVel unique number for the Patient.")]
        public int? PatientId { get; set; }

        /// <summary>
        /// Patient Log Type.
        /// </summary>
        [PropertyDescription(MaxLength = 9, Scale = 0, Required = true, Reportable = true, LogicalFieldType = LogicalFieldType.NotApplicable, Label = "Log Type", Description = "Type of Log  - predefined list including Scheduling, Billing, Patient, Invoice. ", FieldName = "LOG_TYPE", Hint = "Type of Log  - predefined list.")]
        public PatientLogType LogType { get; set; }

        /// <summary>
        /// Text of the Log.
        /// </summary>
        [PropertyDescription(MaxLength = -1, Reportable = true, LogicalFieldType = LogicalFieldType.NotApplicable, Label = "Log", Description = "Log.", FieldName = "LOG", Hint = "The text of the log.")]
        public string Log { get; set; }

        /// <summary>
        /// The Institution defined Patient Log Tag.
        /// </summary>
        [PropertyDescription(MaxLength = 9, Scale = 0, Reportable = true, LogicalFieldType = LogicalFieldType.NotApplicable, Label = "Patient Log Tag", Description = "The Institution defined Patient Log Tag.", FieldName = "PATIENT_LOG_TAG_ID", Hint = "The Institution defined Patient Log Tag.")]
        public int? PatientLogTagId { get; set; }

        /// <summary>
        /// Unlike the fields above, this property declares no FieldName, MaxLength or Reportable
        /// setting.
        /// </summary>
        [PropertyDescription(Label = "Tag", Hint = "The Patient Log Tag associated with the Patient Log.")]
        public string Tag { get; set; }

        /// <summary>
        /// A display string taken from the view, not a user id.
        /// </summary>
        [PropertyDescription(Label = "Create User", Hint = "The User who created the Patient Log.")]
        public string CreateUser { get; set; }

        /// <summary>
        /// The Date the Patient Log was created.
        /// </summary>
        [PropertyDescription(MaxLength = -1, Reportable = true, LogicalFieldType = LogicalFieldType.DateTime, Label = "Create Date", Description = "Create Date.", FieldName = "CREATE_DATE", Hint = "The Date the Patient Log was created.")]
        public DateTime? CreateDate { get; set; }
    }
}

/*
 * Produces C# source fragments for model classes derived from a fixed set of business-layer types,
 * using reflection over their properties, fields and attributes. GetEntityModelsToGen supplies the
 * types. For each type, GetClassName gives the class name and GetProperties picks the properties.
 * For each chosen property, GetTypeDecl, GetMemberName and GetAttributes give its declared type,
 * backing member name and attribute line. GetPKName and GetNamespaces supply the key property name
 * and the namespace list. Every member is static and no state is shared, but GetTypeDecl throws
 * for any type that IncludeProp did not accept, so properties should come from GetProperties.
 */
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Stateless helper: each method reads only the Type or PropertyInfo it is given, or the fixed
    /// type list, so calls can be made in any order.
    /// </summary>
    public static class EntityModelHelper
    {
        /// <summary>
        /// Returns the business-layer types for which models are produced; GetNamespaces derives
        /// its namespace list from this same list.
        /// </summary>
        public static List<Type> GetEntityModelsToGen()
        {
            // The list is built anew and then copied again by ToList, so each call returns a fresh
            // list that a caller may change without affecting later calls.
            return new List<Type>()
            {
                typeof(SelveMex.Common.BLL.Accommodation.AccommodationApplicationBLL),
                typeof(SelveMex.Common.BLL.Appointment.AdminApptBLL),
                typeof(SelveMex.Common.BLL.AuditTrail.AppAuditBLL),
                typeof(SelveMex.Common.BLL.Appointment.AppointmentBLL),
                typeof(SelveMex.Common.BLL.Appointment.AppointmentLookupBLL),
                typeof(SelveMex.Common.BLL.Appointment.AppointmentTagBLL),
                typeof(SelveMex.Common.BLL.Appointment.AppointmentTypeBLL),
                typeof(SelveMex.Common.BLL.Appointment.ApptTypeDivisionBLL),
                typeof(SelveMex.Common.BLL.Immunization.ChestXRayBLL),
                typeof(SelveMex.Common.BLL.Encounter.DiagnosisBLL),
                typeof(SelveMex.Common.BLL.User.DivisionAccessBLL),
                typeof(SelveMex.Common.BLL.Lookup.EligibilityBLL),
                typeof(SelveMex.Common.BLL.Encounter.EncounterBLL),
                typeof(SelveMex.Common.BLL.Encounter.EncounterPatientHealthBLL),
                typeof(SelveMex.Common.BLL.SportsMedicine.ExposureBLL),
                typeof(SelveMex.Common.BLL.Forms.FrmGroupBLL),
                typeof(SelveMex.Common.BLL.Appointment.GroupApptBLL),
                typeof(SelveMex.Common.BLL.Appointment.GroupAppointmentSeriesBLL),
                typeof(SelveMex.Common.BLL.Guarantor.GuarantorBLL),
                typeof(SelveMex.Common.BLL.ImageIndexing.ImgAccessBLL),
                typeof(SelveMex.Common.BLL.ImageIndexing.ImgRoleUserBLL),
                typeof(SelveMex.Common.BLL.Immunization.ImmDiseaseIncidenceBLL),
                typeof(SelveMex.Common.BLL.Immunization.ImmExemptionBLL),
                typeof(SelveMex.Common.BLL.Immunization.ImmExposureBLL),
                typeof(SelveMex.Common.BLL.Immunization.ImmTBInfoBLL),
                typeof(SelveMex.Common.BLL.Immunization.ImmTiterBLL),
                typeof(SelveMex.Common.BLL.Encounter.ImmunizationBLL),
                typeof(SelveMex.Common.BLL.Encounter.ImmunizationModifierBLL),
                typeof(SelveMex.Common.BLL.Immunization.InhalationTherapyBLL),
                typeof(SelveMex.Common.BLL.Interfaces.InterfaceBLL),
                typeof(SelveMex.Common.BLL.Inventory.KitBLL),
                typeof(SelveMex.Common.BLL.Inventory.KitItemBLL),
                typeof(SelveMex.Common.BLL.Inventory.KitTemplateBLL),
                typeof(SelveMex.Common.BLL.Inventory.KitTemplateItemBLL),
                typeof(SelveMex.Common.BLL.Encounter.LabBLL),
                typeof(SelveMex.Common.BLL.Encounter.LabModifierBLL),
                typeof(SelveMex.Common.BLL.Encounter.LabResultBLL),
                typeof(SelveMex.Common.BLL.Encounter.LabResultDetailBLL),
                typeof(SelveMex.Common.BLL.Inventory.LILotBLL),
                typeof(SelveMex.Common.BLL.Inventory.LITransactionBLL),
                typeof(SelveMex.Common.BLL.Lookup.LocalInventoryMedCodeBLL),
                typeof(SelveMex.Common.BLL.Medication.MedicationBLL),
                typeof(SelveMex.Common.BLL.Medication.MedicationFavoriteBLL),
                typeof(SelveMex.Common.BLL.Medication.MedicationFillBLL),
                typeof(SelveMex.Common.BLL.SecureMessaging.MsgConversationCommentBLL),
                typeof(SelveMex.Common.BLL.SecureMessaging.MsgConversationBLL),
                typeof(SelveMex.Common.BLL.SecureMessaging.MsgMessageBLL),
                typeof(SelveMex.Common.BLL.SecureMessaging.MsgTemplateBLL),
                typeof(SelveMex.Common.BLL.Immunization.MtbRifBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientAddlDemoBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientAddressBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientAlertBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientAlertTagBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientAllergyBLL),
                typeof(SelveMex.Common.BLL.Appointment.PatAppointmentSeriesBLL),
                typeof(SelveMex.Common.BLL.Appointment.PatientApptBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientEligibilityBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientEmergencyContactBLL),
                typeof(SelveMex.Common.BLL.Problem.PatientFamilyHistoryBLL),
                typeof(SelveMex.Common.BLL.Problem.PatientHospitalizationBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientImageBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientInjuryBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientInjuryEventBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientInjuryNoteBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientLogBLL),
                typeof(SelveMex.Common.BLL.Problem.PatientObgynHistoryBLL),
                typeof(SelveMex.Common.BLL.Medication.PatientOutsideMedicationBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientPlanBLL),
                typeof(SelveMex.Common.BLL.Problem.PatientProblemBLL),
                typeof(SelveMex.Common.BLL.Problem.PatientSurgeryBLL),
                typeof(SelveMex.Common.BLL.Appointment.PatientSeriesBLL),
                typeof(SelveMex.Common.BLL.Problem.PatientSocialHistoryBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientSportBLL),
                typeof(SelveMex.Common.BLL.Problem.PatientTraumaBLL),
                typeof(SelveMex.Common.BLL.User.DravivelUserGroupMemberBLL),
                typeof(SelveMex.Common.BLL.ClientList.DravivelUserPatientBLL),
                typeof(SelveMex.Common.BLL.Immunization.PpdBLL),
                typeof(SelveMex.Common.BLL.Patient.PrivateNote.PrivateNoteBLL),
                typeof(SelveMex.Common.BLL.Encounter.ProcedureBLL),
                typeof(SelveMex.Common.BLL.Encounter.ProcedureModifierBLL),
                typeof(SelveMex.Common.BLL.Immunization.QftgBLL),
                typeof(SelveMex.Common.BLL.Encounter.RadiologyBLL),
                typeof(SelveMex.Common.BLL.Encounter.RadiologyModifierBLL),
                typeof(SelveMex.Common.BLL.Encounter.RadiologyResultBLL),
                typeof(SelveMex.Common.BLL.Referral.ReferralContactBLL),
                typeof(SelveMex.Common.BLL.Referral.ReferralDiagnosisBLL),
                typeof(SelveMex.Common.BLL.Referral.ReferralInboundBLL),
                typeof(SelveMex.Common.BLL.Scheduling.ScheduleBLL),
                typeof(SelveMex.Common.BLL.Encounter.Charting.SnippetBLL),
                typeof(SelveMex.Common.BLL.Task.TaskBLL),
                typeof(SelveMex.Common.BLL.Task.TaskDravivelUserBLL),
                typeof(SelveMex.Common.BLL.Task.TaskTagCompletionTagBLL),
                typeof(SelveMex.Common.BLL.Immunization.TreatmentBLL),
                typeof(SelveMex.Common.BLL.Immunization.TSpotBLL),
                typeof(SelveMex.Common.BLL.Patient.VitalBLL),
                typeof(SelveMex.Common.BLL.Patient.VitalRangeBLL),
                typeof(SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL),
                typeof(SelveMex.Common.BLL.Lookup.AcademicSchoolBLL),
                typeof(SelveMex.Common.BLL.Lookup.AcademicDivisionBLL),
                typeof(SelveMex.Common.BLL.Lookup.AdminApptTypeBLL),
                typeof(SelveMex.Common.BLL.Lookup.AllergicReactionBLL),
                typeof(SelveMex.Common.BLL.Lookup.BodyAreaBLL),
                typeof(SelveMex.Common.BLL.Lookup.BodyPartBLL),
                typeof(SelveMex.Common.BLL.Lookup.CancellationReasonBLL),
                typeof(SelveMex.Common.BLL.Encounter.Charting.ChartTemplateBLL),
                typeof(SelveMex.Common.BLL.Lookup.ClientStatusBLL),
                typeof(SelveMex.Common.BLL.Lookup.ClinicalCodeBLL),
                typeof(SelveMex.Common.BLL.Lookup.CodeFolderBLL),
                typeof(SelveMex.Common.BLL.Lookup.CollectedLocationBLL),
                typeof(SelveMex.Common.BLL.Lookup.CountryBLL),
                typeof(SelveMex.Common.BLL.Lookup.CustomVaccineTypeBLL),
                typeof(SelveMex.Common.BLL.Lookup.DiagnosticCodeBLL),
                typeof(SelveMex.Common.BLL.Organization.DivisionBLL),
                typeof(SelveMex.Common.BLL.Encounter.EncounterTagBLL),
                typeof(SelveMex.Common.BLL.Lookup.EnvironmentBLL),
                typeof(SelveMex.Common.BLL.Lookup.EthnicityBLL),
                typeof(SelveMex.Common.BLL.Lookup.HealthResourceBLL),
                typeof(SelveMex.Common.BLL.Lookup.HolidayBLL),
                typeof(SelveMex.Common.BLL.ImageIndexing.ImgTypeBLL),
                typeof(SelveMex.Common.BLL.ImageIndexing.ImgTagBLL),
                typeof(SelveMex.Common.BLL.ImageIndexing.ImgRoleBLL),
                typeof(SelveMex.Common.BLL.Lookup.ImmExemptionReasonBLL),
                typeof(SelveMex.Common.BLL.Lookup.ImmunizationManufacturerBLL),
                typeof(SelveMex.Common.BLL.Lookup.ImmunizationReasonBLL),
                typeof(SelveMex.Common.BLL.Lookup.ImmunizationRouteBLL),
                typeof(SelveMex.Common.BLL.Lookup.ImmunizationSiteBLL),
                typeof(SelveMex.Common.BLL.Lookup.InjuryBLL),
                typeof(SelveMex.Common.BLL.Lookup.InjurySeverityBLL),
                typeof(SelveMex.Common.BLL.Lookup.InjurySiteBLL),
                typeof(SelveMex.Common.BLL.Lookup.InjurySideBLL),
                typeof(SelveMex.Common.BLL.Lookup.InjuryActionBLL),
                typeof(SelveMex.Common.BLL.Lookup.InjuryOnsetBLL),
                typeof(SelveMex.Common.BLL.Organization.InstBLL),
                typeof(SelveMex.Common.BLL.Inventory.InventoryLocationBLL),
                typeof(SelveMex.Common.BLL.Lookup.LabBodySiteBLL),
                typeof(SelveMex.Common.BLL.Lookup.LabContainerBLL),
                typeof(SelveMex.Common.BLL.Lookup.LabSpecimenTypeBLL),
                typeof(SelveMex.Common.BLL.Lookup.LabStorageBLL),
                typeof(SelveMex.Common.BLL.Lookup.LocationBLL),
                typeof(SelveMex.Common.BLL.Lookup.MechanismBLL),
                typeof(SelveMex.Common.BLL.Lookup.ModifierBLL),
                typeof(SelveMex.Common.BLL.Lookup.OutsidePharmacyBLL),
                typeof(SelveMex.Common.BLL.Lookup.OutsideProviderBLL),
                typeof(SelveMex.Common.BLL.Lookup.PatientAccountCodeBLL),
                typeof(SelveMex.Common.BLL.Patient.PatientLogTagBLL),
                typeof(SelveMex.Common.BLL.Lookup.PlaceOfServiceBLL),
                typeof(SelveMex.Common.BLL.Financial.PlanBLL),
                typeof(SelveMex.Common.BLL.Lookup.PreferredLanguageBLL),
                typeof(SelveMex.Common.BLL.Lookup.ProviderSpecialtyBLL),
                typeof(SelveMex.Common.BLL.Lookup.PregnancyStatusBLL),
                typeof(SelveMex.Common.BLL.Lookup.PrivateNoteTypeBLL),
                typeof(SelveMex.Common.BLL.Lookup.ProblemSeverityBLL),
                typeof(SelveMex.Common.BLL.Lookup.ProblemActivityBLL),
                typeof(SelveMex.Common.BLL.Lookup.ProtectionBLL),
                typeof(SelveMex.Common.BLL.Lookup.PPDDefaultBLL),
                typeof(SelveMex.Common.BLL.Role.DravivelRoleBLL),
                typeof(SelveMex.Common.BLL.User.DravivelUserGroupBLL),
                typeof(SelveMex.Common.BLL.Lookup.ReactionSeverityBLL),
                typeof(SelveMex.Common.BLL.Lookup.ReasonForAppointmentBLL),
                typeof(SelveMex.Common.BLL.Lookup.ReferralContactTypeBLL),
                typeof(SelveMex.Common.BLL.Lookup.ReferralInjuryTypeBLL),
                typeof(SelveMex.Common.BLL.Referral.ReferralOutboundBLL),
                typeof(SelveMex.Common.BLL.Lookup.ReferralScopeBLL),
                typeof(SelveMex.Common.BLL.Lookup.ReferralUrgencyBLL),
                typeof(SelveMex.Common.BLL.Lookup.ResidenceStatusBLL),
                typeof(SelveMex.Common.BLL.Lookup.RelationBLL),
                typeof(SelveMex.Common.BLL.Lookup.ResultStatusBLL),
                typeof(SelveMex.Common.BLL.Organization.SiteBLL),
                typeof(SelveMex.Common.BLL.Scheduling.SlotTypeBLL),
                typeof(SelveMex.Common.BLL.Lookup.SportBLL),
                typeof(SelveMex.Common.BLL.Lookup.SportStatusBLL),
                typeof(SelveMex.Common.BLL.Lookup.SportSeasonBLL),
                typeof(SelveMex.Common.BLL.Lookup.SportSurfaceBLL),
                typeof(SelveMex.Common.BLL.Lookup.SportActivityBLL),
                typeof(SelveMex.Common.BLL.Lookup.SportLocationBLL),
                typeof(SelveMex.Common.BLL.Lookup.SportPositionBLL),
                typeof(SelveMex.Common.BLL.Lookup.SportLevelBLL),
                typeof(SelveMex.Common.BLL.Lookup.StateBLL),
                typeof(SelveMex.Common.BLL.Task.TaskTagBLL),
                typeof(SelveMex.Common.BLL.Appointment.WebAppointmentDivInfoBLL),
                typeof(SelveMex.Common.BLL.Appointment.WebAppointmentFormBLL),
                typeof(SelveMex.Common.BLL.Financial.FeeScheduleBLL),
                typeof(SelveMex.Common.BLL.Lookup.DentalClaimSetupBLL),
                typeof(SelveMex.Common.BLL.Lookup.EClaimSetupBLL),
                typeof(SelveMex.Common.BLL.Lookup.CMSClaimSetupBLL)
            }.ToList();
        }

        /// <summary>
        /// Derives the model class name from the type name.
        /// </summary>
        public static string GetClassName(Type t)
        {
            // Replace swaps every occurrence of "BLL", not only a suffix; for example
            // "AdminApptBLL" becomes "AdminApptModelBase".
            return t.Name.Replace("BLL", "ModelBase");
        }

        /// <summary>
        /// Chooses the public properties that get a model member, keeping source order as returned
        /// by reflection.
        /// </summary>
        public static IList<PropertyInfo> GetProperties(Type t)
        {
            // A property must both carry a PropertyDescriptionAttribute and pass IncludeProp, so
            // an unattributed property is dropped even if its type is supported. GetAttributes
            // relies on this when it reads the attribute again.
            return t.GetProperties()
                .Where(p => PropertyDescriptionAttribute.GetPDA(p) != null)
                .Where(p => IncludeProp(t, p)).ToList();
        }

        /// <summary>
        /// Decides whether a property is emitted in three stages: per-type exclusions, names
        /// excluded on every type, then a whitelist of property types. The first matching rule
        /// wins, and anything unmatched is excluded.
        /// </summary>
        public static bool IncludeProp(Type t, PropertyInfo pi)
        {
            // Each of these rules drops one named property only on the exact type given;
            // comparison is by Type equality, so a subclass of that type does not match.
            if (t == typeof(SelveMex.Common.BLL.Appointment.PatientApptBLL) && pi.Name == "ScheduleInfo") return false;
            if (t == typeof(SelveMex.Common.BLL.Appointment.AppointmentBLL) && pi.Name == "CallBackNumber") return false;
            if (t == typeof(SelveMex.Common.BLL.Encounter.LabBLL) && pi.Name == "FormData") return false;
            if (t == typeof(SelveMex.Common.BLL.Encounter.LabResultBLL) && pi.Name == "OtherData") return false;
            if (t == typeof(SelveMex.Common.BLL.Patient.PatientBLL) && pi.Name == "Picture") return false;
            if (t == typeof(SelveMex.Common.BLL.Patient.PatientBLL) && pi.Name == "Eligibilities") return false;
            if (t == typeof(SelveMex.Common.BLL.Inventory.KitBLL) && pi.Name == "AssignedDate") return false;
            if (t == typeof(SelveMex.Common.BLL.Encounter.DiagnosisBLL) && pi.Name == "AxisIVProblemText") return false;
            if (t == typeof(SelveMex.Common.BLL.Scheduling.ScheduleBLL) && pi.Name == "SlotStorage") return false;
            if (t == typeof(SelveMex.Common.BLL.Appointment.PatAppointmentSeriesBLL) && pi.Name == "RecurrencePatternStorage") return false;
            if (t == typeof(SelveMex.Common.BLL.Patient.PrivateNote.PrivateNoteBLL) && pi.Name == "DravivelUserId") return false;

            // These three property names are dropped on every type, whatever their property type.
            if (pi.Name == "RowVersion") return false;
            if (pi.Name == "TypeDiscrim") return false;
            if (pi.Name == "UniqueNumber") return false;

            // This whitelist must stay the same set that GetTypeDecl handles, because GetTypeDecl
            // throws for any other type. Non-nullable DateTime is not in either list, so such a
            // property is silently dropped here.
            if (pi.PropertyType == typeof(int)) return true;
            if (pi.PropertyType == typeof(decimal)) return true;
            if (pi.PropertyType == typeof(bool)) return true;
            if (pi.PropertyType == typeof(int?)) return true;
            if (pi.PropertyType == typeof(decimal?)) return true;
            if (pi.PropertyType == typeof(string)) return true;
            if (pi.PropertyType == typeof(bool?)) return true;
            if (pi.PropertyType == typeof(DateTime?)) return true;
            // Enum properties are accepted when EnumHelper.IsEnum reports them as enums;
            // GetTypeDecl resolves their declared name through EnumHelper.GetEnumType.
            if (EnumHelper.IsEnum(pi)) return true;
            if (pi.PropertyType == typeof(byte[])) return true;



            // Any other type, such as a collection or a nested entity, is not emitted.
            return false;
        }

        /// <summary>
        /// Maps a property to the type text used in the model declaration, making every value type
        /// nullable.
        /// </summary>
        public static string GetTypeDecl(PropertyInfo pi)
        {
            // Non-nullable int, decimal and bool become their nullable forms, so an int property
            // is declared as "int?" just as an int? property is.
            if (pi.PropertyType == typeof(int)) return "int?";
            if (pi.PropertyType == typeof(decimal)) return "decimal?";
            if (pi.PropertyType == typeof(bool)) return "bool?";
            if (pi.PropertyType == typeof(int?)) return "int?";
            if (pi.PropertyType == typeof(decimal?)) return "decimal?";
            if (pi.PropertyType == typeof(string)) return "string";
            if (pi.PropertyType == typeof(bool?)) return "bool?";
            if (pi.PropertyType == typeof(DateTime?)) return "DateTime?";
            // Enum declarations use the name of the type returned by EnumHelper.GetEnumType plus
            // "?"; an enum named, say, Status is declared as "Status?".
            if (EnumHelper.IsEnum(pi)) return EnumHelper.GetEnumType(pi.PropertyType).Name + "?";
            if (pi.PropertyType == typeof(byte[])) return "byte[]";
            // Reached only for types outside the whitelist. If ReflectedType is null, the ?.
            // operator yields null and the message shows only ".PropertyName".
            throw new Exception("Unexpected property type: " + pi.ReflectedType?.Name + "." + pi.Name);
        }

        /// <summary>
        /// Builds the backing member name for a property.
        /// </summary>
        public static string GetMemberName(PropertyInfo pi)
        {
            // The name is lowered with the current culture, so "CallBackNumber" becomes
            // "_callbacknumber". Two property names that differ only in letter case map to the
            // same member name.
            return "_" + pi.Name.ToLower();
        }

        /// <summary>
        /// Returns the attribute text placed above a model property, or an empty string when the
        /// property has no PropertyDescriptionAttribute.
        /// </summary>
        public static string GetAttributes(Type t, PropertyInfo pi)
        {
            var pda = PropertyDescriptionAttribute.GetPDA(pi);
            if (pda == null) return "";
            List<string> output = new List<string>();

            // The key check is made against the owning type passed in, not pi.DeclaringType, so an
            // inherited property is checked in the context of t.
            var isPK = ORHelper.IsPrimaryKeyProperty(t, pi.Name);

            output.Add(MakePdaDecl(pi, pda, isPK));

            // The list now holds one entry, so the result is just that line; the newline join only
            // takes effect if further attribute lines are added to output.
            return string.Join(Environment.NewLine, output);
        }
 
        /// <summary>
        /// Rebuilds a PropertyDescription attribute declaration from an existing attribute
        /// instance, with two adjustments for string length and key properties.
        /// </summary>
        public static string MakePdaDecl(PropertyInfo pi, PropertyDescriptionAttribute pda, bool isPK)
        {                        
            int maxLength = pda.MaxLength;

            // A string with MaxLength 0 is emitted as MaxLength=-1; other types keep 0 unchanged.
            if (pi.PropertyType == typeof(string) && maxLength == 0)
                maxLength = -1;

            // Label and Hint are inserted between quotes exactly as stored, and LogicalFieldType
            // is written as its enum member name. Required comes from bool.ToString lowered to
            // "true" or "false", but is forced to false for key properties. For example, a non-key
            // string with MaxLength 0 and Required true yields MaxLength=-1 and Required=true.
            return string.Format("[PropertyDescription(MaxLength={0},LogicalFieldType=LogicalFieldType.{1},Label=\"{2}\",Hint=\"{3}\",Required={4},Scale={5})]",
                maxLength,
                pda.LogicalFieldType.ToString(),
                pda.Label,
                pda.Hint,
                isPK ? "false" : pda.Required.ToString().ToLower(),
                pda.Scale
                );

        }

        /// <summary>
        /// Finds the key column by scanning non-public instance fields for a FieldMapAttribute
        /// whose KeyField is set, rather than using the public properties.
        /// </summary>
        public static string GetPKName(Type t)
        {
            // Only non-public instance fields are searched, so a key declared on a public or
            // static field is not found.
            FieldInfo[] fs = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
   
            foreach (var f in fs)
            {
                // A field without FieldMapAttribute yields null from the cast and is skipped.
                var fma = (FieldMapAttribute)f.GetCustomAttribute(typeof(FieldMapAttribute));

                if (fma != null && fma.KeyField)
                {
                    // The field name gets its first character upper-cased to form the property
                    // name; for example, a field "patientId" gives "PatientId". Reflection does
                    // not guarantee field order, so if several fields are marked as keys, which
                    // one is returned is not fixed.
                    return f.Name[0].ToString().ToUpper() + f.Name.Substring(1);
                }
            }

            // A type with no key field makes this method throw rather than return an empty name.
            throw new Exception("Could not find primary key for Type : " + t.Name);

        }

        /// <summary>
        /// Builds the namespace list for the output, starting with the namespaces of every listed
        /// business-layer type.
        /// </summary>
        public static List<string> GetNamespaces()
        {
            // Distinct removes repeats, since many types share a namespace, and OrderBy sorts with
            // the default culture-aware string comparison.
            List<string> namespaces = GetEntityModelsToGen().Select(c => c.Namespace).Distinct().OrderBy(c => c).ToList();

            // These four namespaces are appended after the sorted part. They are neither sorted
            // nor checked against it, so a listed type in one of these namespaces would make that
            // namespace appear twice.
            namespaces.Add("System");
            namespaces.Add("SelveMex.Common.BLL");
            namespaces.Add("SelveMex.Common.Shared");
            namespaces.Add("SelveMex.Common.Shared.Enums");

            return namespaces;

        }
    
    }
}

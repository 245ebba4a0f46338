/*
 * Builds a registry of admin lookup tables and turns each table's model type into ordered field
 * schemas for list and editor views. The constructor calls AddSimple once per model, then adjusts
 * the returned LookupInfo with omitted properties, related lookups, editor and column overrides,
 * custom controls, new-model factories and the Hide flag. Schema requests find the LookupInfo by
 * name and reflect over its model's writable properties that carry a PropertyDescriptionAttribute.
 * They filter those properties by the omit list for the schema type, apply the per-property
 * overrides, and hand the result to OrderFields. Categories groups the non-hidden entries of the
 * same Lookups list for navigation.
 */
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Admin.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TorsaNia.UI.Code.Lookup
{
    public class LookupMgr : ILookupMgr
    {
        /// <summary>
        /// Chooses which omit list InternalGetSchema applies: Full omits nothing, List uses
        /// ListPropertiesToOmit and Editor uses EditPropertiesToOmit.
        /// </summary>
        public enum SchemaType
        {
            Full,
            List,
            Editor
        }

        /// <summary>
        /// Registry in registration order. Name and model-type lookups use First or FirstOrDefault,
        /// so if a name were registered twice the earlier entry would win, and the order inside
        /// each CategoryHolder follows this list.
        /// </summary>
        public List<LookupInfo> Lookups { get; } = new List<LookupInfo>();

        /// <summary>
        /// Each AddSimple call returns the new LookupInfo, so the settings chained on or applied
        /// after a call change the entry already stored in Lookups.
        /// </summary>
        public LookupMgr()
        {
            // General
            AddSimple(typeof(AcademicSchoolModel), LookupCategory.General, LookupName.AcademicSchool, "Academic School");
            AddSimple(typeof(AcademicDivisionModel), LookupCategory.General, LookupName.AcademicDivision, "Academic Division");
            AddSimple(typeof(ResidenceStatusModel), LookupCategory.General, LookupName.ResidenceStatus, "Residence Status");
            AddSimple(typeof(StateModel), LookupCategory.General, LookupName.State, "State");
            AddSimple(typeof(CountryModel), LookupCategory.General, LookupName.Country, "Country");
            AddSimple(typeof(EthnicityModel), LookupCategory.General, LookupName.Ethnicity, "Ethnicity");
            AddSimple(typeof(PatientLogTagModel), LookupCategory.General, LookupName.PatientLogTag, "Patient Log Tag");
            AddSimple(typeof(PreferredLanguageModel), LookupCategory.General, LookupName.PreferredLanguage, "Preferred Language");
            // Replaces the editor for this lookup with a custom control type while keeping the
            // SimpleList list control set by AddSimple.
            AddSimple(typeof(TaskTagModel), LookupCategory.General, LookupName.TaskTag, "Task Tag").CustomEditorControl = typeof(TaskTagEditor);
            AddSimple(typeof(DravivelUserGroupModel), LookupCategory.General, LookupName.DravivelUserGroup, "Dravivel User Group").ListControl = typeof(UserGroupList);

            // Clinical
            AddSimple(typeof(ReactionSeverityModel), LookupCategory.Clinical, LookupName.ReactionSeverity, "Reaction Severity");
            AddSimple(typeof(LabStorageModel), LookupCategory.Clinical, LookupName.LabStorage, "Lab Storage");
            AddSimple(typeof(LabContainerModel), LookupCategory.Clinical, LookupName.LabContainer, "Lab Container");
            AddSimple(typeof(LabBodySiteModel), LookupCategory.Clinical, LookupName.LabBodySite, "Lab Body Site");
            AddSimple(typeof(LabSpecimenTypeModel), LookupCategory.Clinical, LookupName.LabSpecimenType, "Lab Specimen Type");
            AddSimple(typeof(CollectedLocationModel), LookupCategory.Clinical, LookupName.CollectedLocation, "Collected Location");
            AddSimple(typeof(ResultStatusModel), LookupCategory.Clinical, LookupName.ResultStatus, "Result Status");
            // A hidden entry is left out of Categories but can still be fetched through
            // GetLookupInfo and the schema methods.
            AddSimple(typeof(OutsidePharmacyModel), LookupCategory.Clinical, LookupName.OutsidePharmacy, "Outside Pharmacy").Hide = true;
            // The RelatedLookups key is a property name on the model. InternalGetSchema copies the
            // mapped LookupName onto that field's RelatedLookup.
            AddSimple(typeof(PrivateNoteTypeModel), LookupCategory.Clinical, LookupName.PrivateNoteType, "Private Note Type").RelatedLookups.Add("DivisionId", LookupName.Division);
            AddSimple(typeof(ImmunizationManufacturerModel), LookupCategory.Clinical, LookupName.ImmunizationManufacturer, "Immunization Manufacturer");
            AddSimple(typeof(ImmunizationReasonModel), LookupCategory.Clinical, LookupName.ImmunizationReason, "Immunization Reason");
            AddSimple(typeof(ImmunizationRouteModel), LookupCategory.Clinical, LookupName.ImmunizationRoute, "Immunization Route");
            AddSimple(typeof(ImmunizationSiteModel), LookupCategory.Clinical, LookupName.ImmunizationSite, "Immunization Site");
            AddSimple(typeof(RelationModel), LookupCategory.Clinical, LookupName.Relation, "Relation");

            // The id is omitted from both views, while the remaining list omissions apply only to
            // the list. Dose, Lot, ExpirationDate and the other fields therefore still appear in
            // the editor schema.
            LookupInfo ppdDefaultLookupInfo = AddSimple(typeof(PPDDefaultModel), LookupCategory.Clinical, LookupName.PpdDefault, "PPD Default");
            ppdDefaultLookupInfo.EditPropertiesToOmit.Add("PpdDefaultId");
            ppdDefaultLookupInfo.ListPropertiesToOmit.Add("PpdDefaultId");
            ppdDefaultLookupInfo.ListPropertiesToOmit.Add("ImmunizationReasonId");
            ppdDefaultLookupInfo.ListPropertiesToOmit.Add("Dose");
            ppdDefaultLookupInfo.ListPropertiesToOmit.Add("Units");
            ppdDefaultLookupInfo.ListPropertiesToOmit.Add("ImmunizationRouteId");
            ppdDefaultLookupInfo.ListPropertiesToOmit.Add("ImmunizationSiteId");
            ppdDefaultLookupInfo.ListPropertiesToOmit.Add("Lot");
            ppdDefaultLookupInfo.ListPropertiesToOmit.Add("Manufacturer");
            ppdDefaultLookupInfo.ListPropertiesToOmit.Add("ExpirationDate");
            ppdDefaultLookupInfo.RelatedLookups.Add("ImmunizationReasonId", LookupName.ImmunizationReason);
            ppdDefaultLookupInfo.RelatedLookups.Add("ImmunizationRouteId", LookupName.ImmunizationRoute);
            ppdDefaultLookupInfo.RelatedLookups.Add("ImmunizationSiteId", LookupName.ImmunizationSite);
            ppdDefaultLookupInfo.RelatedLookups.Add("Manufacturer", LookupName.ImmunizationManufacturer);
            // Manufacturer is both related to the ImmunizationManufacturer lookup and given the
            // TextLookupCombo editor, so its field carries both settings.
            ppdDefaultLookupInfo.EditorOverrides.Add("Manufacturer", EditorType.TextLookupCombo);

            // DisplayText is passed as both the list and the edit omission, so Modifier shows it
            // in neither view but still includes it in the Full schema.
            List<string> nameFieldOmitted = ["DisplayText"];
            AddSimple(typeof(ModifierModel), LookupCategory.Clinical, LookupName.Modifier, "Modifier", nameFieldOmitted, nameFieldOmitted).EditorOverrides.Add("Description", EditorType.Memo);
            AddSimple(typeof(PregnancyStatusModel), LookupCategory.Clinical, LookupName.PregnancyStatus, "Pregnancy Status").EditorOverrides.Add("Description", EditorType.Memo);
            AddSimple(typeof(EncounterTagModel), LookupCategory.Clinical, LookupName.EncounterTag, "Encounter Tag").EditorOverrides.Add("Description", EditorType.Memo);
            AddSimple(typeof(HealthResourceModel), LookupCategory.Clinical, LookupName.HealthResource, "Health Resource").ListControl = typeof(HealthResourceList);
            AddSimple(typeof(ReferralScopeModel), LookupCategory.Clinical, LookupName.ReferralScope, "Referral Scope");
            AddSimple(typeof(ReferralInjuryTypeModel), LookupCategory.Clinical, LookupName.ReferralInjuryType, "Referral Injury Type");
            AddSimple(typeof(ReferralUrgencyModel), LookupCategory.Clinical, LookupName.ReferralUrgency, "Referral Urgency");
            AddSimple(typeof(ReferralContactTypeModel), LookupCategory.Clinical, LookupName.ReferralContactType, "Referral Contact Type");


            // Organization
            LookupInfo instLookupInfo = AddSimple(typeof(InstModel), LookupCategory.Organization, LookupName.Inst, "Institution");
            // Both flags are set false on this entry, so Institution has no create or delete
            // support recorded.
            instLookupInfo.SupportsNew = false;
            instLookupInfo.SupportsDelete = false;
            instLookupInfo.EditPropertiesToOmit.Add("LabelInstitution");
            instLookupInfo.ListPropertiesToOmit.Add("LabelInstitution");

            LookupInfo siteLookupInfo = AddSimple(typeof(SiteModel), LookupCategory.Organization, LookupName.Site, "Site");
            // A new Site starts with InstId -1. InstId is omitted from the list and editor
            // schemas, so that value cannot be changed through the editor.
            siteLookupInfo.NewModel = () => new SiteModel { InstId = -1 };
            siteLookupInfo.ListPropertiesToOmit.Add("InstId");
            siteLookupInfo.EditPropertiesToOmit.Add("InstId");

            LookupInfo divisionLookupInfo = AddSimple(typeof(DivisionModel), LookupCategory.Organization, LookupName.Division, "Division");
            divisionLookupInfo.ListPropertiesToOmit.Add("TaxIdNumber");
            divisionLookupInfo.ListPropertiesToOmit.Add("WebPortalDisplayName");
            divisionLookupInfo.ListPropertiesToOmit.Add("Note");
            divisionLookupInfo.RelatedLookups.Add("SiteId", LookupName.Site);
            divisionLookupInfo.RelatedLookups.Add("ChartTemplateId", LookupName.ChartTemplate);
            // The factory seeds Counseling as false for each new Division. SiteId and
            // ChartTemplateId are wired to their own lookups above.
            divisionLookupInfo.NewModel = () => new DivisionModel { Counseling = false };

            // This entry is filed under Counseling, not Organization. Categories groups by this
            // argument, not by the position of the call.
            AddSimple(typeof(ClientStatusModel), LookupCategory.Counseling, LookupName.ClientStatus, "Client Status");

            // Scheduling
            LookupInfo adminApptTypeLookupInfo = AddSimple(typeof(AdminApptTypeModel), LookupCategory.Scheduling, LookupName.AdminApptType, "Admin Appointment Type");
            adminApptTypeLookupInfo.EditorOverrides.Add("Color", EditorType.ColorPicker);
            adminApptTypeLookupInfo.ColumnOverrides.Add("Color", ColumnType.Color);
            // Only MinValue is set here. InternalGetSchema reads MinValue and MaxValue from this
            // same object, so Length gets whatever MaxValue the initializer leaves.
            adminApptTypeLookupInfo.ExtendedColumnInfo.Add("Length", new ExtendedColumnInfo { MinValue = 0 });

            AddSimple(typeof(AppointmentLookupModel), LookupCategory.Scheduling, LookupName.AppointmentLookup, "Appointment Lookup");

            LookupInfo apptTagLookupInfo = AddSimple(typeof(AppointmentTagModel), LookupCategory.Scheduling, LookupName.AppointmentTag, "Appointment Tag");
            apptTagLookupInfo.EditorOverrides.Add("Color", EditorType.ColorPicker);
            apptTagLookupInfo.ColumnOverrides.Add("Color", ColumnType.Color);
            
            // Appointment Type shows Color as a color column, but editing goes through
            // ApptTypeEditor, not a ColorPicker override.
            LookupInfo apptTypeLookupInfo = AddSimple(typeof(AppointmentTypeModel), LookupCategory.Scheduling, LookupName.AppointmentType, "Appointment Type");
            apptTypeLookupInfo.ColumnOverrides.Add("Color", ColumnType.Color);
            apptTypeLookupInfo.CustomEditorControl = typeof(ApptTypeEditor);

            AddSimple(typeof(CancellationReasonModel), LookupCategory.Scheduling, LookupName.CancellationReason, "Cancellation Reason");
            
            // Series storage fields are hidden from both views. ShowInList is seeded true by
            // NewModel, so new series get that value even though the user never sees the field.
            LookupInfo gapLookupInfo = AddSimple(typeof(GroupAppointmentSeriesModel), LookupCategory.Scheduling, LookupName.GroupAppointmentSeries, "Group Appointment Series");
            gapLookupInfo.ListPropertiesToOmit.Add("AppointmentSeriesId");
            gapLookupInfo.ListPropertiesToOmit.Add("RecurrencePatternStorage");
            gapLookupInfo.ListPropertiesToOmit.Add("ShowInList");
            gapLookupInfo.EditPropertiesToOmit.Add("AppointmentSeriesId");
            gapLookupInfo.EditPropertiesToOmit.Add("RecurrencePatternStorage");
            gapLookupInfo.EditPropertiesToOmit.Add("ShowInList");
            gapLookupInfo.RelatedLookups.Add("DivisionId", LookupName.Division);
            gapLookupInfo.NewModel = () => new GroupAppointmentSeriesModel { ShowInList = true };
            gapLookupInfo.ListControl = typeof(GroupApptSeriesList);
            // MinValue 0 reaches the MaximumSlots field's MinValue in every schema type that
            // includes that property.
            gapLookupInfo.ExtendedColumnInfo.Add("MaximumSlots", new ExtendedColumnInfo { MinValue = 0 });
            
            AddSimple(typeof(HolidayModel), LookupCategory.Scheduling, LookupName.Holiday, "Holiday");
            
            AddSimple(typeof(LocationModel), LookupCategory.Scheduling, LookupName.Location, "Location");
            
            AddSimple(typeof(ReasonForAppointmentModel), LookupCategory.Scheduling, LookupName.ReasonForAppointment, "Reason For Appointment").CustomEditorControl = typeof(ReasonForApptEditor);

            // Slot types cannot be deleted. Color and the web-scheduling lengths use special
            // editors, and each new slot type starts with all four scheduling flags false.
            LookupInfo unallocatedLookupInfo = AddSimple(typeof(SlotTypeModel), LookupCategory.Scheduling, LookupName.SlotType, "Slot Type");
            unallocatedLookupInfo.SupportsDelete = false;
            unallocatedLookupInfo.EditorOverrides.Add("Color", EditorType.ColorPicker);
            unallocatedLookupInfo.EditorOverrides.Add("WebSchedulingApptLengthsList", EditorType.WebSchedulingApptLengthsList);
            unallocatedLookupInfo.ColumnOverrides.Add("Color", ColumnType.Color);
            unallocatedLookupInfo.NewModel = () => new SlotTypeModel
            {
                UnallocatedSlot = false,
                Schedulable = false,
                IncludeInWebScheduling = false,
                IncludeInFreeTimeCalc = false
            };

            // Image Indexing
            AddSimple(typeof(ImgTypeModel), LookupCategory.ImageIndexing, LookupName.ImgType, "Image Type");

            LookupInfo imgTagLookupInfo = AddSimple(typeof(ImgTagModel), LookupCategory.ImageIndexing, LookupName.ImgTag, "Image Tag");
            // PublishedToPortal is seeded false and relabelled. The label override replaces the
            // label set by the LookupFieldModel constructor.
            imgTagLookupInfo.NewModel = () => new ImgTagModel { PublishedToPortal = false };
            imgTagLookupInfo.RelatedLookups.Add("ImgTypeId", LookupName.ImgType);
            imgTagLookupInfo.LabelOverrides.Add("PublishedToPortal", "Default Published to Portal");

            // Image Role keeps the default editor but uses its own list control.
            AddSimple(typeof(ImgRoleModel), LookupCategory.ImageIndexing, LookupName.ImgRole, "Image Role").ListControl = typeof(ImageRoleList);

            // Sports Medicine
            AddSimple(typeof(BodyAreaModel), LookupCategory.SportsMedicine, LookupName.BodyArea, "Body Area").Hide = true;
            AddSimple(typeof(BodyPartModel), LookupCategory.SportsMedicine, LookupName.BodyPart, "Body Part").Hide = true;

            // Financial
            LookupInfo ecLookupInfo = AddSimple(typeof(EClaimSetupModel), LookupCategory.Financial, LookupName.EClaimSetup, "E-Claim Setup");
            ecLookupInfo.ListPropertiesToOmit.Add("EclaimSetupId");
            ecLookupInfo.ListPropertiesToOmit.Add("Script");
            ecLookupInfo.ListPropertiesToOmit.Add("ProviderGrouping");
            ecLookupInfo.Hide = true;

            LookupInfo cmsLookupInfo = AddSimple(typeof(CMSClaimSetupModel), LookupCategory.Financial, LookupName.CMSClaimSetup, "CMS Claim Setup");
            cmsLookupInfo.ListPropertiesToOmit.Add("CmsClaimSetupId");
            cmsLookupInfo.ListPropertiesToOmit.Add("ClaimContents");
            cmsLookupInfo.Hide = true;

            LookupInfo dentalLookupInfo = AddSimple(typeof(DentalClaimSetupModel), LookupCategory.Financial, LookupName.DentalClaimSetup, "Dental Claim Setup");
            dentalLookupInfo.ListPropertiesToOmit.Add("DentalClaimSetupId");
            dentalLookupInfo.ListPropertiesToOmit.Add("DentalClaimContents");
            dentalLookupInfo.Hide = true;
            
            LookupInfo eligibilityLookupInfo = AddSimple(typeof(EligibilityModel), LookupCategory.Financial, LookupName.Eligibility, "Eligibility");
            eligibilityLookupInfo.ListPropertiesToOmit.Add("EligibilityId");
            eligibilityLookupInfo.ListPropertiesToOmit.Add("DisallowTermination");
            // ColumnInfoOverrides entries are copied into ColumnMinWidth and ColumnSortIndex by
            // InternalGetSchema. Fields without an entry keep the LookupFieldModel defaults.
            eligibilityLookupInfo.ColumnInfoOverrides.Add("Name", new SimpleListColumnInfo(0, null));
            eligibilityLookupInfo.ColumnInfoOverrides.Add("CanScheduleWebAppointments", new SimpleListColumnInfo(null, 150));
            eligibilityLookupInfo.CustomEditorControl = typeof(EligibilityEditor);
            eligibilityLookupInfo.RelatedLookups.Add("PlanId", LookupName.Plan);
            
            LookupInfo feeScheduleLookupInfo = AddSimple(typeof(FeeScheduleModel), LookupCategory.Financial, LookupName.FeeSchedule, "Fee Schedule");
            // Fee Schedule relates to itself, so ParentFeeScheduleId picks from the same lookup
            // being edited.
            feeScheduleLookupInfo.RelatedLookups.Add("ParentFeeScheduleId", LookupName.FeeSchedule);
            feeScheduleLookupInfo.ListPropertiesToOmit.Add("FeeScheduleId");

            // The plan list hides many fields, but the editor uses PlanEditor. The two
            // RelatedLookups entries still reach the schema that control may consume.
            LookupInfo planLookupInfo = AddSimple(typeof(PlanModel), LookupCategory.Financial, LookupName.Plan, "Plan");
            planLookupInfo.RelatedLookups.Add("FeeScheduleId", LookupName.FeeSchedule);
            planLookupInfo.CustomEditorControl = typeof(PlanEditor);
            planLookupInfo.RelatedLookups.Add("StateId", LookupName.State);
            planLookupInfo.ListPropertiesToOmit.Add("Subcode");
            planLookupInfo.ListPropertiesToOmit.Add("PlanIdNumber");
            planLookupInfo.ListPropertiesToOmit.Add("InstPin");
            planLookupInfo.ListPropertiesToOmit.Add("Fax");
            planLookupInfo.ListPropertiesToOmit.Add("ContactUserId");
            planLookupInfo.ListPropertiesToOmit.Add("InstPin");
            planLookupInfo.ListPropertiesToOmit.Add("InstGroup");
            planLookupInfo.ListPropertiesToOmit.Add("InterfaceId");
            planLookupInfo.ListPropertiesToOmit.Add("Note");
            planLookupInfo.ListPropertiesToOmit.Add("FormularyId");
            planLookupInfo.ListPropertiesToOmit.Add("UsePatEligPlan");
            planLookupInfo.ListPropertiesToOmit.Add("AutoBursar");
            planLookupInfo.ListPropertiesToOmit.Add("SubmitClaims");
            planLookupInfo.ListPropertiesToOmit.Add("CmsClaimSetupId");
            planLookupInfo.ListPropertiesToOmit.Add("EclaimSetupId");
            planLookupInfo.ListPropertiesToOmit.Add("Secondary");
            planLookupInfo.ListPropertiesToOmit.Add("DentalClaimSetupId");
            planLookupInfo.ListPropertiesToOmit.Add("VerificationCode");
            planLookupInfo.ListPropertiesToOmit.Add("DefaultLabInterfaceId");
            planLookupInfo.ListPropertiesToOmit.Add("Address2");
        }

        /// <summary>
        /// Every entry gets SimpleList as its list control. Callers can replace it through
        /// ListControl. The omit lists, which may be null, are passed straight to LookupInfo, and
        /// the entry is appended to Lookups before it is returned.
        /// </summary>
        public LookupInfo AddSimple(Type modelType, LookupCategory category, LookupName name, string displayName, IEnumerable<string> listPropertiesToOmit = null, IEnumerable<string> editPropertiesToOmit = null)
        {
            LookupInfo li = new(modelType, category, name, displayName, typeof(SimpleList), listPropertiesToOmit, editPropertiesToOmit);
            Lookups.Add(li);
            return li;
        }
        /// <summary>
        /// Uses First, so it throws InvalidOperationException when no entry has model type T. If
        /// two entries shared a type, the first registered would be returned.
        /// </summary>
        public LookupName LookupNameFromModel<T>() where T : EntityModelBase => Lookups.First(l => l.ModelType == typeof(T)).Name;

        /// <summary>
        /// All three schema methods share InternalGetSchema and differ only in which properties
        /// they omit.
        /// </summary>
        public List<LookupFieldModel> GetFullSchema(LookupName name) => InternalGetSchema(name, SchemaType.Full);
        public List<LookupFieldModel> GetListSchema(LookupName name) => InternalGetSchema(name, SchemaType.List);
        public List<LookupFieldModel> GetEditSchema(LookupName name) => InternalGetSchema(name, SchemaType.Editor);

        /// <summary>
        /// Unlike the schema methods, this returns null for a name that has no entry.
        /// </summary>
        public LookupInfo GetLookupInfo(LookupName name) => Lookups.FirstOrDefault(l=>l.Name==name);

        private List<LookupFieldModel> InternalGetSchema(LookupName name, SchemaType schemaType)
        {
            // Unlike GetLookupInfo, which returns null, a schema request for an unregistered name
            // throws a DravivelException.
            LookupInfo linfo = Lookups.FirstOrDefault(l => l.Name == name);
            if (linfo == null)
            {
                throw new DravivelException($"Could not find LookupInfo with Name {name}.");
            }

            // Full uses a fresh empty list, so no property is omitted. The default arm is reached
            // only by an undefined SchemaType value, such as one cast from an integer.
            List<string> propertiesToOmit = schemaType switch
            {
                SchemaType.Full => [],
                SchemaType.List => linfo.ListPropertiesToOmit,
                SchemaType.Editor => linfo.EditPropertiesToOmit,
                _ => throw new DravivelException($"Unexpected SchemaType {schemaType}.")
            };

            List<LookupFieldModel> list = [];
            // Reflects over the public instance properties of the model type, including those it
            // inherits, in the order reflection returns them. OrderFields then fixes the final
            // order.
            foreach (PropertyInfo pInfo in linfo.ModelType.GetProperties(BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.Instance))
            {
                // Read-only properties never enter a schema, even when they carry a
                // PropertyDescriptionAttribute.
                if (pInfo.CanWrite)
                {
                    // Passing true includes inherited attributes. A field is built for each
                    // PropertyDescriptionAttribute found, and properties without one are skipped
                    // entirely.
                    foreach (object attrib in pInfo.GetCustomAttributes(true))
                    {
                        if (attrib is PropertyDescriptionAttribute pda)
                        {
                            // Omission is an exact name match. For example, PpdDefaultId is left
                            // out of the PPD Default List and Editor schemas but kept in Full.
                            if (!propertiesToOmit.Contains(pInfo.Name))
                            {
                                LookupFieldModel lfm = new(pInfo, pda);
                                // A label override replaces the label built from the attribute
                                // only when an entry exists for this property name.
                                if (linfo.LabelOverrides.ContainsKey(pInfo.Name))
                                {
                                    lfm.Label = linfo.LabelOverrides[pInfo.Name];
                                }
                                // When no override is registered, EditorType.Default and
                                // ColumnType.Default are set explicitly, so the list and editor fall
                                // back to their defaults for the property type.
                                lfm.EditorType = linfo.EditorOverrides.ContainsKey(pInfo.Name) ? linfo.EditorOverrides[pInfo.Name] : EditorType.Default;
                                lfm.ColumnType = linfo.ColumnOverrides.ContainsKey(pInfo.Name) ? linfo.ColumnOverrides[pInfo.Name] : ColumnType.Default;
                                // With no ExtendedColumnInfo entry, both bounds are null. With an
                                // entry, both bounds come from the same object, so MinValue 0
                                // gives MinValue 0 and that object's MaxValue.
                                lfm.MinValue = linfo.ExtendedColumnInfo.ContainsKey(pInfo.Name) ? linfo.ExtendedColumnInfo[pInfo.Name].MinValue : null;
                                lfm.MaxValue = linfo.ExtendedColumnInfo.ContainsKey(pInfo.Name) ? linfo.ExtendedColumnInfo[pInfo.Name].MaxValue : null;
                                SimpleListColumnInfo sfi = linfo.ColumnInfoOverrides.ContainsKey(pInfo.Name) ? linfo.ColumnInfoOverrides[pInfo.Name] : null;
                                // Only a registered SimpleListColumnInfo overwrites the column
                                // width and sort index. Otherwise the values from the
                                // LookupFieldModel constructor stay.
                                if (sfi != null)
                                {
                                    lfm.ColumnMinWidth = sfi.MinWidth;
                                    lfm.ColumnSortIndex = sfi.SortIndex;
                                }
                                // RelatedLookup is assigned only when a mapping exists, leaving
                                // the constructor's value in place for unrelated fields.
                                if (linfo.RelatedLookups.TryGetValue(pInfo.Name, out LookupName relatedLookup))
                                {
                                    lfm.RelatedLookup = relatedLookup;
                                }
                                list.Add(lfm);
                            }
                        }
                    }
                }
            }
            // Ordering is applied after filtering, so omitted properties never take part in it.
            return OrderFields(list, linfo);
        }

        /// <summary>
        /// Puts a fixed set of leading fields first, keeps the others in reflection order and moves
        /// Active to the end. For example, for an entry whose EntityName is "Division", fields
        /// [Active, Description, SiteId, Name, DivisionId] become [DivisionId, Name, Description,
        /// SiteId, Active].
        /// </summary>
        private List<LookupFieldModel> OrderFields(List<LookupFieldModel> fields, LookupInfo lookupInfo)
        {
            List<LookupFieldModel> fieldsOrdered = new();
            // The id field is found by appending "Id" to EntityName. If that name is not among the
            // fields, nothing is added here and the id falls into reflection order.
            AddIf(fieldsOrdered, fields, lookupInfo.EntityName + "Id");
            AddIf(fieldsOrdered, fields, "LogType");
            AddIf(fieldsOrdered, fields, "PregnancyStatus");
            AddIf(fieldsOrdered, fields, "Name");
            AddIf(fieldsOrdered, fields, "Description");
            // Active is held back so that the loop below skips it and it can be appended last. If
            // there is no Active field, this is null and nothing is appended.
            LookupFieldModel activeField = fields.FirstOrDefault(f => f.Name == "Active");
            foreach (LookupFieldModel field in fields)
            {
                // Skips fields already placed by the AddIf calls, so each placed field appears
                // once.
                if (!fieldsOrdered.Any(f => f.Name == field.Name) && field != activeField)
                {
                    fieldsOrdered.Add(field);
                }
            }

            if (activeField != null)
            {
                fieldsOrdered.Add(activeField);
            }
            return fieldsOrdered;
        }

        /// <summary>
        /// Adds only the first field with the given name. A name that is absent is silently
        /// skipped.
        /// </summary>
        private static void AddIf(List<LookupFieldModel> res, List<LookupFieldModel> fields, string fieldName)
        {
            LookupFieldModel field = fields.FirstOrDefault(f => f.Name == fieldName);
            if (field != null)
            {
                res.Add(field);
            }
        }

        /// <summary>
        /// Rebuilt on every get from the current Lookups, so the caller receives a new list each
        /// time.
        /// </summary>
        public List<CategoryHolder> Categories
        {
            get
            {
                List<CategoryHolder> res = [];
                // Only categories with at least one visible lookup are kept. They are ordered by
                // the value GetEnumDescription returns, not by enum value or registration order.
                var cats = Lookups.Where(l => !l.Hide).Select(l => l.Category).Distinct().OrderBy(c => c.GetEnumDescription());
                foreach (LookupCategory cat in cats)
                {
                    // Hidden entries are filtered again, so a category holder never lists a hidden
                    // lookup. The entries inside keep their registration order.
                    res.Add(new CategoryHolder(cat, Lookups.Where(l => l.Category == cat && !l.Hide)));
                }
                return res;
            }
        }
    }
}

-- The rows a new database starts with: the institution with a site and a division, the preference
-- definitions, the lookups the screens offer, and a user who can sign in (user name admin, password
-- TorsaNia1). Each user is also a database account whose password is the user's password followed
-- by _65AaC_ (the logon checks it by connecting).

INSERT INTO inst (name, label_institution, create_user, create_date)
VALUES ('TorsaNia Clinic', 'TorsaNia Clinic', 'seed', sysdate);

INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('PasswordLifetimeInDays', 1, 'Password Lifetime in Days', '90'),
    ('DravivelUserPINVerificationEnabled', 2, 'PIN Verification Enabled', 'false'),
    ('MinPinLength', 1, 'Minimum PIN Length', '4'),
    ('LABWP_VIEW', 2, 'Lab Workplace View', 'true');

INSERT INTO dravivel_user (user_name, last_name, first_name, active, is_administrator, torsania,
                           global_restricted_access, is_provider, type_discrim, create_user, create_date)
VALUES ('admin', 'Administrator', 'Clinic', 1, 1, 1, 1, 1, 'ProviderBLL', 'seed', sysdate);

CREATE USER 'admin'@'%' IDENTIFIED BY 'TorsaNia1_65AaC_';
GRANT SELECT ON torsania.* TO 'admin'@'%';

-- The institution's site and division; the admin user works in it.
INSERT INTO site (inst_id, name, active, create_user, create_date)
VALUES (1, 'Main Campus', 1, 'seed', sysdate);
INSERT INTO chart_template (name, template, active, create_user, create_date)
VALUES ('General Note', '<p></p>', 1, 'seed', sysdate);
INSERT INTO division (site_id, name, active, counseling, chart_template_id, create_user, create_date)
VALUES (1, 'Medical Clinic', 1, 0, 1, 'seed', sysdate);
UPDATE dravivel_user SET division_id = 1 WHERE user_name = 'admin';
INSERT INTO division_access (dravivel_user_id, division_id, schedulable, web_schedulable, active, create_user, create_date)
VALUES (1, 1, 1, 0, 1, 'seed', sysdate);

-- The lookups the screens offer.
INSERT INTO state (name, abbreviation, active, create_user, create_date) VALUES
    ('Alabama', 'AL', 1, 'seed', sysdate), ('Alaska', 'AK', 1, 'seed', sysdate), ('Arizona', 'AZ', 1, 'seed', sysdate),
    ('Arkansas', 'AR', 1, 'seed', sysdate), ('California', 'CA', 1, 'seed', sysdate), ('Colorado', 'CO', 1, 'seed', sysdate),
    ('Connecticut', 'CT', 1, 'seed', sysdate), ('Delaware', 'DE', 1, 'seed', sysdate), ('District of Columbia', 'DC', 1, 'seed', sysdate),
    ('Florida', 'FL', 1, 'seed', sysdate), ('Georgia', 'GA', 1, 'seed', sysdate), ('Hawaii', 'HI', 1, 'seed', sysdate),
    ('Idaho', 'ID', 1, 'seed', sysdate), ('Illinois', 'IL', 1, 'seed', sysdate), ('Indiana', 'IN', 1, 'seed', sysdate),
    ('Iowa', 'IA', 1, 'seed', sysdate), ('Kansas', 'KS', 1, 'seed', sysdate), ('Kentucky', 'KY', 1, 'seed', sysdate),
    ('Louisiana', 'LA', 1, 'seed', sysdate), ('Maine', 'ME', 1, 'seed', sysdate), ('Maryland', 'MD', 1, 'seed', sysdate),
    ('Massachusetts', 'MA', 1, 'seed', sysdate), ('Michigan', 'MI', 1, 'seed', sysdate), ('Minnesota', 'MN', 1, 'seed', sysdate),
    ('Mississippi', 'MS', 1, 'seed', sysdate), ('Missouri', 'MO', 1, 'seed', sysdate), ('Montana', 'MT', 1, 'seed', sysdate),
    ('Nebraska', 'NE', 1, 'seed', sysdate), ('Nevada', 'NV', 1, 'seed', sysdate), ('New Hampshire', 'NH', 1, 'seed', sysdate),
    ('New Jersey', 'NJ', 1, 'seed', sysdate), ('New Mexico', 'NM', 1, 'seed', sysdate), ('New York', 'NY', 1, 'seed', sysdate),
    ('North Carolina', 'NC', 1, 'seed', sysdate), ('North Dakota', 'ND', 1, 'seed', sysdate), ('Ohio', 'OH', 1, 'seed', sysdate),
    ('Oklahoma', 'OK', 1, 'seed', sysdate), ('Oregon', 'OR', 1, 'seed', sysdate), ('Pennsylvania', 'PA', 1, 'seed', sysdate),
    ('Rhode Island', 'RI', 1, 'seed', sysdate), ('South Carolina', 'SC', 1, 'seed', sysdate), ('South Dakota', 'SD', 1, 'seed', sysdate),
    ('Tennessee', 'TN', 1, 'seed', sysdate), ('Texas', 'TX', 1, 'seed', sysdate), ('Utah', 'UT', 1, 'seed', sysdate),
    ('Vermont', 'VT', 1, 'seed', sysdate), ('Virginia', 'VA', 1, 'seed', sysdate), ('Washington', 'WA', 1, 'seed', sysdate),
    ('West Virginia', 'WV', 1, 'seed', sysdate), ('Wisconsin', 'WI', 1, 'seed', sysdate), ('Wyoming', 'WY', 1, 'seed', sysdate);
INSERT INTO country (country_name, short_name, active, create_user, create_date) VALUES
    ('United States', 'USA', 1, 'seed', sysdate), ('Canada', 'CAN', 1, 'seed', sysdate), ('Mexico', 'MEX', 1, 'seed', sysdate),
    ('Other', 'OTH', 1, 'seed', sysdate);
INSERT INTO ethnicity (name, active, create_user, create_date) VALUES
    ('Hispanic or Latino', 1, 'seed', sysdate), ('Not Hispanic or Latino', 1, 'seed', sysdate), ('Declined', 1, 'seed', sysdate);
INSERT INTO preferred_language (name, code, active, create_user, create_date) VALUES
    ('English', 'en', 1, 'seed', sysdate), ('Spanish', 'es', 1, 'seed', sysdate), ('Other', NULL, 1, 'seed', sysdate);
INSERT INTO relation (description, active, create_user, create_date) VALUES
    ('Parent', 1, 'seed', sysdate), ('Spouse', 1, 'seed', sysdate), ('Sibling', 1, 'seed', sysdate), ('Friend', 1, 'seed', sysdate),
    ('Other', 1, 'seed', sysdate);
INSERT INTO residence_status (name, active, create_user, create_date) VALUES
    ('On Campus', 1, 'seed', sysdate), ('Off Campus', 1, 'seed', sysdate);
INSERT INTO academic_division (name, active, create_user, create_date) VALUES
    ('Undergraduate', 1, 'seed', sysdate), ('Graduate', 1, 'seed', sysdate);
INSERT INTO academic_school (name, active, create_user, create_date) VALUES
    ('Arts', 1, 'seed', sysdate), ('Sciences', 1, 'seed', sysdate);
INSERT INTO patient_account_code (code, bursar_charges, print_statements, active, create_user, create_date) VALUES
    ('STD', 1, 1, 1, 'seed', sysdate);
INSERT INTO client_status (name, active, create_user, create_date) VALUES
    ('Active', 1, 'seed', sysdate), ('Inactive', 1, 'seed', sysdate);
INSERT INTO reaction_severity (name, active, create_user, create_date) VALUES
    ('Mild', 1, 'seed', sysdate), ('Moderate', 1, 'seed', sysdate), ('Severe', 1, 'seed', sysdate);
INSERT INTO allergic_reaction (name, active, create_user, create_date) VALUES
    ('Rash', 1, 'seed', sysdate), ('Hives', 1, 'seed', sysdate), ('Anaphylaxis', 1, 'seed', sysdate), ('Nausea', 1, 'seed', sysdate);
INSERT INTO imm_exemption_reason (name, active, create_user, create_date) VALUES
    ('Medical', 1, 'seed', sysdate), ('Religious', 1, 'seed', sysdate), ('Personal Belief', 1, 'seed', sysdate);
INSERT INTO problem_severity (description, active, create_user, create_date) VALUES
    ('Mild', 1, 'seed', sysdate), ('Moderate', 1, 'seed', sysdate), ('Severe', 1, 'seed', sysdate);
INSERT INTO problem_activity (description, active, create_user, create_date) VALUES
    ('Active', 1, 'seed', sysdate), ('Inactive', 1, 'seed', sysdate), ('Resolved', 1, 'seed', sysdate);
INSERT INTO pregnancy_status (description, pregnancy_status, active, create_user, create_date) VALUES
    ('Unknown', 0, 1, 'seed', sysdate), ('Not Pregnant', 1, 1, 'seed', sysdate), ('Pregnant', 2, 1, 'seed', sysdate);
INSERT INTO place_of_service (code, name, active, create_user, create_date) VALUES
    ('11', 'Office', 1, 'seed', sysdate);
INSERT INTO appointment_type (name, display_code, default_length, place_of_service_id, active, create_user, create_date) VALUES
    ('New Visit', 'N', 30, 1, 1, 'seed', sysdate), ('Follow Up', 'F', 15, 1, 1, 'seed', sysdate);
INSERT INTO cancellation_reason (name, active, create_user, create_date) VALUES
    ('Cancelled by patient', 1, 'seed', sysdate), ('Cancelled by clinic', 1, 'seed', sysdate), ('No show', 1, 'seed', sysdate);
INSERT INTO reason_for_appointment (description, active, create_user, create_date) VALUES
    ('Illness', 1, 'seed', sysdate), ('Injury', 1, 'seed', sysdate), ('Follow up', 1, 'seed', sysdate);
INSERT INTO appointment_tag (name, active, create_user, create_date) VALUES
    ('Arrived', 1, 'seed', sysdate), ('Roomed', 1, 'seed', sysdate);
INSERT INTO location (name, active, create_user, create_date) VALUES
    ('Room 1', 1, 'seed', sysdate), ('Room 2', 1, 'seed', sysdate);
INSERT INTO provider_specialty (name, active, create_user, create_date) VALUES
    ('Family Medicine', 1, 'seed', sysdate), ('Internal Medicine', 1, 'seed', sysdate), ('Psychiatry', 1, 'seed', sysdate);
INSERT INTO dravivel_role (name, active, create_user, create_date) VALUES
    ('Administrator', 1, 'seed', sysdate), ('Provider', 1, 'seed', sysdate), ('Staff', 1, 'seed', sysdate);
UPDATE dravivel_user SET dravivel_role_id = 1 WHERE user_name = 'admin';
INSERT INTO private_note_type (name, active, create_user, create_date) VALUES
    ('General', 1, 'seed', sysdate);
INSERT INTO img_type (name, active, create_user, create_date) VALUES
    ('Insurance Card', 1, 'seed', sysdate), ('Outside Record', 1, 'seed', sysdate), ('Other', 1, 'seed', sysdate);
INSERT INTO encounter_tag (name, active, create_user, create_date) VALUES
    ('Walk-in', 1, 'seed', sysdate);
INSERT INTO referral_urgency (name, active, create_user, create_date) VALUES
    ('Routine', 1, 'seed', sysdate), ('Urgent', 1, 'seed', sysdate);
INSERT INTO referral_scope (name, active, create_user, create_date) VALUES
    ('Evaluate', 1, 'seed', sysdate), ('Evaluate and Treat', 1, 'seed', sysdate);
INSERT INTO referral_contact_type (name, active, create_user, create_date) VALUES
    ('Phone', 1, 'seed', sysdate), ('Letter', 1, 'seed', sysdate);
INSERT INTO task_tag (tag, task_type, requires_sign_off, active, default_criticality, create_user, create_date) VALUES
    ('General', 2, 0, 1, 2, 'seed', sysdate), ('Review Lab Result', 4, 1, 1, 1, 'seed', sysdate);
INSERT INTO patient_log_tag (tag, log_type, active, create_user, create_date) VALUES
    ('Phone Call', 0, 1, 'seed', sysdate), ('Clinical Note', 1, 1, 'seed', sysdate);
INSERT INTO patient_alert_tag (tag, alert_type, default_criticality, active, create_user, create_date) VALUES
    ('General', 0, 0, 1, 'seed', sysdate), ('Clinical', 1, 1, 1, 'seed', sysdate);

-- The settings 006's services read, at their defaults.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('BarCodeCanContainRXNumber', 2, 'Barcode Can Contain Rx Number', 'false'),
    ('RXNumberDelimiter', 0, 'Rx Number Delimiter', '^'),
    ('DefaultRenewalChartTemplate', 1, 'Default Renewal Chart Template', NULL),
    ('DefaultTelephoneChartTemplate', 1, 'Default Telephone Chart Template', NULL),
    ('DoNotShowDSMIVDiagnosisEditorUponOrdering', 2, 'Do Not Show DSM Diagnosis Editor Upon Ordering', 'false'),
    ('LotAllocationPopup', 1, 'Lot Allocation Popup', '0'),
    ('ProcLotAllocationPopup', 1, 'Procedure Lot Allocation Popup', '0'),
    ('NoPasswordOnNonControlledSubstances', 2, 'No Password On Non-Controlled Substances', 'true'),
    ('AddAddendum', 2, 'Add Addendum', 'true'),
    ('EnableChartNoteWebPortal', 2, 'Enable Chart Note Web Portal', 'false'),
    ('EnableEncounterSummaryWebPortal', 2, 'Enable Encounter Summary Web Portal', 'false'),
    ('EnableWebEncounterSummaryReport', 2, 'Enable Web Encounter Summary Report', 'false'),
    ('OutboundReferralRequireDiagnosis', 2, 'Outbound Referral Requires Diagnosis', 'false');

-- The general note's parts (the chart renderer's template XML).
UPDATE chart_template SET template = '<ChartTemplate><Part id="Demographics" /><Part id="EncounterInfo" /><ChiefComplaintPart id="ChiefComplaint" /><Part id="Vitals" /><Part id="Allergies" /><Part id="Diagnosis" /><Part id="Procedures" /><Part id="Medications" /><Part id="Immunizations" /><Part id="Labs" /><Part id="Radiology" /><Part id="HealthResource" /></ChartTemplate>'
WHERE chart_template_id = 1;

-- The privileges the Web API's screens check (PrefAccess), granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('ACCESS_OTHER_PROVIDER_APPTS', 2, 'ACCESS_OTHER_PROVIDER_APPTS', 'true'),
    ('APPOINTMENT_CAN_ADD_APPT', 2, 'APPOINTMENT_CAN_ADD_APPT', 'true'),
    ('APPOINTMENT_CAN_EDIT_APPT', 2, 'APPOINTMENT_CAN_EDIT_APPT', 'true'),
    ('APPT_CalendarEnableUse', 2, 'APPT_CalendarEnableUse', 'true'),
    ('APPT_SCHEDULE_MAINT_ACCESS_ID', 2, 'APPT_SCHEDULE_MAINT_ACCESS_ID', 'true'),
    ('APPT_SCHEDULE_MAINT_DELETE_ID', 2, 'APPT_SCHEDULE_MAINT_DELETE_ID', 'true'),
    ('APPT_SCHEDULE_MAINT_SAVE_ID', 2, 'APPT_SCHEDULE_MAINT_SAVE_ID', 'true'),
    ('AllowPrinting_Lab', 2, 'AllowPrinting_Lab', 'true'),
    ('AllowPrinting_PatForms', 2, 'AllowPrinting_PatForms', 'true'),
    ('Appointment_WebForms_Manage', 2, 'Appointment_WebForms_Manage', 'true'),
    ('BLL_GUARANTOR_MODIFY', 2, 'BLL_GUARANTOR_MODIFY', 'true'),
    ('BLL_IMG_ROLE_USER', 2, 'BLL_IMG_ROLE_USER', 'true'),
    ('BLL_IMG_ROLE_USER_SAVE', 2, 'BLL_IMG_ROLE_USER_SAVE', 'true'),
    ('COUNSELING_Access', 2, 'COUNSELING_Access', 'true'),
    ('DRAVIVELVIEWREFERRALS', 2, 'DRAVIVELVIEWREFERRALS', 'true'),
    ('DisplayPatientAllergies', 2, 'DisplayPatientAllergies', 'true'),
    ('EDIT_GROUP_APPT_SERIES_MED_RECORD_NUM', 2, 'EDIT_GROUP_APPT_SERIES_MED_RECORD_NUM', 'true'),
    ('EditPatientAllergies', 2, 'EditPatientAllergies', 'true'),
    ('GRP_APPT_ADD_PREF_ID', 2, 'GRP_APPT_ADD_PREF_ID', 'true'),
    ('GRP_APPT_EDIT_PREF_ID', 2, 'GRP_APPT_EDIT_PREF_ID', 'true'),
    ('GRP_APPT_VIEW_PREF_ID', 2, 'GRP_APPT_VIEW_PREF_ID', 'true'),
    ('IMM_ImmunizationsVaccines', 2, 'IMM_ImmunizationsVaccines', 'true'),
    ('IMM_ImmunizationsVaccines_Add_Allow', 2, 'IMM_ImmunizationsVaccines_Add_Allow', 'true'),
    ('IMM_ImmunizationsVaccines_Delete', 2, 'IMM_ImmunizationsVaccines_Delete', 'true'),
    ('IMM_ImmunizationsVaccines_Edit_Allow', 2, 'IMM_ImmunizationsVaccines_Edit_Allow', 'true'),
    ('ImageAccessSave', 2, 'ImageAccessSave', 'true'),
    ('ImageAccessShowView', 2, 'ImageAccessShowView', 'true'),
    ('InventoryMedication', 2, 'InventoryMedication', 'true'),
    ('KioskAdminAppointmentDelete', 2, 'KioskAdminAppointmentDelete', 'true'),
    ('KioskAdminAppointmentOps', 2, 'KioskAdminAppointmentOps', 'true'),
    ('MenuAppointmentsDashboard', 2, 'MenuAppointmentsDashboard', 'true'),
    ('OfficeAutoHttpRequestsAllowed', 2, 'OfficeAutoHttpRequestsAllowed', 'true'),
    ('PMUS_Allergy_Menu', 2, 'PMUS_Allergy_Menu', 'true'),
    ('PREFERENCE_VIEW_LOCKING', 2, 'PREFERENCE_VIEW_LOCKING', 'true'),
    ('PmaSharedObjects_VWFrame_Snippets_Selector', 2, 'PmaSharedObjects_VWFrame_Snippets_Selector', 'true'),
    ('PmaSharedObjects_VWFrame_Snippets_Snippet_Button_Add', 2, 'PmaSharedObjects_VWFrame_Snippets_Snippet_Button_Add', 'true'),
    ('PmaSharedObjects_VWFrame_Snippets_Snippet_Button_Delete', 2, 'PmaSharedObjects_VWFrame_Snippets_Snippet_Button_Delete', 'true'),
    ('PmaSharedObjects_VWFrame_Snippets_Snippet_Button_Edit', 2, 'PmaSharedObjects_VWFrame_Snippets_Snippet_Button_Edit', 'true'),
    ('PrivateNote', 2, 'PrivateNote', 'true'),
    ('RA_ALLOW_CHECKIN', 2, 'RA_ALLOW_CHECKIN', 'true'),
    ('RA_SETUP_ALLOW_CHANGES', 2, 'RA_SETUP_ALLOW_CHANGES', 'true'),
    ('RorApptRecurring_Delete', 2, 'RorApptRecurring_Delete', 'true'),
    ('RorApptRecurring_Enabled', 2, 'RorApptRecurring_Enabled', 'true'),
    ('SCHEDULE_APPTS_CAN_EDIT_OTHER_PROVIDER_APPTS', 2, 'SCHEDULE_APPTS_CAN_EDIT_OTHER_PROVIDER_APPTS', 'true'),
    ('SCH_AccommodationPanel', 2, 'SCH_AccommodationPanel', 'true'),
    ('SchedulingAccess', 2, 'SchedulingAccess', 'true'),
    ('SchedulingCreate', 2, 'SchedulingCreate', 'true'),
    ('SchedulingUpdate', 2, 'SchedulingUpdate', 'true'),
    ('TransformViewsEdit', 2, 'TransformViewsEdit', 'true'),
    ('URI_Import', 2, 'URI_Import', 'true'),
    ('VIEW_GROUP_APPT_SERIES', 2, 'VIEW_GROUP_APPT_SERIES', 'true');

-- The allergens the allergy finder offers.
INSERT INTO allergy_finder_view (id, description, allergy_type, create_user, create_date) VALUES
    (1, 'Penicillins', 0, 'seed', sysdate), (2, 'Sulfonamides', 0, 'seed', sysdate), (3, 'Amoxicillin', 1, 'seed', sysdate),
    (4, 'Penicillin V Potassium', 1, 'seed', sysdate), (5, 'Ibuprofen', 1, 'seed', sysdate), (6, 'Latex', 2, 'seed', sysdate),
    (7, 'Peanut', 2, 'seed', sysdate), (8, 'Egg Protein', 2, 'seed', sysdate);

-- The object privileges (entity and action) of the Web API's records, granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('DravivelUserPatientView', 2, 'DravivelUserPatient View', 'true'),
    ('DravivelUserPatientAdd', 2, 'DravivelUserPatient Add', 'true'),
    ('DravivelUserPatientEdit', 2, 'DravivelUserPatient Edit', 'true'),
    ('DravivelUserPatientDelete', 2, 'DravivelUserPatient Delete', 'true'),
    ('DravivelUserPatientAudit', 2, 'DravivelUserPatient Audit', 'true'),
    ('DivisionView', 2, 'Division View', 'true'),
    ('DivisionAdd', 2, 'Division Add', 'true'),
    ('DivisionEdit', 2, 'Division Edit', 'true'),
    ('DivisionDelete', 2, 'Division Delete', 'true'),
    ('DivisionAudit', 2, 'Division Audit', 'true'),
    ('PatientAllergyView', 2, 'PatientAllergy View', 'true'),
    ('PatientAllergyAdd', 2, 'PatientAllergy Add', 'true'),
    ('PatientAllergyEdit', 2, 'PatientAllergy Edit', 'true'),
    ('PatientAllergyDelete', 2, 'PatientAllergy Delete', 'true'),
    ('PatientAllergyAudit', 2, 'PatientAllergy Audit', 'true'),
    ('ImgRoleView', 2, 'ImgRole View', 'true'),
    ('ImgRoleAdd', 2, 'ImgRole Add', 'true'),
    ('ImgRoleEdit', 2, 'ImgRole Edit', 'true'),
    ('ImgRoleDelete', 2, 'ImgRole Delete', 'true'),
    ('ImgRoleAudit', 2, 'ImgRole Audit', 'true'),
    ('ExposureView', 2, 'Exposure View', 'true'),
    ('ExposureAdd', 2, 'Exposure Add', 'true'),
    ('ExposureEdit', 2, 'Exposure Edit', 'true'),
    ('ExposureDelete', 2, 'Exposure Delete', 'true'),
    ('ExposureAudit', 2, 'Exposure Audit', 'true'),
    ('SnippetView', 2, 'Snippet View', 'true'),
    ('SnippetAdd', 2, 'Snippet Add', 'true'),
    ('SnippetEdit', 2, 'Snippet Edit', 'true'),
    ('SnippetDelete', 2, 'Snippet Delete', 'true'),
    ('SnippetAudit', 2, 'Snippet Audit', 'true'),
    ('GuarantorView', 2, 'Guarantor View', 'true'),
    ('GuarantorAdd', 2, 'Guarantor Add', 'true'),
    ('GuarantorEdit', 2, 'Guarantor Edit', 'true'),
    ('GuarantorDelete', 2, 'Guarantor Delete', 'true'),
    ('GuarantorAudit', 2, 'Guarantor Audit', 'true'),
    ('OutsideProviderView', 2, 'OutsideProvider View', 'true'),
    ('OutsideProviderAdd', 2, 'OutsideProvider Add', 'true'),
    ('OutsideProviderEdit', 2, 'OutsideProvider Edit', 'true'),
    ('OutsideProviderDelete', 2, 'OutsideProvider Delete', 'true'),
    ('OutsideProviderAudit', 2, 'OutsideProvider Audit', 'true');

-- The privileges the patient, problem, encounter, medication, message, task, referral and user screens
-- check (PrefAccess), granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('AddVitals', 2, 'AddVitals', 'true'),
    ('AllowLockingEncounters', 2, 'AllowLockingEncounters', 'true'),
    ('COMMS_MESSAGING', 2, 'COMMS_MESSAGING', 'true'),
    ('DIAGS_ADD', 2, 'DIAGS_ADD', 'true'),
    ('DIAGS_DELETE', 2, 'DIAGS_DELETE', 'true'),
    ('DISABLE_SECURE_MESSAGE', 2, 'DISABLE_SECURE_MESSAGE', 'true'),
    ('DOES_USER_HAVE_ACCESS_TO_PATIENT_INFO', 2, 'DOES_USER_HAVE_ACCESS_TO_PATIENT_INFO', 'true'),
    ('DeleteVitals', 2, 'DeleteVitals', 'true'),
    ('ECShow', 2, 'ECShow', 'true'),
    ('EncounterDelete', 2, 'EncounterDelete', 'true'),
    ('EncounterEditEncounter', 2, 'EncounterEditEncounter', 'true'),
    ('EncounterRead', 2, 'EncounterRead', 'true'),
    ('EncounterWrite', 2, 'EncounterWrite', 'true'),
    ('ForceDeleteImmunizationPerm', 2, 'ForceDeleteImmunizationPerm', 'true'),
    ('ForceDeleteLabResultDetailPerm', 2, 'ForceDeleteLabResultDetailPerm', 'true'),
    ('ForceGetImmunizationPerm', 2, 'ForceGetImmunizationPerm', 'true'),
    ('ForceGetLabResultDetailPerm', 2, 'ForceGetLabResultDetailPerm', 'true'),
    ('ForceNewImmunizationPerm', 2, 'ForceNewImmunizationPerm', 'true'),
    ('ForceNewLabResultDetailPerm', 2, 'ForceNewLabResultDetailPerm', 'true'),
    ('ForceSaveImmunizationPerm', 2, 'ForceSaveImmunizationPerm', 'true'),
    ('ForceSaveLabResultDetailPerm', 2, 'ForceSaveLabResultDetailPerm', 'true'),
    ('FrmEncPatient', 2, 'FrmEncPatient', 'true'),
    ('GeneralTorsaNia', 2, 'GeneralTorsaNia', 'true'),
    ('InformationTitle', 2, 'InformationTitle', 'true'),
    ('InjuryDraneLixDemo', 2, 'InjuryDraneLixDemo', 'true'),
    ('MED_DELETE', 2, 'MED_DELETE', 'true'),
    ('MED_EDIT', 2, 'MED_EDIT', 'true'),
    ('MED_LIST', 2, 'MED_LIST', 'true'),
    ('MED_MANAGE', 2, 'MED_MANAGE', 'true'),
    ('MedicationFinder', 2, 'MedicationFinder', 'true'),
    ('Network_GroupTask', 2, 'Network_GroupTask', 'true'),
    ('Network_TaskPage', 2, 'Network_TaskPage', 'true'),
    ('PATIENT_PLANS', 2, 'PATIENT_PLANS', 'true'),
    ('PATIENT_PROCEDURES_PROCEDURE_ENTRY', 2, 'PATIENT_PROCEDURES_PROCEDURE_ENTRY', 'true'),
    ('PREFERENCE_ADMISSION_SCREEN', 2, 'PREFERENCE_ADMISSION_SCREEN', 'true'),
    ('PREFERENCE_PATIENT_PLANS', 2, 'PREFERENCE_PATIENT_PLANS', 'true'),
    ('PREF_USER_GROUPS', 2, 'PREF_USER_GROUPS', 'true'),
    ('PREF_USER_GROUPS_DELETE', 2, 'PREF_USER_GROUPS_DELETE', 'true'),
    ('PWPAddEditPatientHealth', 2, 'PWPAddEditPatientHealth', 'true'),
    ('PWPAddOrEditOffSiteVaccination', 2, 'PWPAddOrEditOffSiteVaccination', 'true'),
    ('PWPAddOrEditOnSiteVaccination', 2, 'PWPAddOrEditOnSiteVaccination', 'true'),
    ('PWPAddVaccineSeriesImmunization', 2, 'PWPAddVaccineSeriesImmunization', 'true'),
    ('PWPDeleteOffSiteVaccination', 2, 'PWPDeleteOffSiteVaccination', 'true'),
    ('PWPDeletePatientResource', 2, 'PWPDeletePatientResource', 'true'),
    ('PWPImmunizations', 2, 'PWPImmunizations', 'true'),
    ('PatientEligibilityShow', 2, 'PatientEligibilityShow', 'true'),
    ('PatientFormsAdd', 2, 'PatientFormsAdd', 'true'),
    ('PatientProblemUpdate', 2, 'PatientProblemUpdate', 'true'),
    ('RAD_CARE', 2, 'RAD_CARE', 'true'),
    ('RAD_CARE_ADD', 2, 'RAD_CARE_ADD', 'true'),
    ('RAD_CARE_DELETE', 2, 'RAD_CARE_DELETE', 'true'),
    ('RAD_CARE_EDIT', 2, 'RAD_CARE_EDIT', 'true'),
    ('RAD_RESULT_CARE', 2, 'RAD_RESULT_CARE', 'true'),
    ('ReferralInboundAccess', 2, 'ReferralInboundAccess', 'true'),
    ('ReferralInboundCreate', 2, 'ReferralInboundCreate', 'true'),
    ('ReferralInboundDelete', 2, 'ReferralInboundDelete', 'true'),
    ('ReferralInboundEdit', 2, 'ReferralInboundEdit', 'true'),
    ('SCENARIO_VIEW', 2, 'SCENARIO_VIEW', 'true'),
    ('ScriptChannelDelete', 2, 'ScriptChannelDelete', 'true'),
    ('ScriptChannelDiscontinue', 2, 'ScriptChannelDiscontinue', 'true'),
    ('ScriptChannelUpdate', 2, 'ScriptChannelUpdate', 'true'),
    ('ScriptChannelView', 2, 'ScriptChannelView', 'true'),
    ('ScriptChannelWrite', 2, 'ScriptChannelWrite', 'true'),
    ('SecureMessage', 2, 'SecureMessage', 'true'),
    ('SecureMessageAssignment', 2, 'SecureMessageAssignment', 'true'),
    ('SecureMessageReassignment', 2, 'SecureMessageReassignment', 'true'),
    ('TASKS_MODULE_ACCESS', 2, 'TASKS_MODULE_ACCESS', 'true'),
    ('UpdateVitals', 2, 'UpdateVitals', 'true'),
    ('WebApiAccessLabDelete', 2, 'WebApiAccessLabDelete', 'true'),
    ('WebApiAccessLabGet', 2, 'WebApiAccessLabGet', 'true'),
    ('WebApiAccessLabNewFromCode', 2, 'WebApiAccessLabNewFromCode', 'true'),
    ('WebApiAccessLabResultCreate', 2, 'WebApiAccessLabResultCreate', 'true'),
    ('WebApiAccessLabResultUpdate', 2, 'WebApiAccessLabResultUpdate', 'true'),
    ('WebApiAccessLabUpdate', 2, 'WebApiAccessLabUpdate', 'true'),
    ('WebApiAccessProcedureDelete', 2, 'WebApiAccessProcedureDelete', 'true'),
    ('WebApiAccessProcedureNewFromCode', 2, 'WebApiAccessProcedureNewFromCode', 'true'),
    ('WebApiAccessProcedureUpdate', 2, 'WebApiAccessProcedureUpdate', 'true'),
    ('WhiteboardDashboard', 2, 'WhiteboardDashboard', 'true'),
    ('eRx', 2, 'eRx', 'true'),
    ('patAction_ReferralContact', 2, 'patAction_ReferralContact', 'true'),
    ('patAction_ReferralOut', 2, 'patAction_ReferralOut', 'true'),
    ('patAction_ReferralOutCreate', 2, 'patAction_ReferralOutCreate', 'true'),
    ('patAction_ReferralOutDel', 2, 'patAction_ReferralOutDel', 'true'),
    ('patAction_ReferralOutEdit', 2, 'patAction_ReferralOutEdit', 'true');
-- The object privileges (entity and action) of those screens' records, granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('EncounterView', 2, 'Encounter View', 'true'),
    ('EncounterAdd', 2, 'Encounter Add', 'true'),
    ('EncounterEdit', 2, 'Encounter Edit', 'true'),
    ('EncounterAudit', 2, 'Encounter Audit', 'true'),
    ('LabResultView', 2, 'LabResult View', 'true'),
    ('LabResultAdd', 2, 'LabResult Add', 'true'),
    ('LabResultEdit', 2, 'LabResult Edit', 'true'),
    ('LabResultDelete', 2, 'LabResult Delete', 'true'),
    ('LabResultAudit', 2, 'LabResult Audit', 'true'),
    ('PatientAddressView', 2, 'PatientAddress View', 'true'),
    ('PatientAddressAdd', 2, 'PatientAddress Add', 'true'),
    ('PatientAddressEdit', 2, 'PatientAddress Edit', 'true'),
    ('PatientAddressDelete', 2, 'PatientAddress Delete', 'true'),
    ('PatientAddressAudit', 2, 'PatientAddress Audit', 'true'),
    ('PatientView', 2, 'Patient View', 'true'),
    ('PatientAdd', 2, 'Patient Add', 'true'),
    ('PatientEdit', 2, 'Patient Edit', 'true'),
    ('PatientDelete', 2, 'Patient Delete', 'true'),
    ('PatientAudit', 2, 'Patient Audit', 'true'),
    ('PatientEligibilityView', 2, 'PatientEligibility View', 'true'),
    ('PatientEligibilityAdd', 2, 'PatientEligibility Add', 'true'),
    ('PatientEligibilityEdit', 2, 'PatientEligibility Edit', 'true'),
    ('PatientEligibilityDelete', 2, 'PatientEligibility Delete', 'true'),
    ('PatientEligibilityAudit', 2, 'PatientEligibility Audit', 'true'),
    ('PatientEmergencyContactView', 2, 'PatientEmergencyContact View', 'true'),
    ('PatientEmergencyContactAdd', 2, 'PatientEmergencyContact Add', 'true'),
    ('PatientEmergencyContactEdit', 2, 'PatientEmergencyContact Edit', 'true'),
    ('PatientEmergencyContactDelete', 2, 'PatientEmergencyContact Delete', 'true'),
    ('PatientEmergencyContactAudit', 2, 'PatientEmergencyContact Audit', 'true'),
    ('PatientFamilyHistoryView', 2, 'PatientFamilyHistory View', 'true'),
    ('PatientFamilyHistoryAdd', 2, 'PatientFamilyHistory Add', 'true'),
    ('PatientFamilyHistoryEdit', 2, 'PatientFamilyHistory Edit', 'true'),
    ('PatientFamilyHistoryDelete', 2, 'PatientFamilyHistory Delete', 'true'),
    ('PatientFamilyHistoryAudit', 2, 'PatientFamilyHistory Audit', 'true'),
    ('PatientHospitalizationView', 2, 'PatientHospitalization View', 'true'),
    ('PatientHospitalizationAdd', 2, 'PatientHospitalization Add', 'true'),
    ('PatientHospitalizationEdit', 2, 'PatientHospitalization Edit', 'true'),
    ('PatientHospitalizationDelete', 2, 'PatientHospitalization Delete', 'true'),
    ('PatientHospitalizationAudit', 2, 'PatientHospitalization Audit', 'true'),
    ('PatientInjuryView', 2, 'PatientInjury View', 'true'),
    ('PatientInjuryAdd', 2, 'PatientInjury Add', 'true'),
    ('PatientInjuryEdit', 2, 'PatientInjury Edit', 'true'),
    ('PatientInjuryDelete', 2, 'PatientInjury Delete', 'true'),
    ('PatientInjuryAudit', 2, 'PatientInjury Audit', 'true'),
    ('PatientInjuryNoteView', 2, 'PatientInjuryNote View', 'true'),
    ('PatientInjuryNoteAdd', 2, 'PatientInjuryNote Add', 'true'),
    ('PatientInjuryNoteEdit', 2, 'PatientInjuryNote Edit', 'true'),
    ('PatientInjuryNoteDelete', 2, 'PatientInjuryNote Delete', 'true'),
    ('PatientInjuryNoteAudit', 2, 'PatientInjuryNote Audit', 'true'),
    ('PatientObgynHistoryView', 2, 'PatientObgynHistory View', 'true'),
    ('PatientObgynHistoryAdd', 2, 'PatientObgynHistory Add', 'true'),
    ('PatientObgynHistoryEdit', 2, 'PatientObgynHistory Edit', 'true'),
    ('PatientObgynHistoryDelete', 2, 'PatientObgynHistory Delete', 'true'),
    ('PatientObgynHistoryAudit', 2, 'PatientObgynHistory Audit', 'true'),
    ('PatientOutsideMedicationView', 2, 'PatientOutsideMedication View', 'true'),
    ('PatientOutsideMedicationAdd', 2, 'PatientOutsideMedication Add', 'true'),
    ('PatientOutsideMedicationEdit', 2, 'PatientOutsideMedication Edit', 'true'),
    ('PatientOutsideMedicationDelete', 2, 'PatientOutsideMedication Delete', 'true'),
    ('PatientOutsideMedicationAudit', 2, 'PatientOutsideMedication Audit', 'true'),
    ('PatientPlanView', 2, 'PatientPlan View', 'true'),
    ('PatientPlanAdd', 2, 'PatientPlan Add', 'true'),
    ('PatientPlanEdit', 2, 'PatientPlan Edit', 'true'),
    ('PatientPlanDelete', 2, 'PatientPlan Delete', 'true'),
    ('PatientPlanAudit', 2, 'PatientPlan Audit', 'true'),
    ('PatientProblemView', 2, 'PatientProblem View', 'true'),
    ('PatientProblemAdd', 2, 'PatientProblem Add', 'true'),
    ('PatientProblemEdit', 2, 'PatientProblem Edit', 'true'),
    ('PatientProblemDelete', 2, 'PatientProblem Delete', 'true'),
    ('PatientProblemAudit', 2, 'PatientProblem Audit', 'true'),
    ('PatientSocialHistoryView', 2, 'PatientSocialHistory View', 'true'),
    ('PatientSocialHistoryAdd', 2, 'PatientSocialHistory Add', 'true'),
    ('PatientSocialHistoryEdit', 2, 'PatientSocialHistory Edit', 'true'),
    ('PatientSocialHistoryDelete', 2, 'PatientSocialHistory Delete', 'true'),
    ('PatientSocialHistoryAudit', 2, 'PatientSocialHistory Audit', 'true'),
    ('PatientSportView', 2, 'PatientSport View', 'true'),
    ('PatientSportAdd', 2, 'PatientSport Add', 'true'),
    ('PatientSportEdit', 2, 'PatientSport Edit', 'true'),
    ('PatientSportDelete', 2, 'PatientSport Delete', 'true'),
    ('PatientSportAudit', 2, 'PatientSport Audit', 'true'),
    ('PatientSurgeryView', 2, 'PatientSurgery View', 'true'),
    ('PatientSurgeryAdd', 2, 'PatientSurgery Add', 'true'),
    ('PatientSurgeryEdit', 2, 'PatientSurgery Edit', 'true'),
    ('PatientSurgeryDelete', 2, 'PatientSurgery Delete', 'true'),
    ('PatientSurgeryAudit', 2, 'PatientSurgery Audit', 'true'),
    ('PatientTraumaView', 2, 'PatientTrauma View', 'true'),
    ('PatientTraumaAdd', 2, 'PatientTrauma Add', 'true'),
    ('PatientTraumaEdit', 2, 'PatientTrauma Edit', 'true'),
    ('PatientTraumaDelete', 2, 'PatientTrauma Delete', 'true'),
    ('PatientTraumaAudit', 2, 'PatientTrauma Audit', 'true'),
    ('RadiologyResultView', 2, 'RadiologyResult View', 'true'),
    ('RadiologyResultAdd', 2, 'RadiologyResult Add', 'true'),
    ('RadiologyResultEdit', 2, 'RadiologyResult Edit', 'true'),
    ('RadiologyResultDelete', 2, 'RadiologyResult Delete', 'true'),
    ('RadiologyResultAudit', 2, 'RadiologyResult Audit', 'true'),
    ('ReferralContactView', 2, 'ReferralContact View', 'true'),
    ('ReferralContactAdd', 2, 'ReferralContact Add', 'true'),
    ('ReferralContactEdit', 2, 'ReferralContact Edit', 'true'),
    ('ReferralContactDelete', 2, 'ReferralContact Delete', 'true'),
    ('ReferralContactAudit', 2, 'ReferralContact Audit', 'true'),
    ('VitalRangeView', 2, 'VitalRange View', 'true'),
    ('VitalRangeAdd', 2, 'VitalRange Add', 'true'),
    ('VitalRangeEdit', 2, 'VitalRange Edit', 'true'),
    ('VitalRangeDelete', 2, 'VitalRange Delete', 'true'),
    ('VitalRangeAudit', 2, 'VitalRange Audit', 'true'),
    ('MedicationView', 2, 'Medication View', 'true'),
    ('MedicationAdd', 2, 'Medication Add', 'true'),
    ('MedicationEdit', 2, 'Medication Edit', 'true'),
    ('MedicationDelete', 2, 'Medication Delete', 'true'),
    ('MedicationAudit', 2, 'Medication Audit', 'true');
-- The sections those screens show, shown by default; the ones a user sets for himself (proxies,
-- out of office, the patient title, the problem list layout) start unset.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('PatientDemoView', 2, 'PatientDemoView', 'true'),
    ('ReferralsView', 2, 'ReferralsView', 'true'),
    ('PatientImmunizationView', 2, 'PatientImmunizationView', 'true'),
    ('PatientFormView', 2, 'PatientFormView', 'true'),
    ('PatientRadiologyView', 2, 'PatientRadiologyView', 'true'),
    ('PatientProcedureView', 2, 'PatientProcedureView', 'true'),
    ('PatientLabResultAdd', 2, 'PatientLabResultAdd', 'true'),
    ('MedicationFillView', 2, 'MedicationFillView', 'true'),
    ('ChartNoteView', 2, 'ChartNoteView', 'true'),
    ('CreateTaskForAnyUser', 2, 'Create Task For Any User', 'false'),
    ('DisplayPatientFormsInEncounter', 2, 'Display Patient Forms In Encounter', 'true'),
    ('PatientSecureMessageRestrict', 2, 'Restrict Secure Messages To Their Owner', 'false'),
    ('ScenarioAdmin', 2, 'Scenario Admin', 'false'),
    ('DefaultReferredByProviderToCurrentUser', 2, 'Referred By Provider Is The Current User', 'true'),
    ('EnableOutOfOfficeReply', 2, 'Out Of Office Reply', 'false'),
    ('OutOfOfficeReplyMessage', 0, 'Out Of Office Reply Message', NULL),
    ('OutOfOfficeStartDate', 3, 'Out Of Office From', NULL),
    ('OutOfOfficeEndDate', 3, 'Out Of Office To', NULL),
    ('PatientInfoTitlePA', 0, 'Patient Title', NULL),
    ('ProblemListLayout', 0, 'Problem List Layout', NULL),
    ('PatientAddressLabel1', 0, 'Patient Address Label 1', NULL),
    ('PatientAddressLabel2', 0, 'Patient Address Label 2', NULL);

-- The lab finder keeps to the user's divisions unless this is set.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('AllowCrossDivisionAccessOnLabs', 2, 'Allow Cross Division Access on Labs', 'false');

-- Who may keep the institution's snippets (none by default).
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('SnippetInstitutionalAdmin', 2, 'Snippet Institutional Admin', 'false');

-- The privileges the immunization records (TB tests, titers, exemptions, exposures, ...) check, by the
-- numbers the code names them by, granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('740', 2, NULL, 'true'), ('741', 2, NULL, 'true'), ('742', 2, NULL, 'true'), ('743', 2, NULL, 'true');

-- The rights on labs (the lab finder and result values check them), granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('LabView', 2, 'Lab View', 'true'), ('LabAdd', 2, 'Lab Add', 'true'), ('LabEdit', 2, 'Lab Edit', 'true'),
    ('LabDelete', 2, 'Lab Delete', 'true'), ('LabAudit', 2, 'Lab Audit', 'true');

-- The rights on local inventory (codes, their lots and transactions), granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('LocalInventoryMedCodeView', 2, 'Local Inventory View', 'true'), ('LocalInventoryMedCodeAdd', 2, 'Local Inventory Add', 'true'),
    ('LocalInventoryMedCodeEdit', 2, 'Local Inventory Edit', 'true'), ('LocalInventoryMedCodeDelete', 2, 'Local Inventory Delete', 'true'),
    ('LocalInventoryMedCodeAudit', 2, 'Local Inventory Audit', 'true');

-- The appointment finder's and the check-in notifications' preferences: admin appointments listed, the
-- other providers' appointments and the check-in notices left out; no saved searches.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('DashboardAdminAppts', 2, 'Show Admin Appointments', 'true'),
    ('OtherProvidersInAppointmentList', 2, 'Show Appointments Where I Am Another Provider', 'false'),
    ('ProviderCheckInNotifications', 2, 'Notify Me When My Patients Check In', 'false'),
    ('OtherProvidersCheckInNotification', 2, 'Notify Me When Patients Check In Where I Am Another Provider', 'false'),
    ('AppointmentFinderSearches', 4, 'Saved Appointment Searches', NULL),
    ('DefaultAppointmentFinderSearch', 1, 'Default Appointment Search', NULL),
    ('AdminApptColor', 1, 'Admin Appointment Color', NULL),
    ('NotCheckedInColor', 1, 'Not Checked-In Color', NULL);

-- Reports: who may author them (no one by default) and run them (everyone); printing a label checks the
-- privilege the code names by number 269 (MedicationFavoriteAdd), granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('AuthorReports', 2, 'Author Reports', 'false'),
    ('ReportAccess', 2, 'Run Reports', 'true'),
    ('MedicationFavoriteAdd', 2, 'Medication Favorite Add', 'true');

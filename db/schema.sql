-- The TorsaNia database (MariaDB, run with sql_mode=ORACLE and lower_case_table_names=1).
-- Every table has the common fields CREATE_USER .. DELETE_DATE that the entities set on save.

CREATE TABLE inst (
    inst_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    label_institution VARCHAR(100),
    insitution_code VARCHAR(30),
    web_address VARCHAR(200),
    alias VARCHAR(100),
    tax_id_number VARCHAR(30),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dravivel_user (
    dravivel_user_id INT AUTO_INCREMENT PRIMARY KEY,
    user_name VARCHAR(60) NOT NULL,
    last_name VARCHAR(60) NOT NULL,
    first_name VARCHAR(30),
    middle_name VARCHAR(30),
    name_suffix INT,
    name_prefix INT,
    is_provider TINYINT(1),
    active TINYINT(1),
    is_administrator TINYINT(1),
    dravivel_role_id INT,
    division_id INT,
    phone VARCHAR(30),
    extension VARCHAR(10),
    fax VARCHAR(30),
    email_address VARCHAR(100),
    provider_specialty_id INT,
    is_pcp TINYINT(1),
    can_finalize TINYINT(1),
    npi VARCHAR(10),
    medical_license VARCHAR(30),
    upin VARCHAR(10),
    gender INT,
    global_restricted_access TINYINT(1),
    epcs_authorized TINYINT(1),
    torsania TINYINT(1),
    emergency_role_id INT,
    enabled_emergency_access TINYINT(1),
    global_restricted_acc_emerg TINYINT(1),
    license_expiration DATETIME,
    twofa_secret VARCHAR(100),
    password_date DATETIME,
    pin VARCHAR(200),
    type_discrim VARCHAR(60),
    supervising_provider_id INT,
    dea_expiration DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME,
    CONSTRAINT uk_dravivel_user_name UNIQUE (user_name)
);

CREATE TABLE division_access (
    division_access_id INT AUTO_INCREMENT PRIMARY KEY,
    dravivel_user_id INT,
    dravivel_resource_id INT,
    division_id INT NOT NULL,
    schedulable TINYINT(1),
    web_schedulable TINYINT(1),
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE machine (
    machine_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE app_audit (
    app_audit_id INT AUTO_INCREMENT PRIMARY KEY,
    app_audit_event INT,
    additional_info VARCHAR(4000),
    patient_id INT, appointment_id INT, encounter_id INT, encounter_note_id INT, medication_id INT,
    radiology_id INT, lab_id INT, immunization_id INT, encounter_patient_health_id INT, diagnosis_id INT,
    procedure_id INT, report_id INT, encounter_form_id INT, obgyn_id INT, surgery_id INT,
    family_history_id INT, social_history_id INT, trauma_id INT, hospitalization_id INT, problem_id INT,
    referral_outbound_id INT, referral_inbound_id INT, vital_id INT, image_id INT, secured_message_id INT,
    alert_id INT, allergy_id INT, outside_medication_id INT, patient_flowsheet_id INT, fax_log_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE data_audit (
    data_audit_id INT AUTO_INCREMENT PRIMARY KEY,
    db_audit_type INT,
    audit_user VARCHAR(60),
    audit_date DATETIME,
    table_name VARCHAR(60),
    field_name VARCHAR(60),
    record_id INT,
    patient_id INT,
    change_set_id INT,
    old_value VARCHAR(4000),
    new_value VARCHAR(4000),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);
CREATE INDEX ix_data_audit_record ON data_audit (table_name, record_id);
CREATE SEQUENCE change_set_seq START WITH 1 INCREMENT BY 1;

CREATE TABLE logical_lock (
    logical_lock_id INT AUTO_INCREMENT PRIMARY KEY,
    table_name VARCHAR(60) NOT NULL,
    record_id INT NOT NULL,
    lock_user VARCHAR(60),
    lock_date DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME,
    CONSTRAINT uk_logical_lock UNIQUE (table_name, record_id)
);

CREATE TABLE pref_def (
    name VARCHAR(100) PRIMARY KEY,
    pref_storage_type INT NOT NULL,
    label VARCHAR(200),
    category INT NOT NULL DEFAULT 0,
    default_value VARCHAR(4000),
    uses_division_of_source_object TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE preference (
    preference_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    pref_level INT,
    level_id INT,
    int_value INT,
    string_value VARCHAR(4000),
    date_value DATETIME,
    clob_value LONGTEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME,
    CONSTRAINT uk_preference UNIQUE (name, pref_level, level_id)
);

CREATE TABLE nonce (
    nonce_id INT AUTO_INCREMENT PRIMARY KEY,
    nonce_value VARCHAR(200) NOT NULL,
    user_name VARCHAR(60) NOT NULL,
    expiration_date DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

-- The records of the entities (stubs/SelveMex.Common.BLL): a table an entity, a hierarchy's classes
-- in one table told apart by TYPE_DISCRIM.

CREATE TABLE academic_division (
    academic_division_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(60) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE academic_school (
    academic_school_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(20) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE accommodation_application (
    accommodation_application_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    phone_number VARCHAR(30),
    email_address VARCHAR(60),
    preferred_pronoun VARCHAR(60),
    term_id INT,
    site_id INT,
    impact1 TEXT,
    impact2 TEXT,
    previous_accommodations TEXT,
    application_status INT,
    reviewers_note TEXT,
    assigned_to_id INT,
    submitted_date DATETIME,
    other_accommodations_requested TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE admin_appt_type (
    admin_appt_type_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    length INT NOT NULL,
    color INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE allergic_reaction (
    allergic_reaction_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE appointment (
    appointment_id INT AUTO_INCREMENT PRIMARY KEY,
    type_discrim VARCHAR(60),
    admin_appt_type_id INT,
    start_date DATETIME,
    appt_status INT,
    appointment_series_id INT,
    end_date DATETIME,
    subject VARCHAR(100),
    note TEXT,
    schedule_info TEXT,
    scheduling_source INT,
    moved_count INT,
    location_id INT,
    reminder_sent_date DATETIME,
    sms_sent_date DATETIME,
    call_back_number VARCHAR(20),
    length INT,
    primary_provider_id INT,
    provider_of_record_id INT,
    division_id INT,
    appointment_type_id INT,
    cancellation_reason_id INT,
    appointments_remaining_text TEXT,
    appt_label TEXT,
    is_couples TINYINT(1),
    walk_in TINYINT(1),
    restricted_access TINYINT(1),
    patient_plan_id INT,
    patient_id INT,
    exam_in DATETIME,
    exam_out DATETIME,
    check_in DATETIME,
    check_out DATETIME,
    triage_in DATETIME,
    triage_out DATETIME,
    appointment_tag_id INT,
    appointment_tag_name TEXT,
    first_appt_offered_date DATETIME,
    reason_refused_id INT,
    whiteboard_note TEXT,
    group_appointment_id INT,
    patient_display_name VARCHAR(100),
    appointment_lookup_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE appointment_lookup (
    appointment_lookup_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(30) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE appointment_reason (
    appointment_reason_id INT AUTO_INCREMENT PRIMARY KEY,
    appointment_id INT,
    reason_for_appointment_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE appointment_series (
    appointment_series_id INT AUTO_INCREMENT PRIMARY KEY,
    type_discrim VARCHAR(60),
    maximum_slots INT,
    note TEXT,
    name VARCHAR(40),
    active TINYINT(1),
    recurrence_pattern_storage LONGBLOB,
    show_in_list TINYINT(1),
    division_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE appointment_tag (
    appointment_tag_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(20) NOT NULL,
    color INT,
    appointment_action INT,
    description VARCHAR(500),
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE appointment_type (
    appointment_type_id INT AUTO_INCREMENT PRIMARY KEY,
    default_length INT NOT NULL,
    default_max INT,
    default_web_max INT,
    name VARCHAR(30) NOT NULL,
    display_code VARCHAR(1) NOT NULL,
    description VARCHAR(500),
    color INT,
    place_of_service_id INT,
    active TINYINT(1) NOT NULL,
    default_appt_tag_id INT,
    ccmh_appointment_category INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE appt_type_division (
    appt_type_division_id INT AUTO_INCREMENT PRIMARY KEY,
    appointment_type_id INT NOT NULL,
    division_id INT NOT NULL,
    chart_template_id INT NOT NULL,
    hide_from_portal TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE body_area (
    body_area_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE body_part (
    body_part_id INT AUTO_INCREMENT PRIMARY KEY,
    body_area_id INT NOT NULL,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    preventive TINYINT(1) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE cancellation_reason (
    cancellation_reason_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE chart_template (
    chart_template_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    template LONGBLOB NOT NULL,
    task_tag_id INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE client_status (
    client_status_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(30) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE clinical_code (
    clinical_code_id INT AUTO_INCREMENT PRIMARY KEY,
    type_discrim VARCHAR(60),
    code VARCHAR(40),
    code_folder_name TEXT,
    code_type INT,
    code_source INT,
    input_code VARCHAR(40),
    description VARCHAR(2000),
    short_description VARCHAR(255),
    revenue_code VARCHAR(20),
    bursar_code VARCHAR(20),
    fee DECIMAL(11,2),
    rvus DECIMAL(5,2),
    show_on_statement TINYINT(1),
    place_of_service_id INT,
    searchable TINYINT(1),
    active TINYINT(1),
    restricted TINYINT(1),
    billable TINYINT(1),
    units VARCHAR(30),
    publish_lab_results TINYINT(1),
    prn TINYINT(1),
    package_size DECIMAL(11,3),
    cost DECIMAL(11,2),
    on_hand DECIMAL(11,3),
    reorder_point INT,
    default_days_supply INT,
    default_refills INT,
    default_sig TEXT,
    default_quantity DECIMAL(8,3),
    medid INT,
    pmid VARCHAR(20),
    labeler VARCHAR(50),
    custom_medication TINYINT(1),
    include_in_local_inventory TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE cms_claim_setup (
    cms_claim_setup_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    claim_contents LONGBLOB NOT NULL,
    active TINYINT(1) DEFAULT 1 NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE code_folder (
    code_folder_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(60) NOT NULL,
    folder_type INT NOT NULL,
    default_to_open TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE code_folder_item (
    code_folder_item_id INT AUTO_INCREMENT PRIMARY KEY,
    type_discrim VARCHAR(60),
    code_folder_id INT,
    health_resource_id INT,
    medid INT,
    clinical_code_id INT,
    diagnostic_code_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE collected_location (
    collected_location_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE country (
    country_id INT AUTO_INCREMENT PRIMARY KEY,
    country_name VARCHAR(100) NOT NULL,
    short_name VARCHAR(3),
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE custom_vaccine_type (
    custom_vaccine_type_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    include_in_series TINYINT(1),
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dental_claim_setup (
    dental_claim_setup_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    dental_claim_contents LONGBLOB NOT NULL,
    active TINYINT(1) DEFAULT 1 NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE diagnosis (
    diagnosis_id INT AUTO_INCREMENT PRIMARY KEY,
    encounter_id INT NOT NULL,
    diagnostic_code_id INT NOT NULL,
    code VARCHAR(40),
    description VARCHAR(2000) NOT NULL,
    short_description VARCHAR(255),
    coding_user_id INT NOT NULL,
    action_guid VARCHAR(128),
    axis INT,
    certainty INT,
    specifiers VARCHAR(2000),
    note VARCHAR(2000),
    gaf_score_current INT,
    gaf_score_long_term INT,
    do_not_include_on_claims TINYINT(1),
    encounter_seq INT NOT NULL,
    axis_iv_problem_text TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE diagnostic_code (
    diagnostic_code_id INT AUTO_INCREMENT PRIMARY KEY,
    dsm_iv TINYINT(1) NOT NULL,
    diagnostic_code_type INT,
    code_folder_name TEXT,
    code VARCHAR(8),
    description VARCHAR(2000) NOT NULL,
    short_description VARCHAR(255),
    axis INT,
    create_problem TINYINT(1) NOT NULL,
    active TINYINT(1) NOT NULL,
    searchable TINYINT(1) NOT NULL,
    restricted TINYINT(1) NOT NULL,
    do_not_include_on_claims TINYINT(1),
    order_number INT,
    header_level TINYINT(1),
    specifiers VARCHAR(2000),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE division (
    division_id INT AUTO_INCREMENT PRIMARY KEY,
    site_id INT NOT NULL,
    name VARCHAR(200) NOT NULL,
    note TEXT,
    active TINYINT(1) NOT NULL,
    division_npi VARCHAR(10),
    counseling TINYINT(1) NOT NULL,
    chart_template_id INT NOT NULL,
    tax_id_number VARCHAR(20),
    web_portal_display_name VARCHAR(60),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE division_reason_for_appt (
    division_reason_for_appt_id INT AUTO_INCREMENT PRIMARY KEY,
    division_id INT,
    reason_for_appointment_id INT,
    show_in_patient_appt_slip TINYINT(1),
    show_in_self_checkin TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dradara_registration (
    dradara_registration_id INT AUTO_INCREMENT PRIMARY KEY,
    dravivel_user_id INT,
    spi TEXT,
    dea TEXT,
    address1 TEXT,
    has_any_service_level TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dradara_renewal (
    dradara_renewal_id INT AUTO_INCREMENT PRIMARY KEY,
    message TEXT NOT NULL,
    patient_id INT,
    medication_id INT,
    status INT NOT NULL,
    interface_task_id INT NOT NULL,
    denial_reason INT,
    denial_note VARCHAR(70),
    original_prescriber_id INT NOT NULL,
    renewal_response_message_id VARCHAR(32),
    outside_pharmacy_id INT NOT NULL,
    ndc VARCHAR(11),
    version INT NOT NULL,
    denial_reason_v2 INT,
    replace_note VARCHAR(70),
    message_id VARCHAR(35),
    relates_to_message_id VARCHAR(35),
    encounter_id INT,
    multistep TINYINT(1),
    last_completed_step INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dravivel_role (
    dravivel_role_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dravivel_storage (
    dravivel_storage_id INT AUTO_INCREMENT PRIMARY KEY,
    `key` TEXT,
    storage TEXT,
    count INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dravivel_user_group (
    dravivel_user_group_id INT AUTO_INCREMENT PRIMARY KEY,
    owner_dravivel_user_id INT NOT NULL,
    name VARCHAR(100) NOT NULL,
    shared TINYINT(1) NOT NULL,
    active TINYINT(1) DEFAULT 1 NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dravivel_user_group_member (
    dravivel_user_group_member_id INT AUTO_INCREMENT PRIMARY KEY,
    dravivel_user_group_id INT NOT NULL,
    member_dravivel_user_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dravivel_user_notification (
    dravivel_user_notification_id INT AUTO_INCREMENT PRIMARY KEY,
    dravivel_user_id INT,
    notif_for_division_access_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE dravivel_user_patient (
    dravivel_user_patient_id INT AUTO_INCREMENT PRIMARY KEY,
    dravivel_user_id INT NOT NULL,
    patient_id INT NOT NULL,
    active TINYINT(1) NOT NULL,
    client_status_id INT,
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE eclaim_setup (
    eclaim_setup_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    script TEXT NOT NULL,
    provider_grouping INT NOT NULL,
    active TINYINT(1) DEFAULT 1 NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE eligibility (
    eligibility_id INT AUTO_INCREMENT PRIMARY KEY,
    plan_id INT,
    name VARCHAR(200) NOT NULL,
    effective_date DATETIME,
    expiration_date DATETIME,
    active TINYINT(1) NOT NULL,
    disallow_termination TINYINT(1) NOT NULL,
    can_schedule_web_appointments TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE encounter (
    encounter_id INT AUTO_INCREMENT PRIMARY KEY,
    locked TINYINT(1) NOT NULL,
    finalized TINYINT(1) NOT NULL,
    encounter_length INT,
    provider_id INT,
    appointment_id INT,
    published_to_portal TINYINT(1),
    appointment_info TEXT,
    encounter_tag_id INT,
    encounter_tag_name TEXT,
    patient_id INT NOT NULL,
    encounter_type INT NOT NULL,
    encounter_date DATETIME NOT NULL,
    provider_of_record_id INT,
    division_id INT NOT NULL,
    reason_for_encounter TEXT,
    patient_plan_id INT,
    code_complete TINYINT(1) NOT NULL,
    active TINYINT(1) NOT NULL,
    note TEXT,
    chart_template_id INT NOT NULL,
    restricted TINYINT(1) NOT NULL,
    external_id VARCHAR(50),
    do_not_publish_reason VARCHAR(250),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE encounter_form (
    encounter_form_id INT AUTO_INCREMENT PRIMARY KEY,
    encounter_id INT,
    patient_form_id INT,
    frm_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE encounter_injury (
    encounter_injury_id INT AUTO_INCREMENT PRIMARY KEY,
    encounter_id INT,
    patient_injury_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE encounter_note (
    encounter_note_id INT AUTO_INCREMENT PRIMARY KEY,
    encounter_id INT,
    note TEXT,
    chart_template TEXT,
    last_addendum_date DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE encounter_patient_health (
    encounter_patient_health_id INT AUTO_INCREMENT PRIMARY KEY,
    create_date_with_time DATETIME,
    patient_id INT NOT NULL,
    encounter_id INT,
    health_resource_id INT NOT NULL,
    who_provided INT NOT NULL,
    restricted TINYINT(1) NOT NULL,
    action_guid VARCHAR(128),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE encounter_ppd_info (
    encounter_ppd_info_id INT AUTO_INCREMENT PRIMARY KEY,
    encounter_id INT,
    imm_tb_info_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE encounter_tag (
    encounter_tag_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(20) NOT NULL,
    description VARCHAR(500),
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE environment (
    environment_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE ethnicity (
    ethnicity_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(60) NOT NULL,
    active TINYINT(1) NOT NULL,
    cdc_id VARCHAR(50),
    cdc_rollup_id VARCHAR(50),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE exposure (
    exposure_id INT AUTO_INCREMENT PRIMARY KEY,
    event_date DATETIME NOT NULL,
    event_time DATETIME,
    sport_name TEXT,
    sport_id INT NOT NULL,
    event_type INT,
    sport_season_id INT NOT NULL,
    sport_surface_id INT,
    total_athletes INT,
    number_athletes INT,
    event_order INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE family_history (
    family_history_id INT AUTO_INCREMENT PRIMARY KEY,
    description TEXT,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE fee_schedule (
    fee_schedule_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(60) NOT NULL,
    description TEXT,
    parent_fee_schedule_id INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE frm (
    frm_id INT AUTO_INCREMENT PRIMARY KEY,
    frm_group_id INT,
    parent_folder_id INT,
    name TEXT,
    form_type INT,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE frm_group (
    frm_group_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(50) NOT NULL,
    parent_frm_folder_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE guarantor (
    guarantor_id INT AUTO_INCREMENT PRIMARY KEY,
    relationship INT NOT NULL,
    patient_id INT NOT NULL,
    last_name VARCHAR(40) NOT NULL,
    first_name VARCHAR(30),
    middle_name VARCHAR(30),
    name_prefix INT,
    name_suffix INT,
    date_of_birth DATETIME,
    gender INT,
    address_line1 VARCHAR(200),
    address_line2 VARCHAR(200),
    address_line3 VARCHAR(200),
    city VARCHAR(60),
    state_id INT,
    zip_code VARCHAR(9),
    phone VARCHAR(20),
    employer VARCHAR(100),
    employer_address1 VARCHAR(200),
    employer_address2 VARCHAR(200),
    employer_address3 VARCHAR(200),
    employer_city VARCHAR(60),
    employer_state VARCHAR(20),
    employer_zip_code VARCHAR(9),
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE health_resource (
    health_resource_id INT AUTO_INCREMENT PRIMARY KEY,
    code_folder_name TEXT,
    name VARCHAR(255) NOT NULL,
    description TEXT,
    contents LONGBLOB NOT NULL,
    file_name VARCHAR(255) NOT NULL,
    restricted TINYINT(1) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE holiday (
    holiday_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(25) NOT NULL,
    holiday_date DATETIME NOT NULL,
    active TINYINT(1) DEFAULT 1 NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE hospitalization (
    hospitalization_id INT AUTO_INCREMENT PRIMARY KEY,
    description TEXT,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE img_access (
    img_access_id INT AUTO_INCREMENT PRIMARY KEY,
    img_role_id INT NOT NULL,
    img_type_id INT NOT NULL,
    add_image TINYINT(1) NOT NULL,
    edit_image TINYINT(1) NOT NULL,
    delete_image TINYINT(1) NOT NULL,
    print_image TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE img_role (
    img_role_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(60) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE img_role_user (
    img_role_user_id INT AUTO_INCREMENT PRIMARY KEY,
    dravivel_user_id INT NOT NULL,
    img_role_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE img_tag (
    img_tag_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(60) NOT NULL,
    img_type_id INT NOT NULL,
    active TINYINT(1) NOT NULL,
    published_to_portal TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE img_type (
    img_type_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(60) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE imm_disease_incidence (
    imm_disease_incidence_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    target_disease INT NOT NULL,
    incidence_date DATETIME NOT NULL,
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE imm_exemption (
    imm_exemption_id INT AUTO_INCREMENT PRIMARY KEY,
    global TINYINT(1) NOT NULL,
    target_disease INT,
    imm_exemption_reason_id INT NOT NULL,
    patient_id INT NOT NULL,
    start_date DATETIME,
    stop_date DATETIME,
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE imm_exemption_reason (
    imm_exemption_reason_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(50) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE imm_exposure (
    imm_exposure_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    exposure_type INT NOT NULL,
    exposure_date DATETIME NOT NULL,
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE imm_tb_info (
    imm_tb_info_id INT AUTO_INCREMENT PRIMARY KEY,
    type_discrim VARCHAR(60),
    test_date DATETIME,
    result_date DATETIME,
    chest_xray_result INT,
    patient_id INT,
    imm_tb_info_type INT,
    inh_start_date DATETIME,
    note TEXT,
    reason VARCHAR(30),
    dose VARCHAR(20),
    units VARCHAR(30),
    route VARCHAR(30),
    site VARCHAR(30),
    manufacturer VARCHAR(40),
    lot VARCHAR(40),
    expiration_date DATETIME,
    inh_completion_date DATETIME,
    mtbrif_result INT,
    qft_result INT,
    tspot_result INT,
    test_time DATETIME,
    induration DECIMAL(5,3),
    result_time DATETIME,
    ppd_result INT,
    read_by INT,
    read_by_name TEXT,
    step_number INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE imm_titer (
    imm_titer_id INT AUTO_INCREMENT PRIMARY KEY,
    description TEXT,
    patient_id INT NOT NULL,
    target_disease INT NOT NULL,
    titer_date DATETIME NOT NULL,
    titer_result INT NOT NULL,
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE immunization (
    immunization_id INT AUTO_INCREMENT PRIMARY KEY,
    on_site TINYINT(1),
    on_site_display TEXT,
    custom_vaccine_type_id INT,
    vaccine_type INT,
    patient_id INT NOT NULL,
    encounter_id INT,
    clinical_code_id INT,
    code VARCHAR(40),
    input_code VARCHAR(40),
    description VARCHAR(2000),
    short_description VARCHAR(255),
    bill_status INT,
    ordering_user_id INT,
    note TEXT,
    reason VARCHAR(30),
    route VARCHAR(30),
    site VARCHAR(30),
    dose VARCHAR(20),
    manufacturer VARCHAR(40),
    lot VARCHAR(40),
    expiration_date DATETIME,
    vis_provided TINYINT(1),
    vis_date DATETIME,
    immunization_date DATETIME NOT NULL,
    restricted TINYINT(1),
    show_on_statement TINYINT(1),
    include_in_compliance_check TINYINT(1) NOT NULL,
    completed_date DATETIME,
    completed_by INT,
    action_guid VARCHAR(128),
    ndc_code VARCHAR(50),
    registry_sent_date DATETIME,
    included_in_local_inventory TINYINT(1),
    units VARCHAR(30),
    verified TINYINT(1),
    dose_number INT,
    series_complete TINYINT(1),
    whiteboard_status INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE immunization_manufacturer (
    immunization_manufacturer_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    code VARCHAR(20) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE immunization_modifier (
    immunization_modifier_id INT AUTO_INCREMENT PRIMARY KEY,
    immunization_id INT NOT NULL,
    code VARCHAR(2) NOT NULL,
    description VARCHAR(2000) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE immunization_reason (
    immunization_reason_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(30) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE immunization_route (
    immunization_route_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(30) NOT NULL,
    code VARCHAR(20),
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE immunization_site (
    immunization_site_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(30) NOT NULL,
    code VARCHAR(20),
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE injury (
    injury_id INT AUTO_INCREMENT PRIMARY KEY,
    diagnostic_code_description TEXT,
    body_part_id INT NOT NULL,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1) NOT NULL,
    diagnostic_code_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE injury_action (
    injury_action_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE injury_onset (
    injury_onset_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE injury_severity (
    injury_severity_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE injury_side (
    injury_side_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE injury_site (
    injury_site_id INT AUTO_INCREMENT PRIMARY KEY,
    injury_id INT NOT NULL,
    name VARCHAR(80) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE interface (
    interface_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    direction INT NOT NULL,
    code_editor_display_type INT NOT NULL,
    display_in_user_editor TINYINT(1) NOT NULL,
    send_on_appt_check_in TINYINT(1),
    max_sig_length INT,
    medication_type INT,
    display_in_plan_editor TINYINT(1) NOT NULL,
    sign_controlled_meds TINYINT(1),
    non_cs_summary TINYINT(1),
    service_token VARCHAR(30),
    med_payload_type INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE interface_task (
    interface_task_id INT AUTO_INCREMENT PRIMARY KEY,
    interface_id INT,
    patient_id INT,
    encounter_id INT,
    payload TEXT,
    send_date DATETIME,
    req_printed_by INT,
    req_printed_date DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE inventory_location (
    inventory_location_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(60) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE kit (
    kit_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT,
    kit_template_id INT NOT NULL,
    name VARCHAR(50) NOT NULL,
    active TINYINT(1) NOT NULL,
    discontinued TINYINT(1) NOT NULL,
    note TEXT,
    bar_code VARCHAR(200),
    assigned_date DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE kit_item (
    kit_item_id INT AUTO_INCREMENT PRIMARY KEY,
    kit_id INT NOT NULL,
    clinical_code_id INT NOT NULL,
    sig TEXT NOT NULL,
    quantity DECIMAL(8,3) NOT NULL,
    days_supply INT NOT NULL,
    discontinued TINYINT(1) NOT NULL,
    discontinued_reason TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE kit_item_fill (
    kit_item_fill_id INT AUTO_INCREMENT PRIMARY KEY,
    kit_item_id INT,
    medication_fill_id INT,
    returned_to_stock TINYINT(1) DEFAULT 0 NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE kit_template (
    kit_template_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(50) NOT NULL,
    active TINYINT(1) NOT NULL,
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE kit_template_item (
    kit_template_item_id INT AUTO_INCREMENT PRIMARY KEY,
    kit_template_id INT NOT NULL,
    clinical_code_id INT NOT NULL,
    sig TEXT NOT NULL,
    quantity DECIMAL(8,3) NOT NULL,
    days_supply INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE lab (
    lab_id INT AUTO_INCREMENT PRIMARY KEY,
    route TINYINT(1),
    standing_order TINYINT(1) NOT NULL,
    outside_provider_id INT,
    clinical_code_id INT NOT NULL,
    encounter_id INT NOT NULL,
    code VARCHAR(40) NOT NULL,
    input_code VARCHAR(40),
    description VARCHAR(2000) NOT NULL,
    short_description VARCHAR(255),
    bill_status INT NOT NULL,
    ordering_user_id INT NOT NULL,
    test_date DATETIME NOT NULL,
    collect_date DATETIME,
    collected_by VARCHAR(200),
    certified_date DATETIME,
    certified_by VARCHAR(200),
    specimen_type VARCHAR(40),
    body_site VARCHAR(40),
    container VARCHAR(40),
    storage VARCHAR(40),
    result_status VARCHAR(1),
    note TEXT,
    accession_number VARCHAR(40),
    active TINYINT(1) NOT NULL,
    ordering_provider_id INT,
    performed_date DATETIME,
    performed_by VARCHAR(200),
    interface_status INT,
    interface_id INT,
    reference_lab_address VARCHAR(2000),
    collected_location VARCHAR(40),
    psc_hold TINYINT(1) NOT NULL,
    sample_volume DECIMAL(6,2),
    fasting TINYINT(1),
    external_specimen_number VARCHAR(2000),
    request_status INT NOT NULL,
    start_date DATETIME,
    stop_date DATETIME,
    frequency INT,
    restricted TINYINT(1) NOT NULL,
    show_on_statement TINYINT(1) NOT NULL,
    action_guid VARCHAR(128),
    form_xml TEXT,
    frm_id INT,
    form_data TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE lab_body_site (
    lab_body_site_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE lab_container (
    lab_container_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE lab_modifier (
    lab_modifier_id INT AUTO_INCREMENT PRIMARY KEY,
    lab_id INT NOT NULL,
    code VARCHAR(2) NOT NULL,
    description VARCHAR(2000) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE lab_result (
    lab_result_id INT AUTO_INCREMENT PRIMARY KEY,
    published_to_portal TINYINT(1),
    sign_off_status_text TEXT,
    published_to_portal_text TEXT,
    lab_id INT NOT NULL,
    lab_result_status VARCHAR(20),
    result_date DATETIME,
    order_note TEXT,
    other_data_type INT,
    interface_task_id INT,
    lab_address TEXT,
    do_not_publish_reason VARCHAR(250),
    other_data TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE lab_result_detail (
    lab_result_detail_id INT AUTO_INCREMENT PRIMARY KEY,
    has_notes TEXT,
    lab_result_id INT NOT NULL,
    value_type VARCHAR(2),
    observation_sub_id VARCHAR(20),
    name VARCHAR(2000),
    observation_value VARCHAR(72),
    units VARCHAR(15),
    references_range VARCHAR(24),
    abnormal_flag VARCHAR(5),
    observation_result_status VARCHAR(20),
    observation_date DATETIME,
    responsible_observer VARCHAR(80),
    observation_method VARCHAR(60),
    date_of_last_chng_rnge_units DATETIME,
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE lab_specimen_type (
    lab_specimen_type_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE lab_storage (
    lab_storage_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(40) NOT NULL,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE label (
    label_id INT AUTO_INCREMENT PRIMARY KEY,
    name TEXT,
    label_type INT,
    label_definition TEXT,
    is_published TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE li_lot (
    li_lot_id INT AUTO_INCREMENT PRIMARY KEY,
    starting_units DECIMAL(11,3) NOT NULL,
    clinical_code_id INT NOT NULL,
    remaining_units DECIMAL(11,3) NOT NULL,
    date_received DATETIME NOT NULL,
    expiration_date DATETIME NOT NULL,
    supplier VARCHAR(100) NOT NULL,
    lot_number VARCHAR(100) NOT NULL,
    alternate_lot_number VARCHAR(100),
    imm_funding_source_id INT,
    note TEXT,
    barcode VARCHAR(100),
    cost DECIMAL(11,2),
    active TINYINT(1) NOT NULL,
    inventory_location_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE li_transaction (
    li_transaction_id INT AUTO_INCREMENT PRIMARY KEY,
    transaction_date DATETIME NOT NULL,
    quantity DECIMAL(11,3) NOT NULL,
    medication_fill_id INT,
    li_lot_id INT NOT NULL,
    description VARCHAR(100) NOT NULL,
    transaction_type INT NOT NULL,
    immunization_id INT,
    procedure_id INT,
    kit_item_fill_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE location (
    location_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(20) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE mechanism (
    mechanism_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE medication (
    medication_id INT AUTO_INCREMENT PRIMARY KEY,
    start_date DATETIME,
    refills INT NOT NULL,
    quantity DECIMAL(8,3) NOT NULL,
    quantity_remaining DECIMAL(8,3),
    days_supply INT,
    medication_type INT NOT NULL,
    sig TEXT NOT NULL,
    special_instructions TEXT,
    interface_id INT,
    prescribing_provider_id INT,
    signature TEXT,
    compound_medid INT,
    outside_pharmacy_id INT,
    patient_id INT NOT NULL,
    encounter_id INT NOT NULL,
    medid INT,
    pmid VARCHAR(20),
    clinical_code_id INT,
    code VARCHAR(80),
    input_code VARCHAR(80),
    description VARCHAR(200) NOT NULL,
    short_description VARCHAR(200),
    order_date DATETIME NOT NULL,
    ordering_user_id INT NOT NULL,
    outside_provider_id INT,
    supervising_provider_id INT,
    quantity_units VARCHAR(100),
    dispense_as_written TINYINT(1) NOT NULL,
    prescription_number VARCHAR(100),
    substituted TINYINT(1),
    stop_date DATETIME,
    internal_note TEXT,
    restricted TINYINT(1) NOT NULL,
    expiration_date DATETIME,
    renewal_of_medication_id INT,
    custom TINYINT(1) NOT NULL,
    status INT NOT NULL,
    discontinued_reason VARCHAR(250),
    billable TINYINT(1) NOT NULL,
    show_on_statement TINYINT(1) NOT NULL,
    action_guid VARCHAR(128),
    medication_favorite_id INT,
    prior_auth VARCHAR(35),
    dradara_renewal_id INT,
    dea_code VARCHAR(2),
    effective_date DATETIME,
    digest TEXT,
    public_key TEXT,
    signed_date DATETIME,
    signing_ready_date DATETIME,
    dradara_registration_id INT,
    compound_type INT,
    medical_device TINYINT(1),
    prn TINYINT(1),
    digest_version INT,
    client_notification_token VARCHAR(250),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE medication_favorite (
    medication_favorite_id INT AUTO_INCREMENT PRIMARY KEY,
    is_institutional TINYINT(1) NOT NULL,
    owner INT,
    dravivel_user_id INT,
    medid INT,
    pmid VARCHAR(20),
    clinical_code_id INT,
    description VARCHAR(200) NOT NULL,
    quantity DECIMAL(8,3),
    sig TEXT,
    special_instructions TEXT,
    dispense_as_written TINYINT(1) NOT NULL,
    internal_note TEXT,
    restricted TINYINT(1),
    refills INT,
    days_supply INT,
    medication_type INT NOT NULL,
    custom TINYINT(1) NOT NULL,
    quantity_units VARCHAR(100),
    active TINYINT(1) NOT NULL,
    compound_type INT,
    compound_medid INT,
    medical_device TINYINT(1),
    prn TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE medication_fill (
    medication_fill_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(200) NOT NULL,
    billable TINYINT(1),
    medication_id INT NOT NULL,
    medid INT,
    pmid VARCHAR(20),
    clinical_code_id INT,
    code VARCHAR(80) NOT NULL,
    input_code VARCHAR(80),
    short_description VARCHAR(200),
    bill_status INT NOT NULL,
    fee DECIMAL(11,2),
    patient_responsibility DECIMAL(11,2),
    insurance_responsibility DECIMAL(11,2),
    fill_date DATETIME NOT NULL,
    fill_user VARCHAR(100) NOT NULL,
    quantity_filled DECIMAL(8,3) NOT NULL,
    dispense_date DATETIME,
    dispense_user VARCHAR(100),
    sig TEXT NOT NULL,
    special_instructions TEXT,
    prescription_number VARCHAR(100),
    internal_note TEXT,
    nabp_number VARCHAR(20),
    location_description VARCHAR(20),
    fill_status INT NOT NULL,
    patient_plan_id INT,
    interface_id INT,
    show_on_statement TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE modifier (
    modifier_id INT AUTO_INCREMENT PRIMARY KEY,
    display_text TEXT,
    code VARCHAR(2) NOT NULL,
    description VARCHAR(2000) NOT NULL,
    short_description VARCHAR(200),
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE msg_conversation (
    msg_conversation_id INT AUTO_INCREMENT PRIMARY KEY,
    closed TINYINT(1),
    patient_id INT NOT NULL,
    subject VARCHAR(80) NOT NULL,
    owner_dravivel_user_id INT NOT NULL,
    conversation_type INT NOT NULL,
    encounter_id INT,
    division_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE msg_conversation_comment (
    msg_conversation_comment_id INT AUTO_INCREMENT PRIMARY KEY,
    comment_text VARCHAR(2000) NOT NULL,
    commenter_dravivel_user_id INT NOT NULL,
    msg_conversation_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE msg_message (
    msg_message_id INT AUTO_INCREMENT PRIMARY KEY,
    msg_conversation_id INT NOT NULL,
    parent_message_id INT,
    notification_receipt_sent TINYINT(1) NOT NULL,
    auto_close TINYINT(1) NOT NULL,
    message TEXT NOT NULL,
    sender_id INT NOT NULL,
    sender_type INT NOT NULL,
    recipient_id INT NOT NULL,
    recipient_type INT NOT NULL,
    email_address VARCHAR(100),
    read_date DATETIME,
    response_action INT NOT NULL,
    recalled TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE msg_template (
    msg_template_id INT AUTO_INCREMENT PRIMARY KEY,
    message TEXT,
    name VARCHAR(50) NOT NULL,
    subject VARCHAR(80),
    conversation_type INT NOT NULL,
    auto_close TINYINT(1) NOT NULL,
    response_action INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE obgyn (
    obgyn_id INT AUTO_INCREMENT PRIMARY KEY,
    description TEXT,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE outside_pharmacy (
    outside_pharmacy_id INT AUTO_INCREMENT PRIMARY KEY,
    state_name TEXT,
    types TEXT,
    state_id INT,
    ncpdpid VARCHAR(35),
    store_number VARCHAR(35),
    name VARCHAR(200) NOT NULL,
    address_line1 VARCHAR(200),
    address_line2 VARCHAR(200),
    address_line3 VARCHAR(200),
    city VARCHAR(200),
    zip VARCHAR(20),
    telephone_number VARCHAR(20),
    telephone_ext VARCHAR(20),
    telephone_number_has_sms TINYINT(1),
    fax_number VARCHAR(20),
    fax_extension VARCHAR(8),
    fax_supports_sms TINYINT(1),
    email VARCHAR(200),
    active TINYINT(1) NOT NULL,
    alternate_phone_numbers VARCHAR(250),
    active_start_date DATETIME,
    active_end_date DATETIME,
    partner_account VARCHAR(35),
    last_modified_date DATETIME,
    cross_street VARCHAR(35),
    record_change VARCHAR(1),
    old_service_level INT,
    text_service_level VARCHAR(100),
    text_service_level_change VARCHAR(100),
    version VARCHAR(15),
    npi VARCHAR(35),
    specialty_type1 VARCHAR(35),
    specialty_type2 VARCHAR(35),
    specialty_type3 VARCHAR(35),
    specialty_type4 VARCHAR(35),
    file_id VARCHAR(35),
    state_license_number VARCHAR(35),
    medicare_number VARCHAR(35),
    medicaid_number VARCHAR(35),
    ppo_number VARCHAR(35),
    payer_id VARCHAR(35),
    bin_location_number VARCHAR(35),
    dea_number VARCHAR(35),
    hin VARCHAR(35),
    secondary_coverage VARCHAR(35),
    naic_code VARCHAR(35),
    promotion_number VARCHAR(35),
    social_security VARCHAR(35),
    prior_authorization VARCHAR(35),
    mutually_defined VARCHAR(35),
    source INT NOT NULL,
    favorite TINYINT(1),
    country_code VARCHAR(2),
    service_levels VARCHAR(2600),
    directory_specialty_name VARCHAR(1850),
    replaced_ncpdpid VARCHAR(35),
    upin VARCHAR(35),
    facility_id VARCHAR(35),
    organization_type VARCHAR(35),
    organization_id VARCHAR(10),
    parent_organization_id VARCHAR(10),
    latitude VARCHAR(12),
    longitude VARCHAR(12),
    precise VARCHAR(1),
    cover_page_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE outside_provider (
    outside_provider_id INT AUTO_INCREMENT PRIMARY KEY,
    specialty_text VARCHAR(9),
    state_abbreviation TEXT,
    provider_specialty_id INT,
    last_name VARCHAR(40),
    first_name VARCHAR(30),
    middle_name VARCHAR(20),
    prefix INT,
    suffix INT,
    group_name VARCHAR(50),
    address_line1 VARCHAR(200),
    address_line2 VARCHAR(200),
    address_line3 VARCHAR(200),
    city VARCHAR(60),
    state_id INT,
    zip_code VARCHAR(9),
    phone VARCHAR(20),
    phone_ext VARCHAR(20),
    fax VARCHAR(20),
    email_address VARCHAR(50),
    active TINYINT(1) NOT NULL,
    preferred TINYINT(1) NOT NULL,
    npi VARCHAR(20),
    license VARCHAR(20),
    dea VARCHAR(20),
    other_id_number VARCHAR(20),
    note TEXT,
    cover_page_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient (
    patient_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_account_code_id INT,
    pcp INT,
    mh_pcp INT,
    preferred_language_id INT,
    preferred_language TEXT,
    preferred_gender_id INT,
    preferred_gender TEXT,
    preferred_pronouns TEXT,
    last_name VARCHAR(30) NOT NULL,
    first_name VARCHAR(30),
    middle_name VARCHAR(30),
    aka VARCHAR(60),
    name_suffix INT,
    name_prefix INT,
    date_of_birth DATETIME,
    gender INT,
    ssn VARCHAR(9),
    institutionid VARCHAR(20),
    bursar_id VARCHAR(20),
    institutuioneid VARCHAR(20),
    marital_status INT,
    institutionid_mag VARCHAR(20),
    email_address VARCHAR(60),
    country_of_origin_id INT,
    veteran TINYINT(1),
    date_of_death DATETIME,
    inactive_date DATETIME,
    matriculation_date DATETIME,
    academic_class VARCHAR(100),
    credit_hours DECIMAL(4,2),
    number_courses DECIMAL(4,2),
    ncaa_code VARCHAR(20),
    residence_status_id INT,
    entry_term VARCHAR(20),
    academic_division_id INT,
    gpa DECIMAL(4,2),
    withdrawal_date DATETIME,
    full_time_indicator INT,
    academic_major VARCHAR(100),
    academic_status VARCHAR(100),
    academic_level VARCHAR(100),
    academic_school_id INT,
    record_release TINYINT(1),
    restrict_access TINYINT(1),
    bursar_hold TINYINT(1),
    family_physician VARCHAR(60),
    family_physician_phone VARCHAR(20),
    international_patient TINYINT(1),
    note TEXT,
    ethnicity_id INT,
    mrn VARCHAR(40),
    email_consent_date DATETIME,
    financial_hold TINYINT(1),
    privacy_form INT,
    pregnant TINYINT(1),
    breastfeeding TINYINT(1),
    deny_portal_access TINYINT(1),
    sms_notifications TINYINT(1),
    picture_url VARCHAR(200),
    sexual_orientation_id INT,
    cell_phone VARCHAR(20),
    class_year INT,
    picture LONGBLOB,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_account_code (
    patient_account_code_id INT AUTO_INCREMENT PRIMARY KEY,
    code VARCHAR(5) NOT NULL,
    statement_text TEXT,
    bursar_charges TINYINT(1) NOT NULL,
    print_statements TINYINT(1) NOT NULL,
    note TEXT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_addl_demo (
    patient_addl_demo_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    text1 VARCHAR(250),
    text2 VARCHAR(250),
    text3 VARCHAR(250),
    text4 VARCHAR(250),
    text5 VARCHAR(250),
    text6 VARCHAR(250),
    text7 VARCHAR(250),
    text8 VARCHAR(250),
    text9 VARCHAR(250),
    text10 VARCHAR(250),
    date1 DATETIME,
    date2 DATETIME,
    date3 DATETIME,
    date4 DATETIME,
    date5 DATETIME,
    date6 DATETIME,
    money1 DECIMAL(11,2),
    money2 DECIMAL(11,2),
    money3 DECIMAL(11,2),
    money4 DECIMAL(11,2),
    money5 DECIMAL(11,2),
    memo1 TEXT,
    memo2 TEXT,
    image1 LONGBLOB,
    image2 LONGBLOB,
    decimal1 DECIMAL(10,2),
    decimal2 DECIMAL(10,2),
    decimal3 DECIMAL(10,2),
    integer1 INT,
    integer2 INT,
    integer3 INT,
    integer4 INT,
    text11 VARCHAR(250),
    text12 VARCHAR(250),
    text13 VARCHAR(250),
    text14 VARCHAR(250),
    text15 VARCHAR(250),
    integer5 INT,
    integer6 INT,
    integer7 INT,
    integer8 INT,
    integer9 INT,
    date7 DATETIME,
    date8 DATETIME,
    date9 DATETIME,
    date10 DATETIME,
    date11 DATETIME,
    boolean1 TINYINT(1),
    boolean2 TINYINT(1),
    boolean3 TINYINT(1),
    boolean4 TINYINT(1),
    boolean5 TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_address (
    patient_address_id INT AUTO_INCREMENT PRIMARY KEY,
    state_name TEXT,
    state_abbreviation TEXT,
    country_name TEXT,
    street_address TEXT,
    patient_id INT NOT NULL,
    address_type INT NOT NULL,
    address_line1 VARCHAR(200) NOT NULL,
    address_line2 VARCHAR(200),
    address_line3 VARCHAR(200),
    city VARCHAR(60),
    state_id INT,
    zip_code VARCHAR(9),
    country_id INT,
    phone1 VARCHAR(20),
    phone2 VARCHAR(20),
    note TEXT,
    effective_date DATETIME,
    expiration_date DATETIME,
    user_defined1 VARCHAR(100),
    user_defined2 VARCHAR(100),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_alert (
    patient_alert_id INT AUTO_INCREMENT PRIMARY KEY,
    alert_type INT NOT NULL,
    patient_alert_tag_id INT,
    patient_id INT NOT NULL,
    alert TEXT,
    start_date DATETIME,
    end_date DATETIME,
    criticality INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_alert_tag (
    patient_alert_tag_id INT AUTO_INCREMENT PRIMARY KEY,
    tag VARCHAR(50) NOT NULL,
    active TINYINT(1) NOT NULL,
    alert_type INT NOT NULL,
    default_criticality INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_allergy (
    patient_allergy_id INT AUTO_INCREMENT PRIMARY KEY,
    allergy_type INT NOT NULL,
    reaction_severity TEXT,
    patient_id INT NOT NULL,
    encounter_id INT,
    description VARCHAR(100) NOT NULL,
    hicseqno INT,
    mnid INT,
    agid INT,
    reaction TEXT,
    source VARCHAR(100),
    date_of_onset VARCHAR(50),
    inactive_reason VARCHAR(100),
    active TINYINT(1) NOT NULL,
    reaction_type INT NOT NULL,
    reaction_severity_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_eligibility (
    patient_eligibility_id INT AUTO_INCREMENT PRIMARY KEY,
    eligibility_id INT NOT NULL,
    patient_id INT NOT NULL,
    patient_plan_id INT,
    effective_date DATETIME,
    expiration_date DATETIME,
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_emergency_contact (
    patient_emergency_contact_id INT AUTO_INCREMENT PRIMARY KEY,
    last_name VARCHAR(30) NOT NULL,
    first_name VARCHAR(30),
    middle_name VARCHAR(30),
    relationship INT NOT NULL,
    address_line1 VARCHAR(200),
    address_line2 VARCHAR(200),
    address_line3 VARCHAR(200),
    city VARCHAR(60),
    state_id INT,
    zip_code VARCHAR(9),
    phone1 VARCHAR(20),
    phone2 VARCHAR(20),
    email_address VARCHAR(50),
    patient_id INT NOT NULL,
    priority DECIMAL(5,2),
    note TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_family_history (
    patient_family_history_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    family_history_date VARCHAR(100),
    description VARCHAR(100) NOT NULL,
    relations TEXT,
    note TEXT,
    restricted TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_form (
    patient_form_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT,
    appointment_id INT,
    division_id INT,
    frm_id INT,
    name TEXT,
    note TEXT,
    published_to_portal TINYINT(1),
    submitted_by_patient TINYINT(1),
    last_submitted_date DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_hospitalization (
    patient_hospitalization_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    start_date VARCHAR(100),
    end_date VARCHAR(100),
    description VARCHAR(1000) NOT NULL,
    physician VARCHAR(100),
    institution VARCHAR(100),
    address VARCHAR(2000),
    note TEXT,
    restricted TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_image (
    patient_image_id INT AUTO_INCREMENT PRIMARY KEY,
    appointment_id INT,
    encounter_id INT,
    referral_inbound_id INT,
    radiology_id INT,
    referral_outbound_id INT,
    lab_id INT,
    patient_id INT NOT NULL,
    accommodation_application_id INT,
    img_type_id INT NOT NULL,
    img_tag_id INT,
    published_to_portal TINYINT(1),
    image_data LONGBLOB,
    annotation LONGBLOB,
    image_format INT NOT NULL,
    indexing_note TEXT,
    review_note TEXT,
    encounter_note_association INT,
    encounter_note_id INT,
    patient_injury_id INT,
    patient_form_id INT,
    frm_element_id INT,
    do_not_publish_reason VARCHAR(250),
    external_id VARCHAR(2000),
    archive_status INT,
    archive_name VARCHAR(200),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_injury (
    patient_injury_id INT AUTO_INCREMENT PRIMARY KEY,
    body_area TEXT,
    body_part TEXT,
    injury TEXT,
    site TEXT,
    severity TEXT,
    side TEXT,
    sport_id INT,
    sport TEXT,
    injury_action_id INT,
    action TEXT,
    mechanism_id INT,
    mechanism TEXT,
    specific_mechanism TEXT,
    injury_onset_id INT,
    onset TEXT,
    sport_level_id INT,
    level TEXT,
    sport_activity_id INT,
    activity TEXT,
    protection_id INT,
    protection TEXT,
    sport_position_id INT,
    position TEXT,
    sport_season_id INT,
    season TEXT,
    sport_location_id INT,
    location TEXT,
    environment_id INT,
    environment TEXT,
    sport_surface_id INT,
    surface TEXT,
    injury_date DATETIME,
    injury_time DATETIME,
    return_date DATETIME,
    trainer_id INT,
    ordering_provider_id INT,
    exposure TEXT,
    event_segment TEXT,
    injury_assessment TEXT,
    outcome TEXT,
    emergency_transport TEXT,
    injury_event_note TEXT,
    injury_id INT,
    patient_injury_event_id INT NOT NULL,
    body_area_id INT NOT NULL,
    body_part_id INT NOT NULL,
    injury_side_id INT,
    injury_site_id INT,
    injury_severity_id INT,
    closed_date DATETIME,
    note TEXT,
    patient_id INT NOT NULL,
    surgery INT,
    new_injury INT,
    chronic_injury INT,
    concussion INT,
    c_headache INT,
    c_nausea INT,
    c_dizziness INT,
    c_irritable INT,
    c_concentration INT,
    c_drowsy INT,
    c_sensitive_light INT,
    c_sensitive_noise INT,
    c_balance INT,
    c_sadness INT,
    c_nervous INT,
    c_move_slow INT,
    c_feel_slow INT,
    c_think_clear INT,
    c_fatigue INT,
    c_remember INT,
    c_visual INT,
    c_vomit INT,
    c_insomnia INT,
    c_sleep_more INT,
    c_sleep_less INT,
    c_numb INT,
    c_clumsy INT,
    c_answer_slow INT,
    c_hyperexcite INT,
    c_dazed INT,
    c_confused INT,
    c_tinnitus INT,
    c_neck INT,
    c_pressure INT,
    c_disoriented INT,
    c_unconscious INT,
    c_amnesia_pt INT,
    c_amnesia_retro INT,
    c_none_apply INT,
    c_time INT,
    c_feel_off INT,
    c_nausea_vomit INT,
    c_mouthguard_present INT,
    c_addl_headgear_present INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_injury_event (
    patient_injury_event_id INT AUTO_INCREMENT PRIMARY KEY,
    sport TEXT,
    mechanism TEXT,
    onset TEXT,
    level TEXT,
    activity TEXT,
    protection TEXT,
    position TEXT,
    season TEXT,
    location TEXT,
    environment TEXT,
    surface TEXT,
    outcome INT,
    patient_id INT NOT NULL,
    sport_id INT NOT NULL,
    exposure_id INT,
    injury_date DATETIME NOT NULL,
    injury_time DATETIME,
    mechanism_id INT,
    mechanism_specific INT,
    sport_activity_id INT,
    event_segment INT,
    sport_location_id INT,
    sport_position_id INT,
    injury_assessment INT,
    emergency_transport INT,
    return_date DATETIME,
    environment_id INT,
    sport_level_id INT,
    protection_id INT,
    injury_onset_id INT,
    sport_season_id INT,
    sport_surface_id INT,
    injury_action_id INT,
    note TEXT,
    trainer_id INT,
    ordering_provider_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_injury_note (
    patient_injury_note_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_injury_id INT NOT NULL,
    note_type INT NOT NULL,
    note TEXT NOT NULL,
    athletic_trainer_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_log (
    patient_log_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    log_type INT NOT NULL,
    log TEXT NOT NULL,
    patient_log_tag_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_log_tag (
    patient_log_tag_id INT AUTO_INCREMENT PRIMARY KEY,
    tag VARCHAR(50) NOT NULL,
    log_type INT NOT NULL,
    active TINYINT(1) NOT NULL,
    default_log_tag_text TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_obgyn_history (
    patient_obgyn_history_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    description VARCHAR(100) NOT NULL,
    obgyn_date VARCHAR(100),
    physician VARCHAR(100),
    institution VARCHAR(100),
    note TEXT,
    restricted TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_outside_medication (
    patient_outside_medication_id INT AUTO_INCREMENT PRIMARY KEY,
    prescribing_provider TEXT,
    outside_medication_type INT NOT NULL,
    active TINYINT(1) NOT NULL,
    patient_id INT NOT NULL,
    mnid INT,
    rdfmid INT,
    medid INT,
    description VARCHAR(200) NOT NULL,
    outside_provider_id INT,
    prescribing_provider_id INT,
    sig TEXT,
    start_date DATETIME,
    stop_date DATETIME,
    note TEXT,
    restricted TINYINT(1) NOT NULL,
    associated_diagnoses VARCHAR(2000),
    inactive_reason VARCHAR(100),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_plan (
    patient_plan_id INT AUTO_INCREMENT PRIMARY KEY,
    plan_name TEXT,
    plan_id INT NOT NULL,
    guarantor_id INT NOT NULL,
    patient_id INT NOT NULL,
    insured_insid VARCHAR(40),
    patient_insid VARCHAR(40),
    group_number VARCHAR(40),
    effective_date DATETIME,
    expiration_date DATETIME,
    priority DECIMAL(5,2),
    subcode VARCHAR(20),
    premium DECIMAL(11,2),
    note TEXT,
    last_verify_date DATETIME,
    last_verify_result TEXT,
    copay_amount DECIMAL(11,2),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_problem (
    patient_problem_id INT AUTO_INCREMENT PRIMARY KEY,
    source_type INT NOT NULL,
    orig_problem_activity_id INT,
    orig_problem_severity_id INT,
    problem_activity_id INT,
    problem_severity_id INT,
    activity_text TEXT,
    orig_activity_text TEXT,
    severity_text TEXT,
    orig_severity_text TEXT,
    diagnostic_code_type INT,
    diagnostic_code_type_display TEXT,
    diagnostic_code_id INT,
    patient_id INT NOT NULL,
    description VARCHAR(2000) NOT NULL,
    source_code VARCHAR(200),
    dsm_iv TINYINT(1),
    axis INT,
    status INT NOT NULL,
    orig_source_type INT,
    orig_description VARCHAR(2000),
    orig_source_code VARCHAR(200),
    orig_dsm_iv TINYINT(1),
    orig_axis INT,
    orig_status INT,
    note TEXT,
    restricted TINYINT(1) NOT NULL,
    orig_diagnostic_code_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_problem_encounter (
    patient_problem_encounter_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_problem_id INT,
    encounter_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_problem_lab (
    patient_problem_lab_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_problem_id INT,
    lab_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_problem_medication (
    patient_problem_medication_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_problem_id INT,
    medication_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_problem_out_med (
    patient_problem_out_med_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_problem_id INT,
    patient_outside_medication_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_problem_radiology (
    patient_problem_radiology_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_problem_id INT,
    radiology_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_series (
    patient_series_id INT AUTO_INCREMENT PRIMARY KEY,
    full_name TEXT,
    instituion_id TEXT,
    phone1 TEXT,
    email TEXT,
    patient_restricted TINYINT(1),
    note TEXT,
    patient_id INT NOT NULL,
    appointment_series_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_social_history (
    patient_social_history_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    start_date VARCHAR(100),
    end_date VARCHAR(100),
    description VARCHAR(100) NOT NULL,
    note TEXT,
    restricted TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_sport (
    patient_sport_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    sport_id INT NOT NULL,
    active TINYINT(1) NOT NULL,
    note TEXT,
    practice_status_id INT,
    game_status_id INT,
    dranelix_opt_out TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_surgery (
    patient_surgery_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    surgery_date VARCHAR(100),
    description VARCHAR(100) NOT NULL,
    physician VARCHAR(100),
    institution VARCHAR(100),
    note TEXT,
    restricted TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_trauma (
    patient_trauma_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    description VARCHAR(1000) NOT NULL,
    trauma_date VARCHAR(100),
    physician VARCHAR(100),
    institution VARCHAR(100),
    note TEXT,
    restricted TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE place_of_service (
    place_of_service_id INT AUTO_INCREMENT PRIMARY KEY,
    code VARCHAR(5) NOT NULL,
    name VARCHAR(50) NOT NULL,
    description VARCHAR(700),
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE plan (
    plan_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    address1 VARCHAR(55),
    address2 VARCHAR(55),
    city VARCHAR(30),
    state_id INT,
    zip_code VARCHAR(9),
    phone VARCHAR(20),
    fax VARCHAR(20),
    contact_user_id INT,
    plan_type INT NOT NULL,
    coverage_type INT,
    subcode VARCHAR(80),
    effective_date DATETIME,
    expiration_date DATETIME,
    premium DECIMAL(11,2),
    active TINYINT(1) NOT NULL,
    plan_id_number VARCHAR(80),
    inst_pin VARCHAR(80),
    inst_group VARCHAR(80),
    interface_id VARCHAR(20),
    note TEXT,
    fee_schedule_id INT NOT NULL,
    formulary_id INT,
    use_pat_elig_plan TINYINT(1) NOT NULL,
    auto_bursar TINYINT(1) NOT NULL,
    submit_claims TINYINT(1) NOT NULL,
    cms_claim_setup_id INT,
    eclaim_setup_id INT,
    secondary TINYINT(1) NOT NULL,
    benefits_max DECIMAL(11,2),
    dental_claim_setup_id INT,
    verification_code VARCHAR(20),
    default_lab_interface_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE ppd_default (
    ppd_default_id INT AUTO_INCREMENT PRIMARY KEY,
    immunization_reason_id INT,
    dose VARCHAR(20),
    units VARCHAR(30),
    immunization_route_id INT,
    immunization_site_id INT,
    lot VARCHAR(40),
    manufacturer VARCHAR(40),
    expiration_date DATETIME,
    name VARCHAR(80) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE preferred_language (
    preferred_language_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    active TINYINT(1) NOT NULL,
    code VARCHAR(25),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE pregnancy_status (
    pregnancy_status_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(200) NOT NULL,
    pregnancy_status INT NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE private_note (
    private_note_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT NOT NULL,
    encounter_id INT,
    division_id INT,
    private_note_type_id INT NOT NULL,
    note TEXT,
    dravivel_user_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE private_note_type (
    private_note_type_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    division_id INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE problem_activity (
    problem_activity_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(100) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE problem_review_history (
    problem_review_history_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT,
    encounter_id INT,
    reviewer_id INT,
    review_date DATETIME,
    problem_review_type INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE problem_severity (
    problem_severity_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(100) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE `procedure` (
    procedure_id INT AUTO_INCREMENT PRIMARY KEY,
    encounter_id INT NOT NULL,
    clinical_code_id INT NOT NULL,
    code VARCHAR(40) NOT NULL,
    input_code VARCHAR(40),
    description VARCHAR(2000) NOT NULL,
    short_description VARCHAR(255),
    bill_status INT NOT NULL,
    order_user_id INT NOT NULL,
    units INT NOT NULL,
    units_billed INT NOT NULL,
    note TEXT,
    restricted TINYINT(1) NOT NULL,
    show_on_statement TINYINT(1) NOT NULL,
    action_guid VARCHAR(128),
    included_in_local_inventory TINYINT(1),
    ndc_code VARCHAR(40),
    whiteboard_status INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE procedure_modifier (
    procedure_modifier_id INT AUTO_INCREMENT PRIMARY KEY,
    procedure_id INT NOT NULL,
    code VARCHAR(2) NOT NULL,
    description VARCHAR(2000) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE protection (
    protection_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE provider_specialty (
    provider_specialty_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    code VARCHAR(20),
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE race (
    race_id INT AUTO_INCREMENT PRIMARY KEY,
    name TEXT,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE radiology (
    radiology_id INT AUTO_INCREMENT PRIMARY KEY,
    completed_date DATETIME,
    clinical_code_id INT NOT NULL,
    encounter_id INT NOT NULL,
    code VARCHAR(40) NOT NULL,
    input_code VARCHAR(40),
    description VARCHAR(2000) NOT NULL,
    short_description VARCHAR(255),
    bill_status INT NOT NULL,
    ordering_user_id INT NOT NULL,
    outside_provider_id INT,
    note TEXT,
    ordering_provider_id INT,
    request_status INT NOT NULL,
    test_date DATETIME NOT NULL,
    pregnancy_status_desc VARCHAR(200),
    pregnancy_status INT,
    radiologist VARCHAR(200),
    completed_by VARCHAR(200),
    active TINYINT(1) NOT NULL,
    restricted TINYINT(1) NOT NULL,
    show_on_statement TINYINT(1) NOT NULL,
    action_guid VARCHAR(128),
    interface_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE radiology_modifier (
    radiology_modifier_id INT AUTO_INCREMENT PRIMARY KEY,
    radiology_id INT NOT NULL,
    code VARCHAR(2) NOT NULL,
    description VARCHAR(2000) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE radiology_result (
    radiology_result_id INT AUTO_INCREMENT PRIMARY KEY,
    published_to_portal TINYINT(1),
    radiology_id INT NOT NULL,
    order_note TEXT,
    rad_result_status VARCHAR(20),
    result_date DATETIME NOT NULL,
    other_data LONGBLOB,
    other_data_type INT,
    interface_task_id INT,
    do_not_publish_reason VARCHAR(250),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE reaction_severity (
    reaction_severity_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE reason_appt_type (
    reason_appt_type_id INT AUTO_INCREMENT PRIMARY KEY,
    reason_for_appointment_id INT,
    appointment_type_id INT,
    division_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE reason_for_appointment (
    reason_for_appointment_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(100) NOT NULL,
    active TINYINT(1) NOT NULL,
    additonal_portal_info VARCHAR(500),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE referral_contact (
    referral_contact_id INT AUTO_INCREMENT PRIMARY KEY,
    create_date_with_time DATETIME,
    note TEXT,
    referral_outbound_id INT NOT NULL,
    referral_contact_type_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE referral_contact_type (
    referral_contact_type_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE referral_diagnosis (
    referral_diagnosis_id INT AUTO_INCREMENT PRIMARY KEY,
    referral_outbound_id INT NOT NULL,
    diagnostic_code_id INT NOT NULL,
    sequence INT NOT NULL,
    code VARCHAR(8) NOT NULL,
    description VARCHAR(2000) NOT NULL,
    short_description VARCHAR(255),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE referral_inbound (
    referral_inbound_id INT AUTO_INCREMENT PRIMARY KEY,
    outside_provider_id INT NOT NULL,
    patient_id INT,
    appointment_id INT,
    referral_date DATETIME NOT NULL,
    authorization VARCHAR(200),
    authorization_required TINYINT(1) NOT NULL,
    validated TINYINT(1) NOT NULL,
    note TEXT,
    active TINYINT(1) NOT NULL,
    restricted TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE referral_injury_type (
    referral_injury_type_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE referral_outbound (
    referral_outbound_id INT AUTO_INCREMENT PRIMARY KEY,
    encounter_id INT NOT NULL,
    patient_id INT NOT NULL,
    date_issued DATETIME NOT NULL,
    scheduled_appt_date DATETIME,
    referred_by_provider INT NOT NULL,
    referred_to_provider INT NOT NULL,
    urgency VARCHAR(200),
    scope VARCHAR(200),
    note TEXT,
    transport_type INT,
    valid_start_date DATETIME,
    valid_end_date DATETIME,
    number_of_visits INT,
    insurance_plan VARCHAR(2000),
    plan_policy_number VARCHAR(40),
    active_problems VARCHAR(2000),
    other_clinical_data VARCHAR(2000),
    injury_type VARCHAR(200),
    injury_detail TEXT,
    injury_date DATETIME,
    injury_state INT,
    progress_notes TINYINT(1) NOT NULL,
    problem_list TINYINT(1) NOT NULL,
    xray_copies TINYINT(1) NOT NULL,
    radiology_reports TINYINT(1) NOT NULL,
    laboratory_results TINYINT(1) NOT NULL,
    drug_lists TINYINT(1) NOT NULL,
    other_records TEXT,
    record_start_date DATETIME,
    record_end_date DATETIME,
    call_after_visit TINYINT(1) NOT NULL,
    send_periodic_reports TINYINT(1) NOT NULL,
    send_written_report TINYINT(1) NOT NULL,
    see_nurse_to_schedule TINYINT(1) NOT NULL,
    schedule_own_visit TINYINT(1) NOT NULL,
    follow_up_date DATETIME,
    declined_to_followup TINYINT(1) NOT NULL,
    kept_appointment TINYINT(1),
    received_response TINYINT(1),
    flag_for_tracking TINYINT(1) NOT NULL,
    tracking_comments TEXT,
    active TINYINT(1) NOT NULL,
    restricted TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE referral_scope (
    referral_scope_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE referral_urgency (
    referral_urgency_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE relation (
    relation_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(100) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE report (
    report_id INT AUTO_INCREMENT PRIMARY KEY,
    report_folder_id INT,
    name TEXT,
    description TEXT,
    is_published TINYINT(1),
    publish_context INT,
    report_contents LONGBLOB,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE report_folder (
    report_folder_id INT AUTO_INCREMENT PRIMARY KEY,
    parent_folder_id INT,
    name TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE residence_status (
    residence_status_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(30) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE result_status (
    result_status_id INT AUTO_INCREMENT PRIMARY KEY,
    result_status_type INT NOT NULL,
    name VARCHAR(20) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE scenario (
    scenario_id INT AUTO_INCREMENT PRIMARY KEY,
    name TEXT,
    category TEXT,
    description TEXT,
    note TEXT,
    is_divisional TINYINT(1),
    temporary TINYINT(1),
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE scenario_form (
    scenario_form_id INT AUTO_INCREMENT PRIMARY KEY,
    scenario_id INT,
    frm_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE schedule (
    schedule_id INT AUTO_INCREMENT PRIMARY KEY,
    day DATETIME NOT NULL,
    division_access_id INT NOT NULL,
    note VARCHAR(500),
    source_template VARCHAR(111),
    slot_storage LONGBLOB,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE site (
    site_id INT AUTO_INCREMENT PRIMARY KEY,
    inst_id INT NOT NULL,
    name VARCHAR(200) NOT NULL,
    web_address VARCHAR(200),
    note TEXT,
    active TINYINT(1) NOT NULL,
    site_npi VARCHAR(40),
    tax_id_number VARCHAR(20),
    web_portal_display_name VARCHAR(60),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE slot_type (
    slot_type_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(20) NOT NULL,
    color INT NOT NULL,
    schedulable TINYINT(1) NOT NULL,
    unallocated_slot TINYINT(1),
    description TEXT,
    active TINYINT(1),
    include_in_free_time_calc TINYINT(1) NOT NULL,
    include_in_web_scheduling TINYINT(1) NOT NULL,
    web_scheduling_appt_lengths LONGBLOB,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE snippet (
    snippet_id INT AUTO_INCREMENT PRIMARY KEY,
    institutional_display TEXT,
    display_name TEXT,
    name VARCHAR(20) NOT NULL,
    dravivel_user_id INT,
    snippet_text TEXT NOT NULL,
    category VARCHAR(20),
    institutional TINYINT(1) NOT NULL,
    snippet_type INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE snippet_division (
    snippet_division_id INT AUTO_INCREMENT PRIMARY KEY,
    snippet_id INT,
    division_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE social_history (
    social_history_id INT AUTO_INCREMENT PRIMARY KEY,
    description TEXT,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE sport (
    sport_id INT AUTO_INCREMENT PRIMARY KEY,
    dranelix_flag TINYINT(1),
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE sport_activity (
    sport_activity_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE sport_level (
    sport_level_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE sport_location (
    sport_location_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE sport_position (
    sport_position_id INT AUTO_INCREMENT PRIMARY KEY,
    sport_id INT NOT NULL,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE sport_season (
    sport_season_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE sport_status (
    sport_status_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE sport_surface (
    sport_surface_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(80) NOT NULL,
    dranelix_code INT,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE state (
    state_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(50) NOT NULL,
    abbreviation VARCHAR(5) NOT NULL,
    active TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE stock_image (
    stock_image_id INT AUTO_INCREMENT PRIMARY KEY,
    name TEXT,
    image LONGBLOB,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE surgery (
    surgery_id INT AUTO_INCREMENT PRIMARY KEY,
    description TEXT,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE task (
    task_id INT AUTO_INCREMENT PRIMARY KEY,
    task_tag_id INT,
    status INT NOT NULL,
    task_type INT NOT NULL,
    requires_sign_off TINYINT(1) NOT NULL,
    log TEXT,
    log_comment TEXT,
    finalize TINYINT(1),
    parent_task_id INT,
    criticality INT,
    description TEXT,
    due_date DATETIME,
    created_by_user_id INT NOT NULL,
    in_progress_by_user_id INT,
    completed_date DATETIME,
    completed_by_user_id INT,
    sign_off_type INT,
    sign_off_user_id INT,
    sign_off_date DATETIME,
    patient_id INT,
    encounter_id INT,
    encounter_finalized TINYINT(1),
    patient_image_id INT,
    system_generated TINYINT(1) NOT NULL,
    lab_id INT,
    radiology_id INT,
    procedure_id INT,
    immunization_id INT,
    referral_outbound_id INT,
    referral_inbound_id INT,
    medication_id INT,
    medication_fill_id INT,
    lab_result_id INT,
    patient_form_id INT,
    dradara_renewal_id INT,
    treatment_plan_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE task_dravivel_user (
    task_dravivel_user_id INT AUTO_INCREMENT PRIMARY KEY,
    task_id INT NOT NULL,
    dravivel_user_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE task_tag (
    task_tag_id INT AUTO_INCREMENT PRIMARY KEY,
    requires_sign_off TINYINT(1) NOT NULL,
    task_type INT NOT NULL,
    tag VARCHAR(100) NOT NULL,
    active TINYINT(1) NOT NULL,
    default_criticality INT,
    default_description TEXT,
    sign_off_type INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE task_tag_completion_tag (
    task_tag_completion_tag_id INT AUTO_INCREMENT PRIMARY KEY,
    task_tag_id INT NOT NULL,
    spawned_task_tag_id INT NOT NULL,
    required TINYINT(1) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE task_tag_division (
    task_tag_division_id INT AUTO_INCREMENT PRIMARY KEY,
    task_tag_id INT,
    division_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE trauma (
    trauma_id INT AUTO_INCREMENT PRIMARY KEY,
    description TEXT,
    active TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE vital (
    vital_id INT AUTO_INCREMENT PRIMARY KEY,
    temperature_with_scale TEXT,
    height_with_units TEXT,
    weight_with_units TEXT,
    height DECIMAL(5,2),
    weight DECIMAL(5,2),
    units_height INT,
    units_weight INT,
    has_note TEXT,
    patient_id INT NOT NULL,
    encounter_id INT,
    time_vital_acquired DATETIME NOT NULL,
    bmi DECIMAL(5,2),
    systolic INT,
    diastolic INT,
    postural INT,
    location INT,
    temperature DECIMAL(5,2),
    respiration INT,
    oximetry DECIMAL(5,2),
    peak_flow DECIMAL(5,2),
    lmp DATETIME,
    pain_level INT,
    visual_left_corrected INT,
    visual_right_corrected INT,
    visual_left_uncorrected INT,
    visual_right_uncorrected INT,
    visual_both_corrected INT,
    visual_both_uncorrected INT,
    cuff_measure INT,
    temp_scale INT,
    temp_site INT,
    orth_supine_systolic INT,
    orth_supine_diastolic INT,
    orth_supine_pulse INT,
    orth_sitting_systolic INT,
    orth_sitting_diastolic INT,
    orth_sitting_pulse INT,
    orth_standing_systolic INT,
    orth_standing_diastolic INT,
    orth_standing_pulse INT,
    pulse INT,
    note TEXT,
    check_box1 TINYINT(1),
    check_box2 TINYINT(1),
    check_box3 TINYINT(1),
    text1 VARCHAR(50),
    text2 VARCHAR(50),
    text3 VARCHAR(50),
    decimal1 DECIMAL(10,2),
    decimal2 DECIMAL(10,2),
    decimal3 DECIMAL(10,2),
    integer1 INT,
    integer2 INT,
    integer3 INT,
    date1 DATETIME,
    date2 DATETIME,
    date3 DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE vital_range (
    vital_range_id INT AUTO_INCREMENT PRIMARY KEY,
    weight_min_us INT,
    weight_min_metric INT,
    weight_max_us INT,
    weight_max_metric INT,
    temp_min_us DECIMAL(5,2),
    temp_min_metric DECIMAL(5,2),
    temp_max_us DECIMAL(5,2),
    temp_max_metric DECIMAL(5,2),
    pulse_min INT,
    pulse_max INT,
    systolic_min INT,
    systolic_max INT,
    diastolic_min INT,
    diastolic_max INT,
    bmi_min DECIMAL(5,2),
    bmi_max DECIMAL(5,2),
    respiration_min INT,
    respiration_max INT,
    oximetry_min DECIMAL(5,2),
    oximetry_max DECIMAL(5,2),
    peakflow_min DECIMAL(5,2),
    peakflow_max DECIMAL(5,2),
    lmp_max INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE web_appointment_div_info (
    web_appointment_div_info_id INT AUTO_INCREMENT PRIMARY KEY,
    reason_for_appointment_id INT NOT NULL,
    division_id INT NOT NULL,
    appointment_type_id INT NOT NULL,
    appointment_message TEXT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE web_appointment_form (
    web_appointment_form_id INT AUTO_INCREMENT PRIMARY KEY,
    frm_id INT NOT NULL,
    form_name TEXT,
    reason_for_appointment_id INT NOT NULL,
    instructions TEXT,
    submit_message TEXT,
    after_submit_message TEXT,
    signature_required TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

-- The diagnoses each code of an encounter is for.
CREATE TABLE procedure_diagnosis (
    procedure_diagnosis_id INT AUTO_INCREMENT PRIMARY KEY,
    procedure_id INT,
    diagnosis_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);
CREATE TABLE immunization_diagnosis (
    immunization_diagnosis_id INT AUTO_INCREMENT PRIMARY KEY,
    immunization_id INT,
    diagnosis_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);
CREATE TABLE lab_diagnosis (
    lab_diagnosis_id INT AUTO_INCREMENT PRIMARY KEY,
    lab_id INT,
    diagnosis_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);
CREATE TABLE radiology_diagnosis (
    radiology_diagnosis_id INT AUTO_INCREMENT PRIMARY KEY,
    radiology_id INT,
    diagnosis_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);
CREATE TABLE medication_diagnosis (
    medication_diagnosis_id INT AUTO_INCREMENT PRIMARY KEY,
    medication_id INT,
    diagnosis_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

-- The finder views: a record of a table with the names and values the finders show beside it.

CREATE VIEW accommodation_app_view AS
    SELECT m.accommodation_application_id,
           m.patient_id,
           p.last_name AS last_name,
           p.first_name AS first_name,
           p.last_name || ', ' || p.first_name AS display_name,
           m.phone_number,
           m.email_address,
           m.preferred_pronoun,
           NULL AS term,
           NULL AS year,
           (SELECT x.name FROM site x WHERE x.site_id = m.site_id) AS site,
           m.impact1,
           m.impact2,
           m.previous_accommodations,
           CASE m.application_status WHEN 0 THEN 'Pending Submission' WHEN 1 THEN 'Pending Review'
                WHEN 2 THEN 'Meeting Requested' WHEN 3 THEN 'Meeting Scheduled' WHEN 4 THEN 'Pending Notification'
                WHEN 5 THEN 'Completed' WHEN 6 THEN 'Incomplete' WHEN 7 THEN 'Additional Information Requested'
                WHEN 8 THEN 'Inactive' END AS status,
           p.restrict_access AS patient_restricted,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.assigned_to_id) AS assigned_to,
           m.reviewers_note,
           m.submitted_date,
           m.other_accommodations_requested,
           m.application_status,
           m.assigned_to_id,
           m.site_id,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM accommodation_application m
    LEFT JOIN patient p ON p.patient_id = m.patient_id;

CREATE TABLE allergy_finder_view (
    id INT PRIMARY KEY,
    description VARCHAR(400),
    allergy_type INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE VIEW appointment_finder_view AS
    SELECT m.appointment_id,
           m.appt_status AS status,
           m.appointment_tag_id,
           m.appointment_tag_name,
           m.check_in,
           m.check_out,
           m.exam_in,
           m.exam_out,
           m.triage_in,
           m.triage_out,
           CASE WHEN m.note IS NULL OR m.note = '' THEN 'N' ELSE 'Y' END AS has_note,
           m.start_date,
           p.last_name || ', ' || p.first_name AS patient_name,
           m.patient_id,
           p.institutionid AS institutionid,
           m.walk_in,
           p.mrn AS mrn,
           p.aka AS patient_aka,
           (SELECT x.name FROM cancellation_reason x WHERE x.cancellation_reason_id = m.cancellation_reason_id) AS cancellation_reason_text,
           p.cell_phone AS patient_cell_phone,
           p.date_of_birth AS date_of_birth,
           m.end_date,
           p.privacy_form,
           (SELECT x.name FROM appointment_series x WHERE x.appointment_series_id = m.appointment_series_id) AS appointment_series_name,
           NULL AS sign_off_status,
           (SELECT CASE WHEN MIN(e.finalized) = 1 THEN 'Signed' WHEN COUNT(*) > 0 THEN 'Not Signed' END FROM encounter e
             WHERE e.appointment_id = m.appointment_id) AS sign_off_status_text,
           (SELECT x.name FROM location x WHERE x.location_id = m.location_id) AS location_name,
           m.location_id,
           m.subject,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.primary_provider_id) AS provider_name,
           NULL AS other_providers,
           NULL AS resources,
           (SELECT x.name FROM appointment_type x WHERE x.appointment_type_id = m.appointment_type_id) AS type_name,
           (SELECT GROUP_CONCAT(r.description ORDER BY r.description SEPARATOR ', ') FROM appointment_reason ar
             JOIN reason_for_appointment r ON r.reason_for_appointment_id = ar.reason_for_appointment_id
             WHERE ar.appointment_id = m.appointment_id) AS reasons,
           (SELECT x.name FROM division x WHERE x.division_id = m.division_id) AS division_name,
           (SELECT MAX(a.phone1) FROM patient_address a WHERE a.patient_id = m.patient_id AND a.address_type = 0) AS patient_phone,
           CASE WHEN m.type_discrim = 'AdminApptBLL' THEN 1 ELSE 0 END AS is_admin_appt,
           CASE WHEN m.type_discrim = 'PatientApptBLL' THEN 1 ELSE 0 END AS is_pat_appt,
           NULL AS can_goto_encounter,
           m.note,
           NULL AS note_as_html,
           NULL AS admin_color,
           NULL AS not_checked_in_color,
           NULL AS should_use_not_checked_in_color,
           p.restrict_access AS patient_restricted,
           NULL AS can_access,
           CASE WHEN EXISTS (SELECT 1 FROM patient_image i WHERE i.appointment_id = m.appointment_id) THEN 'Yes' END AS has_images,
           m.primary_provider_id,
           m.division_id,
           m.whiteboard_note,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM appointment m
    LEFT JOIN patient p ON p.patient_id = m.patient_id;

CREATE VIEW client_list_view AS
    SELECT m.dravivel_user_patient_id,
           NULL AS description,
           m.patient_id,
           m.dravivel_user_id,
           p.last_name AS last_name,
           p.first_name AS first_name,
           p.last_name || ', ' || p.first_name AS display_name,
           p.aka AS aka,
           p.email_address AS e_mail,
           m.active,
           (SELECT x.name FROM client_status x WHERE x.client_status_id = m.client_status_id) AS status,
           na.start_date AS next_appt,
           (SELECT x.name FROM appointment_type x WHERE x.appointment_type_id = na.appointment_type_id) AS next_appt_type,
           pa.start_date AS prev_appt,
           (SELECT x.name FROM appointment_type x WHERE x.appointment_type_id = pa.appointment_type_id) AS prev_appt_type,
           (SELECT MIN(a.start_date) FROM appointment a WHERE a.patient_id = m.patient_id AND a.group_appointment_id IS NOT NULL
             AND a.appt_status = 0 AND a.start_date >= SYSDATE()) AS next_group_appt,
           m.note,
           (SELECT GROUP_CONCAT(s.name ORDER BY s.name SEPARATOR ', ') FROM patient_series ps
             JOIN appointment_series s ON s.appointment_series_id = ps.appointment_series_id WHERE ps.patient_id = m.patient_id AND s.active = 1) AS active_groups,
           (SELECT COUNT(*) FROM appointment a WHERE a.patient_id = m.patient_id AND a.primary_provider_id = m.dravivel_user_id AND a.check_in IS NOT NULL) AS times_seen,
           (SELECT COUNT(*) FROM appointment a WHERE a.patient_id = m.patient_id AND a.check_in IS NOT NULL) AS times_seen_overall,
           (SELECT GROUP_CONCAT(x.description ORDER BY x.description SEPARATOR ', ') FROM patient_problem x
             WHERE x.patient_id = m.patient_id AND x.status IN (0, 1)) AS diags,
           p.restrict_access AS patient_restricted,
           NULL AS can_access,
           m.client_status_id,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM dravivel_user_patient m
    LEFT JOIN patient p ON p.patient_id = m.patient_id
    LEFT JOIN appointment na ON na.appointment_id = (SELECT x.appointment_id FROM appointment x WHERE x.patient_id = m.patient_id
        AND x.primary_provider_id = m.dravivel_user_id AND x.appt_status = 0 AND x.start_date >= SYSDATE() ORDER BY x.start_date LIMIT 1)
    LEFT JOIN appointment pa ON pa.appointment_id = (SELECT x.appointment_id FROM appointment x WHERE x.patient_id = m.patient_id
        AND x.primary_provider_id = m.dravivel_user_id AND x.appt_status = 0 AND x.start_date < SYSDATE() ORDER BY x.start_date DESC LIMIT 1);

CREATE VIEW dravivel_user_view AS
    SELECT m.dravivel_user_id,
           m.first_name,
           m.last_name,
           m.last_name || ', ' || m.first_name AS display_name,
           m.user_name,
           (SELECT x.name FROM division x WHERE x.division_id = m.division_id) AS division,
           (SELECT s.name FROM division d JOIN site s ON s.site_id = d.site_id WHERE d.division_id = m.division_id) AS site,
           (SELECT x.name FROM dravivel_role x WHERE x.dravivel_role_id = m.dravivel_role_id) AS role,
           m.active,
           m.is_provider,
           m.is_administrator,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM dravivel_user m;

CREATE VIEW encounter_patient_health_view AS
    SELECT m.encounter_patient_health_id,
           m.health_resource_id,
           e.division_id,
           m.encounter_id,
           h.name,
           h.description,
           e.encounter_date,
           (SELECT x.last_name || ', ' || x.first_name FROM dravivel_user x WHERE x.dravivel_user_id = m.who_provided) AS who_provided_display_name,
           m.patient_id,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM encounter_patient_health m
    LEFT JOIN encounter e ON e.encounter_id = m.encounter_id
    LEFT JOIN health_resource h ON h.health_resource_id = m.health_resource_id;

CREATE VIEW exposure_finder_view AS
    SELECT m.exposure_id AS expr_exposure_id,
           m.sport_id AS expr_sport_id,
           (SELECT x.name FROM sport x WHERE x.sport_id = m.sport_id) AS expr_sport_id_text,
           m.event_date AS expr_event_date,
           m.event_time AS expr_event_time,
           m.event_order AS expr_event_order,
           NULL AS expr_event_order_text,
           m.event_type AS expr_event_type,
           NULL AS expr_event_type_text,
           m.sport_season_id AS expr_sport_season_id,
           (SELECT x.name FROM sport_season x WHERE x.sport_season_id = m.sport_season_id) AS expr_sport_season_id_text,
           m.sport_surface_id AS expr_sport_surface_id,
           (SELECT x.name FROM sport_surface x WHERE x.sport_surface_id = m.sport_surface_id) AS expr_sport_surface_id_text,
           m.total_athletes AS expr_total_athletes,
           m.number_athletes AS expr_number_athletes,
           m.active AS expr_active,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM exposure m;

CREATE VIEW health_resource_view AS
    SELECT m.health_resource_id,
           m.name,
           m.description,
           m.file_name,
           m.active,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM health_resource m;

CREATE VIEW immunization_finder_view AS
    SELECT m.immunization_id,
           m.patient_id,
           m.ordering_user_id,
           m.immunization_date,
           m.description,
           m.code,
           NULL AS diagnoses,
           CASE WHEN m.note IS NULL THEN 0 ELSE 1 END AS has_note,
           m.note,
           e.encounter_date AS encounter_date,
           NULL AS sign_off_status,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM immunization m
    LEFT JOIN encounter e ON e.encounter_id = m.encounter_id;

CREATE VIEW kit_finder_view AS
    SELECT m.kit_id,
           m.kit_template_id,
           m.name,
           m.active,
           m.discontinued,
           m.note,
           m.bar_code,
           m.assigned_date,
           m.patient_id,
           p.first_name AS first_name,
           p.last_name AS last_name,
           p.last_name || ', ' || p.first_name AS patient_display_name,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM kit m
    LEFT JOIN patient p ON p.patient_id = m.patient_id;

CREATE VIEW kit_item_finder_view AS
    SELECT m.kit_item_id,
           m.kit_id,
           m.clinical_code_id,
           m.sig,
           m.quantity,
           m.days_supply,
           m.discontinued,
           m.discontinued_reason,
           CASE WHEN EXISTS (SELECT 1 FROM kit_item_fill f WHERE f.kit_item_id = m.kit_item_id AND COALESCE(f.returned_to_stock, 0) = 0) THEN 1 ELSE 0 END AS filled,
           (SELECT c.description FROM clinical_code c WHERE c.clinical_code_id = m.clinical_code_id) AS description,
           (SELECT c.code FROM clinical_code c WHERE c.clinical_code_id = m.clinical_code_id) AS code,
           (SELECT GROUP_CONCAT(DATE_FORMAT(l.expiration_date, '%Y-%m-%d') ORDER BY l.expiration_date SEPARATOR ',') FROM li_lot l
             WHERE l.clinical_code_id = m.clinical_code_id AND l.remaining_units > 0 AND l.expiration_date IS NOT NULL) AS exp_dates,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM kit_item m;

CREATE VIEW kit_template_item_finder_view AS
    SELECT m.kit_template_item_id,
           m.kit_template_id,
           m.clinical_code_id,
           m.sig,
           m.quantity,
           m.days_supply,
           (SELECT c.description FROM clinical_code c WHERE c.clinical_code_id = m.clinical_code_id) AS description,
           (SELECT c.code FROM clinical_code c WHERE c.clinical_code_id = m.clinical_code_id) AS code,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM kit_template_item m;

CREATE VIEW lab_finder_view AS
    SELECT m.lab_id,
           m.test_date AS order_date,
           m.description,
           m.code,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.ordering_provider_id) AS ordering_provider_display_name,
           (SELECT GROUP_CONCAT(d.code ORDER BY d.encounter_seq SEPARATOR ', ') FROM lab_diagnosis x JOIN diagnosis d ON d.diagnosis_id = x.diagnosis_id
             WHERE x.lab_id = m.lab_id) AS diagnosis,
           m.collect_date,
           m.collected_by,
           m.performed_date,
           COALESCE(m.result_status, (SELECT r.lab_result_status FROM lab_result r WHERE r.lab_id = m.lab_id AND r.delete_date IS NULL
             ORDER BY r.result_date DESC, r.lab_result_id DESC LIMIT 1)) AS result_status,
           CASE WHEN m.note IS NULL THEN 0 ELSE 1 END AS has_notes,
           CASE WHEN EXISTS (SELECT 1 FROM patient_image i WHERE i.lab_id = m.lab_id) THEN 'Yes' END AS has_images,
           e.encounter_date AS encounter_date,
           (SELECT CASE WHEN COUNT(t.sign_off_date) < COUNT(*) THEN 'Not Signed' WHEN COUNT(*) > 0 THEN 'Signed' END FROM task t
             WHERE t.lab_id = m.lab_id AND t.requires_sign_off = 1) AS sign_off_status,
           0 AS should_use_alt_text_color,
           m.encounter_id,
           e.patient_id,
           e.division_id,
           m.outside_provider_id,
           m.ordering_user_id,
           m.ordering_provider_id,
           m.clinical_code_id,
           m.active,
           m.certified_date,
           m.request_status,
           m.test_date,
           m.restricted,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM lab m
    LEFT JOIN encounter e ON e.encounter_id = m.encounter_id;

CREATE VIEW lab_result_detail_view AS
    SELECT m.lab_result_detail_id,
           m.lab_result_id,
           r.lab_id,
           r.result_date,
           r.lab_result_status,
           m.value_type,
           m.name,
           m.observation_value,
           m.units,
           m.references_range,
           m.abnormal_flag,
           m.observation_result_status,
           m.observation_date,
           CASE WHEN m.observation_value REGEXP '^ *-?[0-9]+([.][0-9]+)? *$' THEN CAST(m.observation_value AS DOUBLE) END AS value_as_double,
           NULL AS abnormal_color,
           e.patient_id,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM lab_result_detail m
    LEFT JOIN lab_result r ON r.lab_result_id = m.lab_result_id
    LEFT JOIN lab l ON l.lab_id = r.lab_id
    LEFT JOIN encounter e ON e.encounter_id = l.encounter_id;

CREATE VIEW label_finder_view AS
    SELECT m.label_id,
           m.name,
           m.label_type,
           m.is_published,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM label m;

CREATE TABLE medication_finder_view (
    medid INT PRIMARY KEY,
    description VARCHAR(400),
    sig VARCHAR(400),
    refills INT,
    days_supply INT,
    quantity DECIMAL(18,4),
    quantity_units VARCHAR(400),
    pmid VARCHAR(400),
    type INT,
    ndc VARCHAR(400),
    form VARCHAR(400),
    strength VARCHAR(400),
    route VARCHAR(400),
    package_description VARCHAR(400),
    labeler VARCHAR(400),
    package_size DECIMAL(18,4),
    fee DECIMAL(18,4),
    on_hand DECIMAL(18,4),
    clinical_code_id INT,
    code VARCHAR(400),
    input_code VARCHAR(400),
    medication_type INT,
    dispensable_description VARCHAR(400),
    billable TINYINT(1),
    show_on_statement TINYINT(1),
    custom TINYINT(1),
    code_folder_name VARCHAR(400),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE VIEW msg_conversation_view AS
    SELECT m.msg_conversation_id,
           p.last_name || ', ' || p.first_name AS patient_display_name,
           p.institutionid AS patient_inst_id,
           m.patient_id,
           m.conversation_type,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.owner_dravivel_user_id) AS owner_display_name,
           m.owner_dravivel_user_id,
           CASE WHEN m.closed = 1 THEN 3
                WHEN l.msg_message_id IS NULL THEN 2
                WHEN l.sender_type = 0 THEN 2
                WHEN l.auto_close = 1 AND l.response_action = 0 THEN 3
                WHEN l.response_action = 2 THEN 1
                WHEN l.response_action = 1 AND l.read_date IS NULL THEN 0
                ELSE 2 END AS status,
           m.subject,
           DATEDIFF(SYSDATE(), l.create_date) AS days_since_last_message,
           CASE WHEN l.create_date IS NULL THEN NULL WHEN DATEDIFF(SYSDATE(), l.create_date) = 0 THEN 'Today'
                ELSE DATEDIFF(SYSDATE(), l.create_date) || ' days' END AS days_since_last_message_display,
           (SELECT x.name FROM division x WHERE x.division_id = m.division_id) AS division_name,
           l.create_date AS last_message_create_date,
           p.restrict_access AS patient_restricted,
           NULL AS can_access,
           CASE WHEN EXISTS (SELECT 1 FROM msg_message u WHERE u.msg_conversation_id = m.msg_conversation_id AND u.sender_type = 0
                                 AND u.read_date IS NULL AND u.recalled = 0) THEN 1 ELSE 0 END AS has_unread_user_messages,
           p.aka AS patient_aka,
           m.encounter_id,
           (SELECT 'Encounter ' || DATE_FORMAT(e.encounter_date, '%m/%d/%Y') FROM encounter e WHERE e.encounter_id = m.encounter_id) AS encounter_string,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM msg_conversation m
    LEFT JOIN patient p ON p.patient_id = m.patient_id
    LEFT JOIN msg_message l ON l.msg_message_id = (SELECT MAX(x.msg_message_id) FROM msg_message x
                                                   WHERE x.msg_conversation_id = m.msg_conversation_id AND x.recalled = 0);

CREATE VIEW msg_conversation_thread_view AS
    SELECT m.msg_message_id,
           CASE WHEN m.sender_type = 0 THEN p.last_name || ', ' || p.first_name
                ELSE (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.sender_id) END AS from_display_name,
           CASE WHEN m.recipient_type = 0 THEN (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.recipient_id)
                ELSE p.last_name || ', ' || p.first_name END AS to_display_name,
           DATE_FORMAT(m.create_date, '%m/%d/%Y %h:%i %p') AS send_date,
           DATE_FORMAT(m.read_date, '%m/%d/%Y %h:%i %p') AS read_date,
           CASE WHEN m.read_date IS NULL THEN 0 ELSE 1 END AS is_read,
           m.parent_message_id,
           m.sender_type,
           m.message,
           c.subject,
           p.last_name || ', ' || p.first_name AS patient_display_name,
           c.create_date AS start_date,
           c.conversation_type,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = c.owner_dravivel_user_id) AS owner_display_name,
           (SELECT v.status FROM msg_conversation_view v WHERE v.msg_conversation_id = m.msg_conversation_id) AS status,
           m.msg_conversation_id,
           m.recalled,
           c.patient_id,
           CASE WHEN m.parent_message_id IS NULL THEN 0 ELSE 1 END AS level,
           m.message AS message_body,
           NULL AS sanitized_message_body,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM msg_message m
    JOIN msg_conversation c ON c.msg_conversation_id = m.msg_conversation_id
    LEFT JOIN patient p ON p.patient_id = c.patient_id;

CREATE VIEW patient_alert_finder_view AS
    SELECT m.patient_alert_id,
           NULL AS patient_phone,
           m.patient_id,
           m.alert_type,
           m.alert,
           m.patient_alert_tag_id,
           m.start_date,
           m.end_date,
           m.criticality,
           NULL AS is_calculated,
           (SELECT x.tag FROM patient_alert_tag x WHERE x.patient_alert_tag_id = m.patient_alert_tag_id) AS tag,
           p.email_address AS email_address,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM patient_alert m
    LEFT JOIN patient p ON p.patient_id = m.patient_id;

CREATE VIEW patient_eligibility_view AS
    SELECT m.patient_eligibility_id,
           m.patient_id,
           e.name AS elig_name,
           m.effective_date,
           m.expiration_date,
           m.eligibility_id,
           m.note AS elig_note,
           e.active AS elig_active,
           (SELECT x.name FROM plan x WHERE x.plan_id = e.plan_id) AS plan_name,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM patient_eligibility m
    LEFT JOIN eligibility e ON e.eligibility_id = m.eligibility_id;

CREATE VIEW patient_finder_view AS
    SELECT m.patient_id,
           m.last_name || ', ' || m.first_name AS display_name,
           m.first_name,
           m.last_name,
           m.middle_name,
           m.date_of_birth,
           m.institutionid,
           m.institutuioneid AS institution_e_id,
           m.institutionid_mag AS institution_id_mag,
           m.mrn,
           m.aka,
           a.address_line1 AS address_line1,
           a.address_line2 AS address_line2,
           a.city AS city,
           a.state_abbreviation AS state,
           a.zip_code AS zip_code,
           a.phone1 AS phone1,
           a.phone2 AS phone2,
           m.matriculation_date,
           (SELECT x.name FROM academic_division x WHERE x.academic_division_id = m.academic_division_id) AS academic_division_name,
           m.academic_class,
           m.academic_major,
           m.academic_status,
           m.academic_level,
           m.full_time_indicator,
           CASE m.gender WHEN 0 THEN 'Male' WHEN 1 THEN 'Female' WHEN 2 THEN 'Other' END AS gender,
           m.international_patient,
           m.email_address,
           a.address_line1 || ' ' || a.city AS address_display,
           (SELECT x.code FROM patient_account_code x WHERE x.patient_account_code_id = m.patient_account_code_id) AS account_code,
           m.ssn,
           m.restrict_access AS patient_restricted,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM patient m
    LEFT JOIN patient_address a ON a.patient_id = m.patient_id AND a.address_type = 0;

CREATE VIEW patient_form_view AS
    SELECT m.patient_form_id,
           m.patient_id,
           m.appointment_id,
           (SELECT x.form_type FROM frm x WHERE x.frm_id = m.frm_id) AS form_type,
           NULL AS form_type_desc,
           m.published_to_portal,
           m.submitted_by_patient,
           m.name,
           p.last_name || ', ' || p.first_name AS display_name,
           m.name || ' - ' || DATE_FORMAT(m.create_date, '%m/%d/%Y') AS combined_name,
           m.note,
           CASE WHEN m.note IS NULL OR m.note = '' THEN 'N' ELSE 'Y' END AS has_note,
           (SELECT CASE WHEN COUNT(t.sign_off_date) < COUNT(*) THEN 'Not Signed' WHEN COUNT(*) > 0 THEN 'Signed' END FROM task t
             WHERE t.patient_form_id = m.patient_form_id AND t.requires_sign_off = 1) AS sign_off_status,
           NULL AS appointment_date,
           NULL AS instructions,
           NULL AS submit_message,
           NULL AS instructions_elided,
           m.last_submitted_date,
           NULL AS form_o_form_publish_destination,
           NULL AS show_on_portal,
           NULL AS show_in_self_check_in,
           m.division_id,
           (SELECT x.name FROM division x WHERE x.division_id = m.division_id) AS division_name,
           NULL AS primary_provider_display_name,
           (SELECT DATE_FORMAT(a.start_date, '%m/%d/%Y %h:%i %p') FROM appointment a WHERE a.appointment_id = m.appointment_id) AS appointment,
           NULL AS patient_form_status_id,
           NULL AS patient_form_status_name,
           NULL AS patient_form_status_color,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM patient_form m
    LEFT JOIN patient p ON p.patient_id = m.patient_id;

CREATE VIEW patient_image_view AS
    SELECT m.patient_image_id,
           m.patient_id,
           CASE WHEN m.appointment_id IS NOT NULL THEN 'Appointment' WHEN m.encounter_id IS NOT NULL THEN 'Encounter'
                WHEN m.lab_id IS NOT NULL THEN 'Lab' WHEN m.radiology_id IS NOT NULL THEN 'Radiology'
                WHEN m.referral_outbound_id IS NOT NULL THEN 'Outbound Referral' WHEN m.referral_inbound_id IS NOT NULL THEN 'Inbound Referral'
                WHEN m.accommodation_application_id IS NOT NULL THEN 'Accommodation Application'
                WHEN m.patient_injury_id IS NOT NULL THEN 'Injury' ELSE 'Patient' END AS assigned,
           COALESCE((SELECT DATE_FORMAT(x.start_date, '%m/%d/%Y %h:%i %p') FROM appointment x WHERE x.appointment_id = m.appointment_id),
                    (SELECT DATE_FORMAT(x.encounter_date, '%m/%d/%Y') FROM encounter x WHERE x.encounter_id = m.encounter_id),
                    (SELECT x.description FROM lab x WHERE x.lab_id = m.lab_id),
                    (SELECT x.description FROM radiology x WHERE x.radiology_id = m.radiology_id),
                    (SELECT DATE_FORMAT(x.date_issued, '%m/%d/%Y') FROM referral_outbound x WHERE x.referral_outbound_id = m.referral_outbound_id),
                    (SELECT DATE_FORMAT(x.referral_date, '%m/%d/%Y') FROM referral_inbound x WHERE x.referral_inbound_id = m.referral_inbound_id),
                    (SELECT DATE_FORMAT(x.create_date, '%m/%d/%Y') FROM accommodation_application x WHERE x.accommodation_application_id = m.accommodation_application_id),
                    (SELECT x.injury FROM patient_injury x WHERE x.patient_injury_id = m.patient_injury_id)) AS assignment_details,
           (SELECT x.name FROM img_type x WHERE x.img_type_id = m.img_type_id) AS image_type_name,
           m.img_type_id,
           (SELECT x.name FROM img_tag x WHERE x.img_tag_id = m.img_tag_id) AS tag_name,
           m.encounter_id,
           m.encounter_note_id,
           m.referral_outbound_id,
           m.referral_inbound_id,
           m.lab_id,
           m.radiology_id,
           m.appointment_id,
           m.accommodation_application_id,
           m.patient_injury_id,
           m.published_to_portal,
           (SELECT CASE WHEN COUNT(t.sign_off_date) < COUNT(*) THEN 'Not Signed' WHEN COUNT(*) > 0 THEN 'Signed' END FROM task t
             WHERE t.patient_image_id = m.patient_image_id AND t.requires_sign_off = 1) AS sign_off_status,
           m.review_note,
           m.indexing_note,
           CASE m.encounter_note_association WHEN 0 THEN 'Linked To Chart Note' WHEN 1 THEN 'Created From Chart Note' END AS chart_note_association_details,
           NULL AS can_edit,
           NULL AS can_print,
           NULL AS can_delete,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM patient_image m;

CREATE VIEW patient_log_finder_view AS
    SELECT m.patient_log_id,
           m.patient_id,
           m.log_type,
           m.log,
           m.patient_log_tag_id,
           (SELECT x.tag FROM patient_log_tag x WHERE x.patient_log_tag_id = m.patient_log_tag_id) AS tag,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM patient_log m;

CREATE VIEW patient_plan_view AS
    SELECT m.patient_plan_id,
           pl.name,
           m.patient_id,
           pl.plan_type,
           m.plan_id,
           m.effective_date,
           m.expiration_date,
           m.priority,
           pl.coverage_type,
           m.group_number,
           g.last_name || ', ' || g.first_name AS guarantor_name,
           m.patient_insid,
           m.insured_insid,
           pl.name || CASE WHEN m.group_number IS NULL THEN '' ELSE ' (' || m.group_number || ')' END AS summary_plan_info,
           g.relationship AS guarantor_relationship,
           CASE WHEN m.note IS NULL OR m.note = '' THEN 'N' ELSE 'Y' END AS has_note,
           m.priority AS actual_priority,
           NULL AS processing_order,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM patient_plan m
    LEFT JOIN plan pl ON pl.plan_id = m.plan_id
    LEFT JOIN guarantor g ON g.guarantor_id = m.guarantor_id;

CREATE VIEW patient_sport_finder_view AS
    SELECT m.patient_sport_id,
           m.patient_id,
           m.sport_id,
           m.active,
           p.first_name AS first_name,
           p.last_name AS last_name,
           p.last_name || ', ' || p.first_name AS display_name,
           m.note,
           (SELECT x.name FROM sport x WHERE x.sport_id = m.sport_id) AS sport_name,
           (SELECT x.name FROM sport_status x WHERE x.sport_status_id = m.practice_status_id) AS practice_status,
           m.game_status_id,
           m.practice_status_id,
           (SELECT x.name FROM sport_status x WHERE x.sport_status_id = m.game_status_id) AS game_status,
           p.institutionid AS institutionid,
           p.restrict_access AS patient_restricted,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM patient_sport m
    LEFT JOIN patient p ON p.patient_id = m.patient_id;

CREATE VIEW plan_finder_view AS
    SELECT m.plan_id,
           m.name,
           m.address1,
           m.address2,
           m.city,
           m.zip_code,
           m.phone,
           m.fax,
           m.plan_type,
           m.coverage_type,
           m.subcode,
           m.effective_date,
           m.expiration_date,
           m.premium,
           m.active,
           m.plan_id_number,
           m.inst_pin,
           m.inst_group,
           m.interface_id,
           m.note,
           (SELECT x.abbreviation FROM state x WHERE x.state_id = m.state_id) AS state,
           m.auto_bursar,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.contact_user_id) AS contact_display_name,
           (SELECT x.name FROM fee_schedule x WHERE x.fee_schedule_id = m.fee_schedule_id) AS fee_schedule_name,
           m.secondary,
           m.state_id,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM plan m;

CREATE VIEW private_note_view AS
    SELECT m.private_note_id,
           m.patient_id,
           m.encounter_id,
           (SELECT e.encounter_date FROM encounter e WHERE e.encounter_id = m.encounter_id) AS encounter_date,
           m.division_id,
           (SELECT x.name FROM division x WHERE x.division_id = m.division_id) AS division,
           m.private_note_type_id AS note_type_id,
           (SELECT x.name FROM private_note_type x WHERE x.private_note_type_id = m.private_note_type_id) AS note_type,
           m.note,
           m.dravivel_user_id,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.dravivel_user_id) AS dravivel_user,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM private_note m;

CREATE VIEW provider_view AS
    SELECT m.dravivel_user_id,
           m.dravivel_user_id AS provider_of_record_id,
           m.supervising_provider_id,
           m.first_name || ' ' || m.last_name AS full_display_name,
           m.is_provider,
           m.last_name || ', ' || m.first_name AS display_name,
           m.last_name,
           m.first_name,
           m.middle_name,
           m.name_suffix,
           m.name_prefix,
           m.active,
           m.is_administrator,
           m.dravivel_role_id,
           m.division_id,
           m.phone,
           m.extension,
           m.fax,
           m.email_address,
           m.provider_specialty_id,
           m.is_pcp,
           m.can_finalize,
           m.npi,
           m.medical_license,
           m.upin,
           m.gender,
           m.global_restricted_access,
           m.epcs_authorized,
           NULL AS torsa_nia,
           m.emergency_role_id,
           m.enabled_emergency_access,
           m.global_restricted_acc_emerg,
           m.license_expiration,
           m.dea_expiration,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM dravivel_user m;

CREATE VIEW radiology_finder_view AS
    SELECT m.radiology_id,
           p.restrict_access AS patient_restricted,
           e.patient_id AS patient_id,
           m.ordering_provider_id,
           m.outside_provider_id,
           m.ordering_user_id,
           m.test_date,
           NULL AS test_date_date_and_time,
           m.description,
           m.code,
           m.input_code,
           p.last_name AS patient_last_name,
           p.first_name AS patient_first_name,
           p.last_name || ', ' || p.first_name AS patient_display_name,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.ordering_provider_id) AS ordering_provider_display_name,
           (SELECT GROUP_CONCAT(d.code ORDER BY d.encounter_seq SEPARATOR ', ') FROM radiology_diagnosis x JOIN diagnosis d ON d.diagnosis_id = x.diagnosis_id
             WHERE x.radiology_id = m.radiology_id) AS diagnosis,
           m.completed_by,
           m.completed_date,
           m.request_status,
           CASE WHEN m.note IS NULL OR m.note = '' THEN 'N' ELSE 'Y' END AS has_notes,
           m.note,
           NULL AS note_as_html,
           e.encounter_date AS encounter_date,
           m.bill_status,
           m.short_description,
           CASE WHEN EXISTS (SELECT 1 FROM patient_image i WHERE i.radiology_id = m.radiology_id) THEN 'Y' ELSE 'N' END AS has_images,
           (SELECT CASE WHEN COUNT(t.sign_off_date) < COUNT(*) THEN 'Not Signed' WHEN COUNT(*) > 0 THEN 'Signed' END FROM task t
             WHERE t.radiology_id = m.radiology_id AND t.requires_sign_off = 1) AS sign_off_status,
           NULL AS rad_result_status,
           p.date_of_birth AS date_of_birth,
           p.institutionid AS institutionid,
           m.encounter_id,
           m.clinical_code_id,
           m.active,
           m.restricted,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM radiology m
    LEFT JOIN encounter e ON e.encounter_id = m.encounter_id
    LEFT JOIN patient p ON p.patient_id = e.patient_id;

CREATE VIEW referral_inbound_view AS
    SELECT m.referral_inbound_id,
           (SELECT CASE WHEN COUNT(t.sign_off_date) < COUNT(*) THEN 'Not Signed' WHEN COUNT(*) > 0 THEN 'Signed' END FROM task t
             WHERE t.referral_inbound_id = m.referral_inbound_id AND t.requires_sign_off = 1) AS sign_off_status,
           o.last_name || ', ' || o.first_name AS outside_provider_friendly_name,
           o.last_name AS outside_provider_last_name,
           o.first_name AS outside_provider_first_name,
           o.group_name,
           m.restricted,
           m.patient_id,
           m.appointment_id,
           m.validated,
           m.active,
           m.authorization,
           m.authorization_required,
           m.note,
           CASE WHEN m.note IS NULL OR m.note = '' THEN 'N' ELSE 'Y' END AS has_note,
           m.referral_date,
           o.specialty_text,
           (SELECT u.last_name || ', ' || u.first_name FROM appointment a JOIN dravivel_user u ON u.dravivel_user_id = a.primary_provider_id
            WHERE a.appointment_id = m.appointment_id) AS primary_provider,
           (SELECT DATE_FORMAT(a.start_date, '%m/%d/%Y %h:%i %p') FROM appointment a WHERE a.appointment_id = m.appointment_id) AS appointment_date,
           CASE WHEN EXISTS (SELECT 1 FROM patient_image i WHERE i.referral_inbound_id = m.referral_inbound_id) THEN 'Yes' ELSE NULL END AS has_images,
           CASE WHEN o.group_name IS NULL THEN o.last_name || ', ' || o.first_name ELSE o.group_name || ' - ' || o.last_name || ', ' || o.first_name END AS group_and_display_name,
           o.npi,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM referral_inbound m
    LEFT JOIN outside_provider o ON o.outside_provider_id = m.outside_provider_id;

CREATE VIEW referral_outbound_view AS
    SELECT m.referral_outbound_id,
           p.mrn AS mrn,
           (SELECT CASE WHEN COUNT(t.sign_off_date) < COUNT(*) THEN 'Not Signed' WHEN COUNT(*) > 0 THEN 'Signed' END FROM task t
             WHERE t.referral_outbound_id = m.referral_outbound_id AND t.requires_sign_off = 1) AS sign_off_status,
           o.last_name || ', ' || o.first_name AS to_provider_display_name,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.referred_by_provider) AS by_provider_display_name,
           o.specialty_text AS specialty,
           m.active,
           (SELECT e.division_id FROM encounter e WHERE e.encounter_id = m.encounter_id) AS division_id,
           m.patient_id,
           m.encounter_id,
           m.date_issued,
           m.scheduled_appt_date AS appt_date_time,
           m.urgency,
           m.scope,
           m.note,
           m.transport_type,
           m.valid_start_date,
           m.valid_end_date,
           m.number_of_visits,
           m.insurance_plan,
           m.plan_policy_number,
           m.active_problems,
           m.other_clinical_data,
           m.injury_type,
           m.injury_detail,
           m.injury_date,
           m.injury_state,
           (SELECT x.abbreviation FROM state x WHERE x.state_id = m.injury_state) AS injury_state_abbrev,
           m.progress_notes,
           m.problem_list,
           m.xray_copies,
           m.radiology_reports,
           m.laboratory_results,
           m.other_records,
           m.record_start_date,
           m.record_end_date,
           m.call_after_visit,
           m.send_periodic_reports,
           m.send_written_report,
           m.see_nurse_to_schedule,
           m.schedule_own_visit,
           m.follow_up_date,
           m.kept_appointment,
           m.declined_to_followup,
           m.received_response,
           m.flag_for_tracking,
           m.drug_lists,
           m.tracking_comments,
           (SELECT DATE_FORMAT(e.encounter_date, '%m/%d/%Y') FROM encounter e WHERE e.encounter_id = m.encounter_id) AS encounter_summary,
           CASE WHEN EXISTS (SELECT 1 FROM patient_image i WHERE i.referral_outbound_id = m.referral_outbound_id) THEN 'Yes' ELSE NULL END AS has_images,
           CASE WHEN o.group_name IS NULL THEN o.last_name || ', ' || o.first_name ELSE o.group_name || ' - ' || o.last_name || ', ' || o.first_name END AS group_and_display_name,
           o.npi,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM referral_outbound m
    LEFT JOIN patient p ON p.patient_id = m.patient_id
    LEFT JOIN outside_provider o ON o.outside_provider_id = m.referred_to_provider;

CREATE VIEW report_view AS
    SELECT m.report_id AS id,
           m.name,
           0 AS is_folder,
           m.is_published,
           m.publish_context,
           m.description,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM report m;

CREATE VIEW scenario_view AS
    SELECT m.scenario_id,
           m.name,
           m.category,
           m.description,
           m.is_divisional,
           m.temporary,
           m.active,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM scenario m;

CREATE VIEW task_finder_view AS
    SELECT m.task_id,
           m.status,
           m.criticality,
           m.description,
           m.due_date,
           m.task_type,
           CASE WHEN p.patient_id IS NOT NULL THEN p.last_name || ', ' || p.first_name END AS patient_display_name,
           p.aka AS patient_aka,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.in_progress_by_user_id) AS in_progress_by_user_display_name,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.created_by_user_id) AS create_user_display_name,
           (SELECT x.tag FROM task_tag x WHERE x.task_tag_id = m.task_tag_id) AS task_tag,
           (SELECT GROUP_CONCAT(u.last_name || ', ' || u.first_name ORDER BY u.last_name SEPARATOR '; ') FROM task_dravivel_user a
             JOIN dravivel_user u ON u.dravivel_user_id = a.dravivel_user_id WHERE a.task_id = m.task_id) AS assigned_users,
           m.requires_sign_off,
           m.system_generated,
           m.created_by_user_id,
           NULL AS can_delete,
           CASE WHEN EXISTS (SELECT 1 FROM task f WHERE f.parent_task_id = m.task_id) THEN 1 ELSE 0 END AS has_follow_ups,
           NULL AS img_type_id,
           CASE WHEN m.requires_sign_off = 0 THEN NULL WHEN m.sign_off_date IS NULL THEN 'Not Signed' ELSE 'Signed' END AS sign_off_status,
           m.sign_off_date,
           m.sign_off_type,
           m.patient_id,
           NULL AS current_user_can_access,
           m.log,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM task m
    LEFT JOIN patient p ON p.patient_id = m.patient_id;

CREATE VIEW transform_lab_view AS
    SELECT m.interface_task_id,
           m.send_date,
           p.last_name || ', ' || p.first_name AS patient_name,
           e.encounter_date AS encounter_date,
           (SELECT x.name FROM division x WHERE x.division_id = e.division_id) AS division_name,
           e.provider_id AS provider_id,
           m.encounter_id,
           m.patient_id,
           m.req_printed_by,
           m.req_printed_date,
           NULL AS primary_prov_display_name,
           NULL AS prov_of_record_display_name,
           NULL AS requisition_type,
           NULL AS auto_print_label,
           m.interface_id,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM interface_task m
    LEFT JOIN encounter e ON e.encounter_id = m.encounter_id
    LEFT JOIN patient p ON p.patient_id = m.patient_id;

CREATE VIEW user_resource_div_access_view AS
    SELECT m.division_access_id,
           (SELECT s.name FROM site s WHERE s.site_id = d.site_id) AS site_name,
           d.name AS division_name,
           COALESCE(m.dravivel_user_id, m.dravivel_resource_id) AS user_account_id,
           m.division_id,
           NULL AS free_time,
           NULL AS next_avail_appt_time,
           CASE WHEN m.dravivel_user_id IS NULL THEN 0 ELSE 1 END AS is_user,
           CASE WHEN m.dravivel_user_id IS NULL THEN 'Resource' WHEN u.is_provider = 1 THEN 'Provider' ELSE 'Staff' END AS type,
           CASE WHEN u.first_name IS NULL THEN u.last_name ELSE CONCAT(u.last_name, ', ', u.first_name) END AS display_name,
           d.counseling,
           m.active,
           m.schedulable,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM division_access m
    JOIN division d ON d.division_id = m.division_id
    LEFT JOIN dravivel_user u ON u.dravivel_user_id = m.dravivel_user_id;

CREATE VIEW vaccine_quick_add_view AS
    SELECT m.custom_vaccine_type_id,
           NULL AS imm_vaccine_type,
           m.name AS imm_vaccine_type_text,
           NULL AS vaccine_date1,
           NULL AS vaccine_date2,
           NULL AS vaccine_date3,
           NULL AS vaccine_date4,
           NULL AS vaccine_date5,
           m.active,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM custom_vaccine_type m;

-- The patients each user opened last (the patient finder's most recent list).
CREATE TABLE patient_finder_history (
    patient_finder_history_id INT AUTO_INCREMENT PRIMARY KEY,
    dravivel_user_id INT NOT NULL,
    patient_id INT NOT NULL,
    access_date DATETIME(6) NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME,
    CONSTRAINT uk_patient_finder_history UNIQUE (dravivel_user_id, patient_id)
);

-- The tables and columns 006's services use.
CREATE TABLE dravivel_user_proxy (
    dravivel_user_proxy_id INT AUTO_INCREMENT PRIMARY KEY,
    dravivel_user_id INT NOT NULL,
    proxy_user_id INT NOT NULL,
    task_type INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

-- The providers and resources (DIVISION_ACCESS rows) each appointment books.
CREATE TABLE appointment_division_access (
    appointment_division_access_id INT AUTO_INCREMENT PRIMARY KEY,
    appointment_id INT,
    division_access_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

-- The resources (division accesses) an appointment books.
ALTER TABLE appointment ADD COLUMN division_access_ids VARCHAR(1000);

CREATE VIEW app_audit_view AS
    SELECT a.app_audit_id, a.app_audit_event, a.additional_info,
           CASE WHEN p.patient_id IS NULL THEN NULL ELSE CONCAT(p.last_name, ', ', p.first_name) END AS patient_name,
           a.patient_id, a.appointment_id, a.encounter_id, a.encounter_note_id, a.medication_id, a.diagnosis_id,
           a.lab_id, a.radiology_id, a.immunization_id, a.procedure_id, a.encounter_patient_health_id, a.report_id,
           a.create_user, a.create_date, a.update_user, a.update_date, a.delete_user, a.delete_date
    FROM app_audit a LEFT JOIN patient p ON p.patient_id = a.patient_id;

-- A form's definition (its objects and their code actions, XML), and the filled-in forms.
ALTER TABLE frm ADD COLUMN definition TEXT;
ALTER TABLE encounter_form ADD COLUMN form_data MEDIUMTEXT;
ALTER TABLE patient_form ADD COLUMN form_data MEDIUMTEXT;

-- The logical locks held, for the lock manager.
CREATE VIEW lock_view AS
    SELECT m.logical_lock_id,
           m.table_name AS lock_name,
           m.record_id AS identifying_key,
           TIMESTAMPDIFF(MINUTE, m.create_date, SYSDATE()) AS elapsed_minutes,
           m.create_user AS lock_owner,
           m.create_date AS date_acquired,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM logical_lock m;

-- The note kept on each link of a patient problem to a record.
ALTER TABLE patient_problem_encounter ADD COLUMN note TEXT;
ALTER TABLE patient_problem_lab ADD COLUMN note TEXT;
ALTER TABLE patient_problem_medication ADD COLUMN note TEXT;
ALTER TABLE patient_problem_out_med ADD COLUMN note TEXT;
ALTER TABLE patient_problem_radiology ADD COLUMN note TEXT;

-- The reviews of a patient's problem list folders, with the reviewer's name.
CREATE VIEW patient_problem_review_history_view AS
    SELECT m.problem_review_history_id,
           m.patient_id,
           m.encounter_id,
           m.reviewer_id,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.reviewer_id) AS reviewer_display_name,
           m.review_date,
           m.problem_review_type,
           m.create_user, m.create_date, m.update_user, m.update_date, m.delete_user, m.delete_date
    FROM problem_review_history m;

-- The medications ordered for a patient, as the problem list shows them.
CREATE VIEW medication_problem_view AS
    SELECT m.medication_id,
           m.patient_id,
           m.encounter_id,
           m.description,
           m.sig,
           m.quantity,
           m.quantity_units,
           m.refills,
           m.days_supply,
           m.order_date,
           m.start_date,
           m.stop_date,
           m.expiration_date,
           m.status,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.prescribing_provider_id) AS prescriber,
           CASE WHEN EXISTS (SELECT 1 FROM medication_fill f WHERE f.medication_id = m.medication_id) THEN 1 ELSE 0 END AS is_filled,
           m.create_user, m.create_date, m.update_user, m.update_date, m.delete_user, m.delete_date
    FROM medication m;

-- The records each patient problem is linked to, one row a link (ProblemLinkedItemType: 0 encounter,
-- 1 medication, 2 outside medication, 3 lab, 4 radiology).
CREATE VIEW problem_linked_item_view AS
    SELECT l.patient_problem_encounter_id * 10 AS problem_linked_item_key, 0 AS linked_item_type,
           l.patient_problem_encounter_id AS item_link_id, l.encounter_id AS linked_item_id, l.patient_problem_id, l.note,
           CONCAT('Encounter ', DATE_FORMAT(x.encounter_date, '%m/%d/%Y')) AS description, x.encounter_date AS linked_item_date,
           x.create_date AS linked_item_create_date, x.division_id,
           l.create_user, l.create_date, l.update_user, l.update_date, l.delete_user, l.delete_date
    FROM patient_problem_encounter l JOIN encounter x ON x.encounter_id = l.encounter_id
    UNION ALL
    SELECT l.patient_problem_medication_id * 10 + 1, 1, l.patient_problem_medication_id, l.medication_id, l.patient_problem_id, l.note,
           x.description, x.order_date, x.create_date, (SELECT e.division_id FROM encounter e WHERE e.encounter_id = x.encounter_id),
           l.create_user, l.create_date, l.update_user, l.update_date, l.delete_user, l.delete_date
    FROM patient_problem_medication l JOIN medication x ON x.medication_id = l.medication_id
    UNION ALL
    SELECT l.patient_problem_out_med_id * 10 + 2, 2, l.patient_problem_out_med_id, l.patient_outside_medication_id, l.patient_problem_id, l.note,
           x.description, x.start_date, x.create_date, NULL,
           l.create_user, l.create_date, l.update_user, l.update_date, l.delete_user, l.delete_date
    FROM patient_problem_out_med l JOIN patient_outside_medication x ON x.patient_outside_medication_id = l.patient_outside_medication_id
    UNION ALL
    SELECT l.patient_problem_lab_id * 10 + 3, 3, l.patient_problem_lab_id, l.lab_id, l.patient_problem_id, l.note,
           x.description, x.test_date, x.create_date, (SELECT e.division_id FROM encounter e WHERE e.encounter_id = x.encounter_id),
           l.create_user, l.create_date, l.update_user, l.update_date, l.delete_user, l.delete_date
    FROM patient_problem_lab l JOIN lab x ON x.lab_id = l.lab_id
    UNION ALL
    SELECT l.patient_problem_radiology_id * 10 + 4, 4, l.patient_problem_radiology_id, l.radiology_id, l.patient_problem_id, l.note,
           x.description, x.create_date, x.create_date, (SELECT e.division_id FROM encounter e WHERE e.encounter_id = x.encounter_id),
           l.create_user, l.create_date, l.update_user, l.update_date, l.delete_user, l.delete_date
    FROM patient_problem_radiology l JOIN radiology x ON x.radiology_id = l.radiology_id;

-- The encounter an outside medication was recorded in.
ALTER TABLE patient_outside_medication ADD COLUMN encounter_id INT;

-- The lab interfaces whose requisitions are transformed before they are sent.
CREATE TABLE transform_lab (
    transform_lab_id INT AUTO_INCREMENT PRIMARY KEY,
    interface_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

-- The divisions a code folder is kept for (none: every division).
CREATE TABLE code_folder_division (
    code_folder_division_id INT AUTO_INCREMENT PRIMARY KEY,
    code_folder_id INT,
    division_id INT NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

-- The transport an interface sends with (TransportDradaRaOutV2: the e-prescribing network).
ALTER TABLE interface ADD COLUMN transport_type VARCHAR(100);

-- A scenario's codes (by TYPE_DISCRIM: procedures, labs, radiology, immunizations, health resources), diagnoses and PPDs.
CREATE TABLE scenario_code (
    scenario_code_id INT AUTO_INCREMENT PRIMARY KEY,
    scenario_id INT,
    code_id INT NOT NULL,
    units INT,
    type_discrim VARCHAR(60),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);
CREATE TABLE scenario_diagnosis (
    scenario_diagnosis_id INT AUTO_INCREMENT PRIMARY KEY,
    scenario_id INT,
    diagnostic_code_id INT NOT NULL,
    scenario_seq INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);
CREATE TABLE scenario_ppd (
    scenario_ppd_id INT AUTO_INCREMENT PRIMARY KEY,
    scenario_id INT,
    step_number INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

-- A provider's own length for a type of appointment in a division (the appointment type lookups read it).
CREATE TABLE user_appt_type (
    user_appt_type_id INT AUTO_INCREMENT PRIMARY KEY,
    division_access_id INT NOT NULL,
    appointment_type_id INT NOT NULL,
    length INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

-- The encounter finder (EncounterFinderView): an encounter with its patient's restriction, its
-- division, providers, template, the appointment it was opened from and its latest addendum.
CREATE VIEW encounter_finder_view AS
    SELECT e.encounter_id,
           e.patient_id,
           p.restrict_access AS patient_restricted,
           e.division_id,
           e.encounter_type,
           e.encounter_date,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = e.provider_id) AS provider_name,
           d.name AS division_name,
           e.reason_for_encounter AS encounter_reasons,
           e.note,
           CASE WHEN e.finalized = 1 THEN 'Signed' WHEN e.locked = 1 THEN 'Locked' ELSE 'Not Signed' END AS sign_off_status,
           e.active,
           e.restricted,
           e.appointment_id,
           a.appt_status,
           (SELECT t.name FROM appointment_type t WHERE t.appointment_type_id = a.appointment_type_id) AS appointment_type_text,
           a.check_out,
           a.exam_out,
           e.encounter_tag_name,
           (SELECT MAX(n.last_addendum_date) FROM encounter_note n WHERE n.encounter_id = e.encounter_id) AS last_addendum_date,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = e.provider_of_record_id) AS provider_of_record_name,
           CASE WHEN e.published_to_portal = 1 THEN 'Yes' ELSE 'No' END AS published_to_portal,
           c.name AS chart_template_name,
           e.create_user,
           e.create_date,
           e.update_user,
           e.update_date,
           e.delete_user,
           e.delete_date
    FROM encounter e
    LEFT JOIN patient p ON p.patient_id = e.patient_id
    LEFT JOIN division d ON d.division_id = e.division_id
    LEFT JOIN appointment a ON a.appointment_id = e.appointment_id
    LEFT JOIN chart_template c ON c.chart_template_id = e.chart_template_id;

-- A patient's procedures (PatientProcedureView): each with its encounter, provider, modifiers and who ordered it.
CREATE VIEW patient_procedure_view AS
    SELECT m.procedure_id,
           e.patient_id,
           m.encounter_id,
           e.encounter_date,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = e.provider_id) AS encounter_provider_display_name,
           m.description,
           m.code,
           m.units,
           (SELECT GROUP_CONCAT(pm.code ORDER BY pm.procedure_modifier_id SEPARATOR ', ') FROM procedure_modifier pm WHERE pm.procedure_id = m.procedure_id) AS modifiers,
           CASE WHEN m.note IS NULL OR m.note = '' THEN 0 ELSE 1 END AS has_note,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.order_user_id) AS order_user_display_name,
           CASE WHEN e.finalized = 1 THEN 'Signed' WHEN e.locked = 1 THEN 'Locked' ELSE 'Not Signed' END AS sign_off_status,
           m.restricted,
           m.create_user,
           m.create_date,
           m.update_user,
           m.update_date,
           m.delete_user,
           m.delete_date
    FROM `procedure` m
    JOIN encounter e ON e.encounter_id = m.encounter_id;

-- The orders of an appointment's encounters the whiteboard shows (WhiteboardOrderView): labs, medications,
-- procedures and immunizations, with whether each is filled (a medication with a dispensed fill, a procedure
-- with all its units taken from inventory, an immunization taken from inventory).
CREATE VIEW whiteboard_order_view AS
    SELECT 'LabBLL' AS type_discrim, m.lab_id AS id, e.appointment_id, m.encounter_id, m.description,
           m.collect_date, m.interface_id, NULL AS quantity_remaining, NULL AS is_filled,
           NULL AS whiteboard_status, 0 AS is_local_inventory,
           m.create_user, m.create_date, m.update_user, m.update_date, m.delete_user, m.delete_date
    FROM lab m JOIN encounter e ON e.encounter_id = m.encounter_id
    WHERE e.appointment_id IS NOT NULL AND m.active = 1
    UNION ALL
    SELECT 'MedicationBLL', m.medication_id, e.appointment_id, m.encounter_id, m.description,
           NULL, m.interface_id, m.quantity_remaining,
           EXISTS (SELECT 1 FROM medication_fill f WHERE f.medication_id = m.medication_id AND f.dispense_date IS NOT NULL),
           NULL, CASE WHEN m.medication_type = 2 THEN 1 ELSE 0 END,
           m.create_user, m.create_date, m.update_user, m.update_date, m.delete_user, m.delete_date
    FROM medication m JOIN encounter e ON e.encounter_id = m.encounter_id
    WHERE e.appointment_id IS NOT NULL
    UNION ALL
    SELECT 'ProcedureBLL', m.procedure_id, e.appointment_id, m.encounter_id, m.description,
           NULL, NULL, NULL,
           (SELECT COALESCE(SUM(ABS(t.quantity)), 0) FROM li_transaction t WHERE t.procedure_id = m.procedure_id) >= m.units,
           m.whiteboard_status, COALESCE(m.included_in_local_inventory, 0),
           m.create_user, m.create_date, m.update_user, m.update_date, m.delete_user, m.delete_date
    FROM `procedure` m JOIN encounter e ON e.encounter_id = m.encounter_id
    WHERE e.appointment_id IS NOT NULL
    UNION ALL
    SELECT 'ImmunizationBLL', m.immunization_id, e.appointment_id, m.encounter_id, m.description,
           NULL, NULL, NULL,
           EXISTS (SELECT 1 FROM li_transaction t WHERE t.immunization_id = m.immunization_id),
           m.whiteboard_status, COALESCE(m.included_in_local_inventory, 0),
           m.create_user, m.create_date, m.update_user, m.update_date, m.delete_user, m.delete_date
    FROM immunization m JOIN encounter e ON e.encounter_id = m.encounter_id
    WHERE e.appointment_id IS NOT NULL;

-- A patient's medications (PatientMedicationView): those ordered (entity type 0) and the outside ones he
-- reports (1); current while active and not stopped before today.
CREATE VIEW patient_medication_view AS
    SELECT m.medication_id,
           m.patient_id,
           0 AS entity_type,
           m.description,
           m.order_date,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = m.prescribing_provider_id) AS prescribing_provider,
           m.sig,
           m.quantity,
           m.start_date,
           m.stop_date,
           CASE WHEN m.status = 0 AND (m.stop_date IS NULL OR m.stop_date >= CURDATE()) THEN 1 ELSE 0 END AS is_current,
           m.medication_type,
           NULL AS outside_medication_type,
           m.status AS medication_status,
           m.refills - GREATEST((SELECT COUNT(*) FROM medication_fill f WHERE f.medication_id = m.medication_id) - 1, 0) AS refills_remaining,
           m.quantity_remaining,
           m.create_user, m.create_date, m.update_user, m.update_date, m.delete_user, m.delete_date
    FROM medication m
    UNION ALL
    SELECT o.patient_outside_medication_id,
           o.patient_id,
           1,
           o.description,
           COALESCE(o.start_date, o.create_date),
           COALESCE(o.prescribing_provider, (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = o.prescribing_provider_id)),
           o.sig,
           NULL,
           o.start_date,
           o.stop_date,
           CASE WHEN o.active = 1 AND (o.stop_date IS NULL OR o.stop_date >= CURDATE()) THEN 1 ELSE 0 END,
           NULL,
           o.outside_medication_type,
           NULL,
           NULL,
           NULL,
           o.create_user, o.create_date, o.update_user, o.update_date, o.delete_user, o.delete_date
    FROM patient_outside_medication o;


-- A patient injury's notes with the name of the trainer who wrote each (PatientInjuryNoteView).
CREATE VIEW patient_injury_note_view AS
    SELECT n.patient_injury_note_id,
           n.patient_injury_id,
           n.note_type,
           n.note,
           n.athletic_trainer_id,
           (SELECT u.last_name || ', ' || u.first_name FROM dravivel_user u WHERE u.dravivel_user_id = n.athletic_trainer_id) AS athletic_trainer,
           n.create_user,
           n.create_date,
           n.update_user,
           n.update_date,
           n.delete_user,
           n.delete_date
    FROM patient_injury_note n;

-- The injury finder (PatientInjuryFinderView): each injury event of a patient with each of its injuries (an
-- event without one gives a row without an injury), the athlete's sport and statuses, the trainer, the body
-- area, part, side, site, the action taken, whether the injury has notes and its age in days.
CREATE VIEW patient_injury_finder_view AS
    SELECT e.patient_injury_event_id,
           i.patient_injury_id,
           e.patient_id,
           e.sport_id,
           ps.patient_sport_id,
           ps.active AS active_in_sport,
           (SELECT x.name FROM sport x WHERE x.sport_id = e.sport_id) AS sport_name,
           (SELECT x.name FROM sport_status x WHERE x.sport_status_id = ps.game_status_id) AS game_status,
           (SELECT x.name FROM sport_status x WHERE x.sport_status_id = ps.practice_status_id) AS practice_status,
           p.last_name AS athlete_last_name,
           p.first_name AS athlete_first_name,
           p.last_name || ', ' || p.first_name AS athlete_display_name,
           CASE WHEN i.patient_injury_id IS NULL THEN 'Event' ELSE 'Injury' END AS event_type_text,
           e.injury_date,
           e.trainer_id AS athletic_trainer_id,
           t.first_name AS trainer_first_name,
           t.last_name AS trainer_last_name,
           t.last_name || ', ' || t.first_name AS trainer_display_name,
           e.return_date,
           COALESCE(i.note, e.note) AS note,
           CASE WHEN i.concussion = 1 THEN 'Yes' WHEN i.concussion = 0 THEN 'No' END AS concussion,
           i.closed_date,
           (SELECT x.name FROM injury x WHERE x.injury_id = i.injury_id) AS injury_name,
           (SELECT x.name FROM injury_action x WHERE x.injury_action_id = e.injury_action_id) AS injury_action_name,
           CASE WHEN EXISTS (SELECT 1 FROM patient_injury_note n WHERE n.patient_injury_id = i.patient_injury_id) THEN 'Y' ELSE 'N' END AS has_note,
           (SELECT x.name FROM body_part x WHERE x.body_part_id = i.body_part_id) AS body_part,
           (SELECT x.name FROM body_area x WHERE x.body_area_id = i.body_area_id) AS body_area,
           i.injury AS injury_info,
           (SELECT x.name FROM injury_side x WHERE x.injury_side_id = i.injury_side_id) AS injury_side,
           (SELECT x.name FROM injury_site x WHERE x.injury_site_id = i.injury_site_id) AS injury_site,
           DATEDIFF(CURDATE(), e.injury_date) AS injury_age,
           (SELECT x.preventive FROM body_part x WHERE x.body_part_id = i.body_part_id) AS preventive,
           e.sport AS event_options_info,
           i.severity AS injury_options_info,
           p.restrict_access AS patient_restricted,
           e.create_user,
           e.create_date,
           e.update_user,
           e.update_date,
           e.delete_user,
           e.delete_date
    FROM patient_injury_event e
    JOIN patient p ON p.patient_id = e.patient_id
    LEFT JOIN patient_injury i ON i.patient_injury_event_id = e.patient_injury_event_id
    LEFT JOIN patient_sport ps ON ps.patient_id = e.patient_id AND ps.sport_id = e.sport_id
    LEFT JOIN dravivel_user t ON t.dravivel_user_id = e.trainer_id;

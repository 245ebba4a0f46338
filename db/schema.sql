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
    default_value VARCHAR(4000)
);

CREATE TABLE preference (
    preference_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    pref_level INT,
    level_id INT,
    int_value INT,
    string_value VARCHAR(4000),
    date_value DATETIME,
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

-- Patients and the inventory tables the reports of 002 read.

CREATE TABLE patient (
    patient_id INT AUTO_INCREMENT PRIMARY KEY,
    last_name VARCHAR(60),
    first_name VARCHAR(30),
    institutionid VARCHAR(30),
    date_of_birth DATETIME,
    email_address VARCHAR(100),
    restrict_access TINYINT(1),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE patient_address (
    patient_address_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT,
    address_type INT,
    phone1 VARCHAR(30),
    phone2 VARCHAR(30),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE clinical_code (
    clinical_code_id INT AUTO_INCREMENT PRIMARY KEY,
    description VARCHAR(200),
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE kit (
    kit_id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100),
    bar_code VARCHAR(60),
    patient_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE kit_item (
    kit_item_id INT AUTO_INCREMENT PRIMARY KEY,
    kit_id INT,
    clinical_code_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE kit_item_fill (
    kit_item_fill_id INT AUTO_INCREMENT PRIMARY KEY,
    kit_item_id INT,
    returned_to_stock TINYINT(1) DEFAULT 0 NOT NULL,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE li_lot (
    li_lot_id INT AUTO_INCREMENT PRIMARY KEY,
    lot_number VARCHAR(60),
    expiration_date DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE medication (
    medication_id INT AUTO_INCREMENT PRIMARY KEY,
    patient_id INT,
    prescribing_provider_id INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE medication_fill (
    medication_fill_id INT AUTO_INCREMENT PRIMARY KEY,
    medication_id INT,
    clinical_code_id INT,
    fill_date DATETIME,
    fill_status INT,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

CREATE TABLE li_transaction (
    li_transaction_id INT AUTO_INCREMENT PRIMARY KEY,
    li_lot_id INT,
    kit_item_fill_id INT,
    medication_fill_id INT,
    transaction_date DATETIME,
    create_user VARCHAR(60), create_date DATETIME(6), update_user VARCHAR(60), update_date DATETIME(6),
    delete_user VARCHAR(60), delete_date DATETIME
);

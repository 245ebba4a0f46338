-- The rows a new database starts with: the institution with a site and a division, the preference
-- definitions, the lookups the screens offer, and a user who can sign in (user name admin, password
-- TorsaNia1). Each user is also a database account whose password is the user's password followed
-- by _65AaC_ (the logon checks it by connecting).

INSERT INTO inst (name, label_institution, create_user, create_date)
VALUES ('TorsaNia Clinic', 'TorsaNia Clinic', 'seed', sysdate);

INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('PasswordLifetimeInDays', 1, 'Password Lifetime in Days', '90'),
    ('DravivelUserPINVerificationEnabled', 2, 'PIN Verification Enabled', 'true'),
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
-- The admin user, a provider, may finalize the encounters he signs off (no screen sets it).
UPDATE dravivel_user SET can_finalize = 1 WHERE user_name = 'admin';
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
-- Both types are booked in the division, so the appointment slip offers them once a provider is chosen.
INSERT INTO appt_type_division (appointment_type_id, division_id, chart_template_id, create_user, create_date) VALUES
    (1, 1, 1, 'seed', sysdate), (2, 1, 1, 'seed', sysdate);
-- The admin's own length for each type there, which the slip sets as the appointment's length.
INSERT INTO user_appt_type (division_access_id, appointment_type_id, length, create_user, create_date) VALUES
    (1, 1, 30, 'seed', sysdate), (1, 2, 15, 'seed', sysdate);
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
-- Outside providers the referral editors and the Outside Provider Finder find (no screen adds one).
INSERT INTO outside_provider (specialty_text, provider_specialty_id, last_name, first_name, group_name, address_line1, city,
    state_id, state_abbreviation, zip_code, phone, fax, active, preferred, create_user, create_date) VALUES
    ('Int Med', (SELECT provider_specialty_id FROM provider_specialty WHERE name = 'Internal Medicine'), 'Reyes', 'Maria', NULL,
     '210 Lake Street', 'Columbus', (SELECT state_id FROM state WHERE abbreviation = 'OH'), 'OH', '43215', '614-555-0142', '614-555-0143', 1, 1, 'seed', sysdate),
    ('Psych', (SELECT provider_specialty_id FROM provider_specialty WHERE name = 'Psychiatry'), 'Chen', 'David', NULL,
     '45 River Road, Suite 300', 'Dayton', (SELECT state_id FROM state WHERE abbreviation = 'OH'), 'OH', '45402', '937-555-0177', NULL, 1, 0, 'seed', sysdate),
    ('Fam Med', (SELECT provider_specialty_id FROM provider_specialty WHERE name = 'Family Medicine'), 'Novak', 'Peter', NULL,
     '1200 Main Street', 'Cincinnati', (SELECT state_id FROM state WHERE abbreviation = 'OH'), 'OH', '45202', '513-555-0120', NULL, 1, 0, 'seed', sysdate);
INSERT INTO dravivel_role (name, active, create_user, create_date) VALUES
    ('Administrator', 1, 'seed', sysdate), ('Provider', 1, 'seed', sysdate), ('Staff', 1, 'seed', sysdate);
UPDATE dravivel_user SET dravivel_role_id = 1 WHERE user_name = 'admin';
INSERT INTO private_note_type (name, active, create_user, create_date) VALUES
    ('General', 1, 'seed', sysdate);
INSERT INTO img_type (name, active, create_user, create_date) VALUES
    ('Insurance Card', 1, 'seed', sysdate), ('Outside Record', 1, 'seed', sysdate), ('Other', 1, 'seed', sysdate);
-- A patient label (label type 5, Patient, which every label menu offers): the columns it prints.
INSERT INTO label (name, label_type, label_definition, is_published, create_user, create_date) VALUES
    ('Patient Label', 5, 'FIRST_NAME, LAST_NAME, DATE_OF_BIRTH', 1, 'seed', sysdate);
-- Reports: a folder and two published end-user reports, each kept as the report designer keeps it (the
-- report serialized, as bytes): "Patients by Last Name" asks for a last name (its beginning) and lists the
-- patients; "Patient Summary" (patient context, the Demographics Reports menu) asks for the patient, from a
-- list of the patients, and prints the patient's name, birth date, gender and email.
INSERT INTO report_folder (name, create_user, create_date) VALUES ('Patient Reports', 'seed', sysdate);
INSERT INTO report (report_folder_id, name, description, is_published, publish_context, report_contents, create_user, create_date) VALUES
    (1, 'Patients by Last Name', 'The patients whose last name begins with the text given', 1, NULL,
     X'0001000000FFFFFFFF01000000000000000C020000004A53656C76654D65782E436F6D6D6F6E2E424C4C2C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C05010000002753656C76654D65782E436F6D6D6F6E2E55492E5265706F72742E456E64557365725265706F7274020000001D3C43757272656E7451756572793E6B5F5F4261636B696E674669656C64215265706F7274426173652B3C5469746C653E6B5F5F4261636B696E674669656C6404012353656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E5175657279496E666F0200000002000000090300000006040000001550617469656E7473206279204C617374204E616D6505030000002353656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E5175657279496E666F02000000143C53716C3E6B5F5F4261636B696E674669656C64213C506172616D6574657250726F6D7074733E6B5F5F4261636B696E674669656C6401039A0153797374656D2E436F6C6C656374696F6E732E47656E657269632E4C69737460315B5B53656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70742C2053656C76654D65782E436F6D6D6F6E2E424C4C2C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C5D5D020000000605000000E90153454C454354206C6173745F6E616D6520415320224C617374204E616D65222C2066697273745F6E616D6520415320224669727374204E616D65222C20746F5F6368617228646174655F6F665F62697274682C20274D4D2F44442F595959592729204153202242697274682044617465222046524F4D2070617469656E74205748455245207570706572286C6173745F6E616D6529204C494B45207570706572283A4C6173744E616D6529207C7C2027252720414E442064656C6574655F64617465204953204E554C4C204F52444552204259206C6173745F6E616D652C2066697273745F6E616D65090600000004060000009A0153797374656D2E436F6C6C656374696F6E732E47656E657269632E4C69737460315B5B53656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70742C2053656C76654D65782E436F6D6D6F6E2E424C4C2C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C5D5D03000000065F6974656D73055F73697A65085F76657273696F6E0400002B53656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70745B5D020000000808090700000001000000010000000707000000000100000004000000042953656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70740200000009080000000D030C090000004D53656C76654D65782E436F6D6D6F6E2E5368617265642C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C05080000002953656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70740C000000153C4E616D653E6B5F5F4261636B696E674669656C64163C4C6162656C3E6B5F5F4261636B696E674669656C64193C44617461547970653E6B5F5F4261636B696E674669656C64213C4C6F676963616C4669656C64547970653E6B5F5F4261636B696E674669656C64253C53686F774C6F676963616C4669656C64547970653E6B5F5F4261636B696E674669656C64193C526561644F6E6C793E6B5F5F4261636B696E674669656C641D3C44656661756C7456616C75653E6B5F5F4261636B696E674669656C64223C44656661756C7445787072657373696F6E3E6B5F5F4261636B696E674669656C642A3C537570706F72747344656661756C7445787072657373696F6E3E6B5F5F4261636B696E674669656C641F3C537570706F7274734C6F6F6B75703E6B5F5F4261636B696E674669656C641D3C4C6F6F6B7570536F757263653E6B5F5F4261636B696E674669656C641F3C506172616D6574657256616C75653E6B5F5F4261636B696E674669656C640101040400000203000004022553656C76654D65782E436F6D6D6F6E2E5368617265642E456E756D732E4461746154797065090000002D53656C76654D65782E436F6D6D6F6E2E5368617265642E456E756D732E4C6F676963616C4669656C6454797065090000000101860153797374656D2E4E756C6C61626C6560315B5B53656C76654D65782E436F6D6D6F6E2E424C4C2E44656661756C7445787072657373696F6E2C2053656C76654D65782E436F6D6D6F6E2E424C4C2C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C5D5D01013853656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D4C6F6F6B7570536F757263652E4C6F6F6B7570536F757263650200000002000000060A000000084C6173744E616D65060B000000094C617374204E616D6505F4FFFFFF2553656C76654D65782E436F6D6D6F6E2E5368617265642E456E756D732E4461746154797065010000000776616C75655F5F0008090000000200000005F3FFFFFF2D53656C76654D65782E436F6D6D6F6E2E5368617265642E456E756D732E4C6F676963616C4669656C6454797065010000000776616C75655F5F0008090000000000000000000A0A00000A0A0B',
     'seed', sysdate),
    (1, 'Patient Summary', 'The patient''s name, birth date, gender and email', 1, 0,
     X'0001000000FFFFFFFF01000000000000000C020000004A53656C76654D65782E436F6D6D6F6E2E424C4C2C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C05010000002753656C76654D65782E436F6D6D6F6E2E55492E5265706F72742E456E64557365725265706F7274020000001D3C43757272656E7451756572793E6B5F5F4261636B696E674669656C64215265706F7274426173652B3C5469746C653E6B5F5F4261636B696E674669656C6404012353656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E5175657279496E666F0200000002000000090300000006040000000F50617469656E742053756D6D61727905030000002353656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E5175657279496E666F02000000143C53716C3E6B5F5F4261636B696E674669656C64213C506172616D6574657250726F6D7074733E6B5F5F4261636B696E674669656C6401039A0153797374656D2E436F6C6C656374696F6E732E47656E657269632E4C69737460315B5B53656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70742C2053656C76654D65782E436F6D6D6F6E2E424C4C2C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C5D5D0200000006050000008F0253454C454354206C6173745F6E616D6520415320224C617374204E616D65222C2066697273745F6E616D6520415320224669727374204E616D65222C20746F5F6368617228646174655F6F665F62697274682C20274D4D2F44442F595959592729204153202242697274682044617465222C20434153452067656E646572205748454E2030205448454E20274D616C6527205748454E2031205448454E202746656D616C6527205748454E2032205448454E20274F746865722720454E44204153202247656E646572222C20656D61696C5F616464726573732041532022456D61696C222046524F4D2070617469656E742057484552452070617469656E745F6964203D203A50617469656E744964090600000004060000009A0153797374656D2E436F6C6C656374696F6E732E47656E657269632E4C69737460315B5B53656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70742C2053656C76654D65782E436F6D6D6F6E2E424C4C2C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C5D5D03000000065F6974656D73055F73697A65085F76657273696F6E0400002B53656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70745B5D020000000808090700000001000000010000000707000000000100000004000000042953656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70740200000009080000000D030C090000004D53656C76654D65782E436F6D6D6F6E2E5368617265642C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C05080000002953656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D70740C000000153C4E616D653E6B5F5F4261636B696E674669656C64163C4C6162656C3E6B5F5F4261636B696E674669656C64193C44617461547970653E6B5F5F4261636B696E674669656C64213C4C6F676963616C4669656C64547970653E6B5F5F4261636B696E674669656C64253C53686F774C6F676963616C4669656C64547970653E6B5F5F4261636B696E674669656C64193C526561644F6E6C793E6B5F5F4261636B696E674669656C641D3C44656661756C7456616C75653E6B5F5F4261636B696E674669656C64223C44656661756C7445787072657373696F6E3E6B5F5F4261636B696E674669656C642A3C537570706F72747344656661756C7445787072657373696F6E3E6B5F5F4261636B696E674669656C641F3C537570706F7274734C6F6F6B75703E6B5F5F4261636B696E674669656C641D3C4C6F6F6B7570536F757263653E6B5F5F4261636B696E674669656C641F3C506172616D6574657256616C75653E6B5F5F4261636B696E674669656C640101040400000203000004022553656C76654D65782E436F6D6D6F6E2E5368617265642E456E756D732E4461746154797065090000002D53656C76654D65782E436F6D6D6F6E2E5368617265642E456E756D732E4C6F676963616C4669656C6454797065090000000101860153797374656D2E4E756C6C61626C6560315B5B53656C76654D65782E436F6D6D6F6E2E424C4C2E44656661756C7445787072657373696F6E2C2053656C76654D65782E436F6D6D6F6E2E424C4C2C2056657273696F6E3D312E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C5D5D01013D53656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D4C6F6F6B7570536F757263652E51756572794C6F6F6B7570536F757263650200000002000000060A0000000950617469656E744964060B0000000750617469656E7405F4FFFFFF2553656C76654D65782E436F6D6D6F6E2E5368617265642E456E756D732E4461746154797065010000000776616C75655F5F0008090000000000000005F3FFFFFF2D53656C76654D65782E436F6D6D6F6E2E5368617265642E456E756D732E4C6F676963616C4669656C6454797065010000000776616C75655F5F0008090000000000000000000A0A0001090E0000000A050E0000003D53656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D4C6F6F6B7570536F757263652E51756572794C6F6F6B7570536F75726365010000001A3C5175657279496E666F3E6B5F5F4261636B696E674669656C64042353656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E5175657279496E666F0200000002000000090F000000010F0000000300000006100000006453454C4543542070617469656E745F69642C206C6173745F6E616D65207C7C20272C2027207C7C2066697273745F6E616D652046524F4D2070617469656E742057484552452064656C6574655F64617465204953204E554C4C204F5244455220425920320911000000011100000006000000091200000000000000000000000712000000000100000000000000042953656C76654D65782E436F6D6D6F6E2E424C4C2E51756572792E506172616D6574657250726F6D7074020000000B',
     'seed', sysdate);
-- The admin user indexes every image type through one image role.
INSERT INTO img_role (name, active, create_user, create_date) VALUES ('All Images', 1, 'seed', sysdate);
INSERT INTO img_role_user (dravivel_user_id, img_role_id, create_user, create_date) VALUES (1, 1, 'seed', sysdate);
INSERT INTO img_access (img_role_id, img_type_id, add_image, edit_image, delete_image, print_image, create_user, create_date)
    SELECT 1, img_type_id, 1, 1, 1, 1, 'seed', sysdate FROM img_type;
INSERT INTO encounter_tag (name, active, create_user, create_date) VALUES
    ('Walk-in', 1, 'seed', sysdate);
INSERT INTO referral_urgency (name, active, create_user, create_date) VALUES
    ('Routine', 1, 'seed', sysdate), ('Urgent', 1, 'seed', sysdate);
INSERT INTO referral_scope (name, active, create_user, create_date) VALUES
    ('Evaluate', 1, 'seed', sysdate), ('Evaluate and Treat', 1, 'seed', sysdate);
INSERT INTO referral_contact_type (name, active, create_user, create_date) VALUES
    ('Phone', 1, 'seed', sysdate), ('Letter', 1, 'seed', sysdate);
INSERT INTO task_tag (tag, task_type, requires_sign_off, active, default_criticality, sign_off_type, create_user, create_date) VALUES
    ('General', 2, 0, 1, 2, NULL, 'seed', sysdate), ('Review Lab Result', 4, 1, 1, 1, 0, 'seed', sysdate),
    ('Sign Off Encounter', 12, 1, 1, 1, 0, 'seed', sysdate);
INSERT INTO patient_log_tag (tag, log_type, active, create_user, create_date) VALUES
    ('Phone Call', 0, 1, 'seed', sysdate), ('Clinical Note', 1, 1, 'seed', sysdate);
INSERT INTO patient_alert_tag (tag, alert_type, default_criticality, active, create_user, create_date) VALUES
    ('General', 0, 0, 1, 'seed', sysdate), ('Clinical', 1, 1, 1, 'seed', sysdate);
INSERT INTO sport (name, active, create_user, create_date) VALUES
    ('Soccer', 1, 'seed', sysdate), ('Basketball', 1, 'seed', sysdate);
INSERT INTO sport_status (name, active, create_user, create_date) VALUES
    ('Full', 1, 'seed', sysdate), ('Limited', 1, 'seed', sysdate), ('Out', 1, 'seed', sysdate);
INSERT INTO sport_season (name, active, create_user, create_date) VALUES
    ('Fall', 1, 'seed', sysdate), ('Spring', 1, 'seed', sysdate);
INSERT INTO body_area (name, active, create_user, create_date) VALUES
    ('Lower Extremity', 1, 'seed', sysdate);
INSERT INTO body_part (body_area_id, name, preventive, active, create_user, create_date) VALUES
    (1, 'Knee', 0, 1, 'seed', sysdate), (1, 'Ankle', 0, 1, 'seed', sysdate);
-- Injury lookups: the injuries of each body part with their sites, the severities and the sides the
-- injury editor offers (no lookup editor takes them).
INSERT INTO injury (body_part_id, name, active, create_user, create_date) VALUES
    (1, 'ACL Sprain', 1, 'seed', sysdate), (1, 'Meniscus Tear', 1, 'seed', sysdate), (1, 'Contusion', 1, 'seed', sysdate),
    (2, 'Lateral Ankle Sprain', 1, 'seed', sysdate), (2, 'Fracture', 1, 'seed', sysdate);
INSERT INTO injury_site (injury_id, name, active, create_user, create_date) VALUES
    (1, 'Anterior Cruciate Ligament', 1, 'seed', sysdate), (2, 'Medial Meniscus', 1, 'seed', sysdate),
    (2, 'Lateral Meniscus', 1, 'seed', sysdate), (3, 'Patella', 1, 'seed', sysdate),
    (4, 'Anterior Talofibular Ligament', 1, 'seed', sysdate), (4, 'Calcaneofibular Ligament', 1, 'seed', sysdate),
    (5, 'Lateral Malleolus', 1, 'seed', sysdate), (5, 'Medial Malleolus', 1, 'seed', sysdate);
INSERT INTO injury_severity (name, active, create_user, create_date) VALUES
    ('Mild', 1, 'seed', sysdate), ('Moderate', 1, 'seed', sysdate), ('Severe', 1, 'seed', sysdate);
INSERT INTO injury_side (name, active, create_user, create_date) VALUES
    ('Left', 1, 'seed', sysdate), ('Right', 1, 'seed', sysdate), ('Bilateral', 1, 'seed', sysdate);
INSERT INTO result_status (result_status_type, name, active, create_user, create_date) VALUES
    (0, 'Preliminary', 1, 'seed', sysdate), (0, 'Final', 1, 'seed', sysdate),
    (1, 'Preliminary', 1, 'seed', sysdate), (1, 'Final', 1, 'seed', sysdate);
-- The ranges a vital reading is coloured by (one record for the clinic).
INSERT INTO vital_range (weight_min_us, weight_max_us, weight_min_metric, weight_max_metric, temp_min_us, temp_max_us,
                         temp_min_metric, temp_max_metric, pulse_min, pulse_max, systolic_min, systolic_max, diastolic_min,
                         diastolic_max, bmi_min, bmi_max, respiration_min, respiration_max, oximetry_min, oximetry_max,
                         create_user, create_date)
VALUES (90, 300, 40, 136, 97.0, 99.5, 36.1, 37.5, 60, 100, 90, 140, 60, 90, 18.5, 25.0, 12, 20, 95.0, 100.0, 'seed', sysdate);
-- The codes the encounter's finders offer: a few diagnoses (ICD-10), labs, radiology orders and procedures; a health resource to give.
INSERT INTO diagnostic_code (dsm_iv, diagnostic_code_type, code, description, create_problem, active, searchable, restricted, create_user, create_date) VALUES
    (0, 2, 'J02.9', 'Acute pharyngitis, unspecified', 1, 1, 1, 0, 'seed', sysdate),
    (0, 2, 'R05.9', 'Cough, unspecified', 1, 1, 1, 0, 'seed', sysdate),
    (0, 2, 'I10', 'Essential (primary) hypertension', 1, 1, 1, 0, 'seed', sysdate);
INSERT INTO clinical_code (type_discrim, code, code_type, code_source, description, show_on_statement, searchable, active, restricted, billable, create_user, create_date) VALUES
    ('LabCodeBLL', '85025', 2, 0, 'Complete blood count with differential', 0, 1, 1, 0, 1, 'seed', sysdate),
    ('LabCodeBLL', '87880', 2, 0, 'Rapid strep test', 0, 1, 1, 0, 1, 'seed', sysdate),
    ('RadiologyCodeBLL', '71046', 3, 0, 'Chest x-ray, 2 views', 0, 1, 1, 0, 1, 'seed', sysdate),
    ('ProcedureCodeBLL', '99213', 0, 0, 'Office visit, established patient, low complexity', 0, 1, 1, 0, 1, 'seed', sysdate),
    ('ProcedureCodeBLL', '96372', 0, 0, 'Therapeutic injection', 0, 1, 1, 0, 1, 'seed', sysdate);
INSERT INTO health_resource (name, description, contents, file_name, restricted, active, create_user, create_date) VALUES
    ('Sore Throat Care', 'Caring for a sore throat at home', 'Rest, drink warm fluids and see the clinic again if the fever lasts more than three days.',
     'sore-throat.txt', 0, 1, 'seed', sysdate);
-- Drugs and local inventory. The drug finder's drugs (MEDICATION_FINDER_VIEW; its TYPE is the drug database's
-- level, FDBDrugType: 0 name, 1 name and form, 2 name, form and strength, 3 package; its MEDICATION_TYPE the
-- finder that offers it: 0 in-house, 1 outside pharmacy, 2 local inventory), which the drug database stand-in
-- searches too: amoxicillin at each level for outside pharmacies, ibuprofen from the in-house pharmacy, and
-- cephalexin kept in local inventory by its code (the same MEDID), with a lot of 100 capsules on hand.
INSERT INTO clinical_code (type_discrim, code, code_type, code_source, description, short_description, fee, show_on_statement,
                           searchable, active, restricted, billable, units, package_size, on_hand, default_days_supply,
                           default_refills, default_sig, default_quantity, medid, pmid, labeler, custom_medication,
                           include_in_local_inventory, create_user, create_date) VALUES
    ('LocalInventoryMedCodeBLL', '00093-3147-01', 4, 0, 'Cephalexin 500 mg capsule, bottle of 100', 'Cephalexin 500 mg capsule', 12.00, 1,
     1, 1, 0, 1, 'capsule', 100, 100, 10, 1, 'Take 1 capsule by mouth 4 times a day for 10 days', 40, 30001, '93314701', 'Teva', 0,
     1, 'seed', sysdate);
INSERT INTO li_lot (starting_units, clinical_code_id, remaining_units, date_received, expiration_date, supplier, lot_number, cost, active,
                    create_user, create_date)
    SELECT 100, clinical_code_id, 100, sysdate, DATE '2030-12-31', 'Teva', 'CX2401', 0.20, 1, 'seed', sysdate
    FROM clinical_code WHERE type_discrim = 'LocalInventoryMedCodeBLL' AND medid = 30001;
INSERT INTO medication_finder_view (medid, description, sig, refills, days_supply, quantity, quantity_units, pmid, type, ndc, form,
                                    strength, route, package_description, labeler, package_size, fee, on_hand, clinical_code_id,
                                    code, input_code, medication_type, dispensable_description, billable, show_on_statement, custom) VALUES
    (10001, 'Amoxicillin', NULL, NULL, NULL, NULL, NULL, NULL, 0, NULL, NULL,
     NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, NULL, 0, 0, 0),
    (10002, 'Amoxicillin oral capsule', NULL, NULL, NULL, NULL, NULL, NULL, 1, NULL, 'capsule',
     NULL, 'oral', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, NULL, 0, 0, 0),
    (10003, 'Amoxicillin 500 mg capsule', 'Take 1 capsule by mouth 3 times a day for 10 days', 0, 10, 30, 'capsule', NULL, 2, NULL, 'capsule',
     '500 mg', 'oral', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, 'Amoxicillin 500 mg capsule', 0, 0, 0),
    (10004, 'Amoxicillin 500 mg capsule, bottle of 30', 'Take 1 capsule by mouth 3 times a day for 10 days', 0, 10, 30, 'capsule', '93310905', 3, '00093-3109-05', 'capsule',
     '500 mg', 'oral', 'bottle, 30', 'Teva', 30, NULL, NULL, NULL, '00093-3109-05', NULL, 1, 'Amoxicillin 500 mg capsule', 0, 0, 0),
    (20001, 'Ibuprofen 400 mg tablet', 'Take 1 tablet by mouth every 6 hours as needed for pain', 0, 5, 20, 'tablet', NULL, 2, NULL, 'tablet',
     '400 mg', 'oral', NULL, NULL, NULL, 6.00, NULL, NULL, NULL, NULL, 0, 'Ibuprofen 400 mg tablet', 1, 1, 0);
INSERT INTO medication_finder_view (medid, description, sig, refills, days_supply, quantity, quantity_units, pmid, type, ndc, form,
                                    strength, route, package_description, labeler, package_size, fee, on_hand, clinical_code_id,
                                    code, input_code, medication_type, dispensable_description, billable, show_on_statement, custom)
    SELECT medid, description, default_sig, default_refills, default_days_supply, default_quantity, units, pmid, 3, code, 'capsule',
           '500 mg', 'oral', 'bottle, 100', labeler, package_size, fee, on_hand, clinical_code_id,
           code, NULL, 2, short_description, billable, show_on_statement, custom_medication
    FROM clinical_code WHERE type_discrim = 'LocalInventoryMedCodeBLL' AND medid = 30001;
-- A form to fill in an encounter, in its folder (its objects as the forms engine's XML), and a scenario that codes a
-- diagnosis and orders a lab.
INSERT INTO frm_group (name, create_user, create_date) VALUES ('Exams', 'seed', sysdate);
INSERT INTO frm (frm_group_id, name, form_type, active, definition, create_user, create_date) VALUES
    (1, 'Throat Exam', 0, 1, '<Form><CheckBox Id="fever" Text="Fever"><Selection SelectionID="1" SelectionValue="true" /><Selection SelectionID="2" SelectionValue="false" /></CheckBox><Text Id="tonsils" Text="Tonsils" /></Form>',
     'seed', sysdate);
INSERT INTO scenario (name, category, description, is_divisional, temporary, active, create_user, create_date) VALUES
    ('Strep Throat', 'ENT', 'Pharyngitis with a rapid strep test', 1, 0, 1, 'seed', sysdate);
INSERT INTO scenario_diagnosis (scenario_id, diagnostic_code_id, scenario_seq, create_user, create_date) VALUES (1, 1, 1, 'seed', sysdate);
INSERT INTO scenario_code (scenario_id, code_id, units, type_discrim, create_user, create_date) VALUES (1, 2, 1, 'ScenarioLabBLL', 'seed', sysdate);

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
-- The encounter editor reads the web report's setting for the encounter it opens.
UPDATE pref_def SET uses_division_of_source_object = 1 WHERE name = 'EnableWebEncounterSummaryReport';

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

-- The privileges the immunization records (TB tests, titers, exemptions, exposures, ...) check, granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('PatientImmunizationAdd', 2, 'Patient Immunization Add', 'true'), ('PatientImmunizationEdit', 2, 'Patient Immunization Edit', 'true'),
    ('PatientImmunizationDelete', 2, 'Patient Immunization Delete', 'true');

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

-- Reports: who may author them (no one by default) and run them (everyone); printing a label, granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('AuthorReports', 2, 'Author Reports', 'false'),
    ('ReportAccess', 2, 'Run Reports', 'true'),
    ('LabelPrint', 2, 'Print Labels', 'true');

-- The rights on each record type the preference and lookup screens ask about (View to Audit), granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('MedicationFavoriteView', 2, 'MedicationFavorite View', 'true'),
    ('MedicationFavoriteAdd', 2, 'MedicationFavorite Add', 'true'),
    ('MedicationFavoriteEdit', 2, 'MedicationFavorite Edit', 'true'),
    ('MedicationFavoriteDelete', 2, 'MedicationFavorite Delete', 'true'),
    ('MedicationFavoriteAudit', 2, 'MedicationFavorite Audit', 'true'),
    ('MedicationFillAdd', 2, 'MedicationFill Add', 'true'),
    ('MedicationFillEdit', 2, 'MedicationFill Edit', 'true'),
    ('MedicationFillDelete', 2, 'MedicationFill Delete', 'true'),
    ('MedicationFillAudit', 2, 'MedicationFill Audit', 'true'),
    ('KitTemplateView', 2, 'KitTemplate View', 'true'),
    ('KitTemplateAdd', 2, 'KitTemplate Add', 'true'),
    ('KitTemplateEdit', 2, 'KitTemplate Edit', 'true'),
    ('KitTemplateDelete', 2, 'KitTemplate Delete', 'true'),
    ('KitTemplateAudit', 2, 'KitTemplate Audit', 'true'),
    ('AcademicSchoolView', 2, 'AcademicSchool View', 'true'),
    ('AcademicSchoolAdd', 2, 'AcademicSchool Add', 'true'),
    ('AcademicSchoolEdit', 2, 'AcademicSchool Edit', 'true'),
    ('AcademicSchoolDelete', 2, 'AcademicSchool Delete', 'true'),
    ('AcademicSchoolAudit', 2, 'AcademicSchool Audit', 'true'),
    ('AcademicDivisionView', 2, 'AcademicDivision View', 'true'),
    ('AcademicDivisionAdd', 2, 'AcademicDivision Add', 'true'),
    ('AcademicDivisionEdit', 2, 'AcademicDivision Edit', 'true'),
    ('AcademicDivisionDelete', 2, 'AcademicDivision Delete', 'true'),
    ('AcademicDivisionAudit', 2, 'AcademicDivision Audit', 'true'),
    ('ResidenceStatusView', 2, 'ResidenceStatus View', 'true'),
    ('ResidenceStatusAdd', 2, 'ResidenceStatus Add', 'true'),
    ('ResidenceStatusEdit', 2, 'ResidenceStatus Edit', 'true'),
    ('ResidenceStatusDelete', 2, 'ResidenceStatus Delete', 'true'),
    ('ResidenceStatusAudit', 2, 'ResidenceStatus Audit', 'true'),
    ('CountryView', 2, 'Country View', 'true'),
    ('CountryAdd', 2, 'Country Add', 'true'),
    ('CountryEdit', 2, 'Country Edit', 'true'),
    ('CountryDelete', 2, 'Country Delete', 'true'),
    ('CountryAudit', 2, 'Country Audit', 'true'),
    ('PreferredLanguageView', 2, 'PreferredLanguage View', 'true'),
    ('PreferredLanguageAdd', 2, 'PreferredLanguage Add', 'true'),
    ('PreferredLanguageEdit', 2, 'PreferredLanguage Edit', 'true'),
    ('PreferredLanguageDelete', 2, 'PreferredLanguage Delete', 'true'),
    ('PreferredLanguageAudit', 2, 'PreferredLanguage Audit', 'true'),
    ('EthnicityView', 2, 'Ethnicity View', 'true'),
    ('EthnicityAdd', 2, 'Ethnicity Add', 'true'),
    ('EthnicityEdit', 2, 'Ethnicity Edit', 'true'),
    ('EthnicityDelete', 2, 'Ethnicity Delete', 'true'),
    ('EthnicityAudit', 2, 'Ethnicity Audit', 'true'),
    ('RaceView', 2, 'Race View', 'true'),
    ('RaceAdd', 2, 'Race Add', 'true'),
    ('RaceEdit', 2, 'Race Edit', 'true'),
    ('RaceDelete', 2, 'Race Delete', 'true'),
    ('RaceAudit', 2, 'Race Audit', 'true'),
    ('InventoryLocationView', 2, 'InventoryLocation View', 'true'),
    ('InventoryLocationAdd', 2, 'InventoryLocation Add', 'true'),
    ('InventoryLocationEdit', 2, 'InventoryLocation Edit', 'true'),
    ('InventoryLocationDelete', 2, 'InventoryLocation Delete', 'true'),
    ('InventoryLocationAudit', 2, 'InventoryLocation Audit', 'true'),
    ('TaskTagView', 2, 'TaskTag View', 'true'),
    ('TaskTagAdd', 2, 'TaskTag Add', 'true'),
    ('TaskTagEdit', 2, 'TaskTag Edit', 'true'),
    ('TaskTagDelete', 2, 'TaskTag Delete', 'true'),
    ('TaskTagAudit', 2, 'TaskTag Audit', 'true'),
    ('EligibilityView', 2, 'Eligibility View', 'true'),
    ('EligibilityAdd', 2, 'Eligibility Add', 'true'),
    ('EligibilityEdit', 2, 'Eligibility Edit', 'true'),
    ('EligibilityDelete', 2, 'Eligibility Delete', 'true'),
    ('EligibilityAudit', 2, 'Eligibility Audit', 'true'),
    ('LabResultDetailView', 2, 'LabResultDetail View', 'true'),
    ('LabResultDetailAdd', 2, 'LabResultDetail Add', 'true'),
    ('LabResultDetailEdit', 2, 'LabResultDetail Edit', 'true'),
    ('LabResultDetailDelete', 2, 'LabResultDetail Delete', 'true'),
    ('LabResultDetailAudit', 2, 'LabResultDetail Audit', 'true'),
    ('ProcedureView', 2, 'Procedure View', 'true'),
    ('ProcedureAdd', 2, 'Procedure Add', 'true'),
    ('ProcedureEdit', 2, 'Procedure Edit', 'true'),
    ('ProcedureDelete', 2, 'Procedure Delete', 'true'),
    ('ProcedureAudit', 2, 'Procedure Audit', 'true'),
    ('RadiologyView', 2, 'Radiology View', 'true'),
    ('RadiologyAdd', 2, 'Radiology Add', 'true'),
    ('RadiologyEdit', 2, 'Radiology Edit', 'true'),
    ('RadiologyDelete', 2, 'Radiology Delete', 'true'),
    ('RadiologyAudit', 2, 'Radiology Audit', 'true'),
    ('ImmunizationView', 2, 'Immunization View', 'true'),
    ('ImmunizationAdd', 2, 'Immunization Add', 'true'),
    ('ImmunizationEdit', 2, 'Immunization Edit', 'true'),
    ('ImmunizationDelete', 2, 'Immunization Delete', 'true'),
    ('ImmunizationAudit', 2, 'Immunization Audit', 'true'),
    ('LabContainerView', 2, 'LabContainer View', 'true'),
    ('LabContainerAdd', 2, 'LabContainer Add', 'true'),
    ('LabContainerEdit', 2, 'LabContainer Edit', 'true'),
    ('LabContainerDelete', 2, 'LabContainer Delete', 'true'),
    ('LabContainerAudit', 2, 'LabContainer Audit', 'true'),
    ('LabStorageView', 2, 'LabStorage View', 'true'),
    ('LabStorageAdd', 2, 'LabStorage Add', 'true'),
    ('LabStorageEdit', 2, 'LabStorage Edit', 'true'),
    ('LabStorageDelete', 2, 'LabStorage Delete', 'true'),
    ('LabStorageAudit', 2, 'LabStorage Audit', 'true'),
    ('LabBodySiteView', 2, 'LabBodySite View', 'true'),
    ('LabBodySiteAdd', 2, 'LabBodySite Add', 'true'),
    ('LabBodySiteEdit', 2, 'LabBodySite Edit', 'true'),
    ('LabBodySiteDelete', 2, 'LabBodySite Delete', 'true'),
    ('LabBodySiteAudit', 2, 'LabBodySite Audit', 'true'),
    ('LabSpecimenTypeView', 2, 'LabSpecimenType View', 'true'),
    ('LabSpecimenTypeAdd', 2, 'LabSpecimenType Add', 'true'),
    ('LabSpecimenTypeEdit', 2, 'LabSpecimenType Edit', 'true'),
    ('LabSpecimenTypeDelete', 2, 'LabSpecimenType Delete', 'true'),
    ('LabSpecimenTypeAudit', 2, 'LabSpecimenType Audit', 'true'),
    ('CollectedLocationView', 2, 'CollectedLocation View', 'true'),
    ('CollectedLocationAdd', 2, 'CollectedLocation Add', 'true'),
    ('CollectedLocationEdit', 2, 'CollectedLocation Edit', 'true'),
    ('CollectedLocationDelete', 2, 'CollectedLocation Delete', 'true'),
    ('CollectedLocationAudit', 2, 'CollectedLocation Audit', 'true'),
    ('ImmunizationManufacturerView', 2, 'ImmunizationManufacturer View', 'true'),
    ('ImmunizationManufacturerAdd', 2, 'ImmunizationManufacturer Add', 'true'),
    ('ImmunizationManufacturerEdit', 2, 'ImmunizationManufacturer Edit', 'true'),
    ('ImmunizationManufacturerDelete', 2, 'ImmunizationManufacturer Delete', 'true'),
    ('ImmunizationManufacturerAudit', 2, 'ImmunizationManufacturer Audit', 'true'),
    ('ImmunizationReasonView', 2, 'ImmunizationReason View', 'true'),
    ('ImmunizationReasonAdd', 2, 'ImmunizationReason Add', 'true'),
    ('ImmunizationReasonEdit', 2, 'ImmunizationReason Edit', 'true'),
    ('ImmunizationReasonDelete', 2, 'ImmunizationReason Delete', 'true'),
    ('ImmunizationReasonAudit', 2, 'ImmunizationReason Audit', 'true'),
    ('ImmunizationRouteView', 2, 'ImmunizationRoute View', 'true'),
    ('ImmunizationRouteAdd', 2, 'ImmunizationRoute Add', 'true'),
    ('ImmunizationRouteEdit', 2, 'ImmunizationRoute Edit', 'true'),
    ('ImmunizationRouteDelete', 2, 'ImmunizationRoute Delete', 'true'),
    ('ImmunizationRouteAudit', 2, 'ImmunizationRoute Audit', 'true'),
    ('ImmunizationSiteView', 2, 'ImmunizationSite View', 'true'),
    ('ImmunizationSiteAdd', 2, 'ImmunizationSite Add', 'true'),
    ('ImmunizationSiteEdit', 2, 'ImmunizationSite Edit', 'true'),
    ('ImmunizationSiteDelete', 2, 'ImmunizationSite Delete', 'true'),
    ('ImmunizationSiteAudit', 2, 'ImmunizationSite Audit', 'true'),
    ('StateView', 2, 'State View', 'true'),
    ('StateAdd', 2, 'State Add', 'true'),
    ('StateEdit', 2, 'State Edit', 'true'),
    ('StateDelete', 2, 'State Delete', 'true'),
    ('StateAudit', 2, 'State Audit', 'true'),
    ('ModifierView', 2, 'Modifier View', 'true'),
    ('ModifierAdd', 2, 'Modifier Add', 'true'),
    ('ModifierEdit', 2, 'Modifier Edit', 'true'),
    ('ModifierDelete', 2, 'Modifier Delete', 'true'),
    ('ModifierAudit', 2, 'Modifier Audit', 'true'),
    ('PatientLogTagView', 2, 'PatientLogTag View', 'true'),
    ('PatientLogTagAdd', 2, 'PatientLogTag Add', 'true'),
    ('PatientLogTagEdit', 2, 'PatientLogTag Edit', 'true'),
    ('PatientLogTagDelete', 2, 'PatientLogTag Delete', 'true'),
    ('PatientLogTagAudit', 2, 'PatientLogTag Audit', 'true'),
    ('ReasonForAppointmentView', 2, 'ReasonForAppointment View', 'true'),
    ('ReasonForAppointmentAdd', 2, 'ReasonForAppointment Add', 'true'),
    ('ReasonForAppointmentEdit', 2, 'ReasonForAppointment Edit', 'true'),
    ('ReasonForAppointmentDelete', 2, 'ReasonForAppointment Delete', 'true'),
    ('ReasonForAppointmentAudit', 2, 'ReasonForAppointment Audit', 'true'),
    ('PlanView', 2, 'Plan View', 'true'),
    ('PlanAdd', 2, 'Plan Add', 'true'),
    ('PlanEdit', 2, 'Plan Edit', 'true'),
    ('PlanDelete', 2, 'Plan Delete', 'true'),
    ('PlanAudit', 2, 'Plan Audit', 'true'),
    ('PregnancyStatusView', 2, 'PregnancyStatus View', 'true'),
    ('PregnancyStatusAdd', 2, 'PregnancyStatus Add', 'true'),
    ('PregnancyStatusEdit', 2, 'PregnancyStatus Edit', 'true'),
    ('PregnancyStatusDelete', 2, 'PregnancyStatus Delete', 'true'),
    ('PregnancyStatusAudit', 2, 'PregnancyStatus Audit', 'true'),
    ('SiteView', 2, 'Site View', 'true'),
    ('SiteAdd', 2, 'Site Add', 'true'),
    ('SiteEdit', 2, 'Site Edit', 'true'),
    ('SiteDelete', 2, 'Site Delete', 'true'),
    ('SiteAudit', 2, 'Site Audit', 'true'),
    ('InstView', 2, 'Inst View', 'true'),
    ('InstAdd', 2, 'Inst Add', 'true'),
    ('InstEdit', 2, 'Inst Edit', 'true'),
    ('InstDelete', 2, 'Inst Delete', 'true'),
    ('InstAudit', 2, 'Inst Audit', 'true'),
    ('EncounterTagView', 2, 'EncounterTag View', 'true'),
    ('EncounterTagAdd', 2, 'EncounterTag Add', 'true'),
    ('EncounterTagEdit', 2, 'EncounterTag Edit', 'true'),
    ('EncounterTagDelete', 2, 'EncounterTag Delete', 'true'),
    ('EncounterTagAudit', 2, 'EncounterTag Audit', 'true'),
    ('EncounterPatientHealthView', 2, 'EncounterPatientHealth View', 'true'),
    ('EncounterPatientHealthAdd', 2, 'EncounterPatientHealth Add', 'true'),
    ('EncounterPatientHealthEdit', 2, 'EncounterPatientHealth Edit', 'true'),
    ('EncounterPatientHealthDelete', 2, 'EncounterPatientHealth Delete', 'true'),
    ('EncounterPatientHealthAudit', 2, 'EncounterPatientHealth Audit', 'true'),
    ('HealthResourceView', 2, 'HealthResource View', 'true'),
    ('HealthResourceAdd', 2, 'HealthResource Add', 'true'),
    ('HealthResourceEdit', 2, 'HealthResource Edit', 'true'),
    ('HealthResourceDelete', 2, 'HealthResource Delete', 'true'),
    ('HealthResourceAudit', 2, 'HealthResource Audit', 'true'),
    ('VitalView', 2, 'Vital View', 'true'),
    ('VitalAdd', 2, 'Vital Add', 'true'),
    ('VitalEdit', 2, 'Vital Edit', 'true'),
    ('VitalDelete', 2, 'Vital Delete', 'true'),
    ('VitalAudit', 2, 'Vital Audit', 'true'),
    ('PPDDefaultView', 2, 'PPDDefault View', 'true'),
    ('PPDDefaultAdd', 2, 'PPDDefault Add', 'true'),
    ('PPDDefaultEdit', 2, 'PPDDefault Edit', 'true'),
    ('PPDDefaultDelete', 2, 'PPDDefault Delete', 'true'),
    ('PPDDefaultAudit', 2, 'PPDDefault Audit', 'true'),
    ('PpdView', 2, 'Ppd View', 'true'),
    ('PpdAdd', 2, 'Ppd Add', 'true'),
    ('PpdEdit', 2, 'Ppd Edit', 'true'),
    ('PpdDelete', 2, 'Ppd Delete', 'true'),
    ('PpdAudit', 2, 'Ppd Audit', 'true'),
    ('DravivelUserGroupView', 2, 'DravivelUserGroup View', 'true'),
    ('DravivelUserGroupAdd', 2, 'DravivelUserGroup Add', 'true'),
    ('DravivelUserGroupEdit', 2, 'DravivelUserGroup Edit', 'true'),
    ('DravivelUserGroupDelete', 2, 'DravivelUserGroup Delete', 'true'),
    ('DravivelUserGroupAudit', 2, 'DravivelUserGroup Audit', 'true'),
    ('ClientStatusView', 2, 'ClientStatus View', 'true'),
    ('ClientStatusAdd', 2, 'ClientStatus Add', 'true'),
    ('ClientStatusEdit', 2, 'ClientStatus Edit', 'true'),
    ('ClientStatusDelete', 2, 'ClientStatus Delete', 'true'),
    ('ClientStatusAudit', 2, 'ClientStatus Audit', 'true'),
    ('SlotTypeView', 2, 'SlotType View', 'true'),
    ('SlotTypeAdd', 2, 'SlotType Add', 'true'),
    ('SlotTypeEdit', 2, 'SlotType Edit', 'true'),
    ('SlotTypeDelete', 2, 'SlotType Delete', 'true'),
    ('SlotTypeAudit', 2, 'SlotType Audit', 'true'),
    ('GroupAppointmentSeriesView', 2, 'GroupAppointmentSeries View', 'true'),
    ('GroupAppointmentSeriesAdd', 2, 'GroupAppointmentSeries Add', 'true'),
    ('GroupAppointmentSeriesEdit', 2, 'GroupAppointmentSeries Edit', 'true'),
    ('GroupAppointmentSeriesDelete', 2, 'GroupAppointmentSeries Delete', 'true'),
    ('GroupAppointmentSeriesAudit', 2, 'GroupAppointmentSeries Audit', 'true'),
    ('AdminApptTypeView', 2, 'AdminApptType View', 'true'),
    ('AdminApptTypeAdd', 2, 'AdminApptType Add', 'true'),
    ('AdminApptTypeEdit', 2, 'AdminApptType Edit', 'true'),
    ('AdminApptTypeDelete', 2, 'AdminApptType Delete', 'true'),
    ('AdminApptTypeAudit', 2, 'AdminApptType Audit', 'true'),
    ('AppointmentLookupView', 2, 'AppointmentLookup View', 'true'),
    ('AppointmentLookupAdd', 2, 'AppointmentLookup Add', 'true'),
    ('AppointmentLookupEdit', 2, 'AppointmentLookup Edit', 'true'),
    ('AppointmentLookupDelete', 2, 'AppointmentLookup Delete', 'true'),
    ('AppointmentLookupAudit', 2, 'AppointmentLookup Audit', 'true'),
    ('AppointmentTagView', 2, 'AppointmentTag View', 'true'),
    ('AppointmentTagAdd', 2, 'AppointmentTag Add', 'true'),
    ('AppointmentTagEdit', 2, 'AppointmentTag Edit', 'true'),
    ('AppointmentTagDelete', 2, 'AppointmentTag Delete', 'true'),
    ('AppointmentTagAudit', 2, 'AppointmentTag Audit', 'true'),
    ('AppointmentTypeView', 2, 'AppointmentType View', 'true'),
    ('AppointmentTypeAdd', 2, 'AppointmentType Add', 'true'),
    ('AppointmentTypeEdit', 2, 'AppointmentType Edit', 'true'),
    ('AppointmentTypeDelete', 2, 'AppointmentType Delete', 'true'),
    ('AppointmentTypeAudit', 2, 'AppointmentType Audit', 'true'),
    ('CancellationReasonView', 2, 'CancellationReason View', 'true'),
    ('CancellationReasonAdd', 2, 'CancellationReason Add', 'true'),
    ('CancellationReasonEdit', 2, 'CancellationReason Edit', 'true'),
    ('CancellationReasonDelete', 2, 'CancellationReason Delete', 'true'),
    ('CancellationReasonAudit', 2, 'CancellationReason Audit', 'true'),
    ('HolidayView', 2, 'Holiday View', 'true'),
    ('HolidayAdd', 2, 'Holiday Add', 'true'),
    ('HolidayEdit', 2, 'Holiday Edit', 'true'),
    ('HolidayDelete', 2, 'Holiday Delete', 'true'),
    ('HolidayAudit', 2, 'Holiday Audit', 'true'),
    ('LocationView', 2, 'Location View', 'true'),
    ('LocationAdd', 2, 'Location Add', 'true'),
    ('LocationEdit', 2, 'Location Edit', 'true'),
    ('LocationDelete', 2, 'Location Delete', 'true'),
    ('LocationAudit', 2, 'Location Audit', 'true'),
    ('StockImageView', 2, 'StockImage View', 'true'),
    ('StockImageAdd', 2, 'StockImage Add', 'true'),
    ('StockImageEdit', 2, 'StockImage Edit', 'true'),
    ('StockImageDelete', 2, 'StockImage Delete', 'true'),
    ('StockImageAudit', 2, 'StockImage Audit', 'true'),
    ('ImgTagView', 2, 'ImgTag View', 'true'),
    ('ImgTagAdd', 2, 'ImgTag Add', 'true'),
    ('ImgTagEdit', 2, 'ImgTag Edit', 'true'),
    ('ImgTagDelete', 2, 'ImgTag Delete', 'true'),
    ('ImgTagAudit', 2, 'ImgTag Audit', 'true'),
    ('ImgTypeView', 2, 'ImgType View', 'true'),
    ('ImgTypeAdd', 2, 'ImgType Add', 'true'),
    ('ImgTypeEdit', 2, 'ImgType Edit', 'true'),
    ('ImgTypeDelete', 2, 'ImgType Delete', 'true'),
    ('ImgTypeAudit', 2, 'ImgType Audit', 'true'),
    ('ResultStatusView', 2, 'ResultStatus View', 'true'),
    ('ResultStatusAdd', 2, 'ResultStatus Add', 'true'),
    ('ResultStatusEdit', 2, 'ResultStatus Edit', 'true'),
    ('ResultStatusDelete', 2, 'ResultStatus Delete', 'true'),
    ('ResultStatusAudit', 2, 'ResultStatus Audit', 'true'),
    ('RelationView', 2, 'Relation View', 'true'),
    ('RelationAdd', 2, 'Relation Add', 'true'),
    ('RelationEdit', 2, 'Relation Edit', 'true'),
    ('RelationDelete', 2, 'Relation Delete', 'true'),
    ('RelationAudit', 2, 'Relation Audit', 'true'),
    ('PatientFormAdd', 2, 'PatientForm Add', 'true'),
    ('PatientFormEdit', 2, 'PatientForm Edit', 'true'),
    ('PatientFormDelete', 2, 'PatientForm Delete', 'true'),
    ('PatientFormAudit', 2, 'PatientForm Audit', 'true'),
    ('ReferralInboundView', 2, 'ReferralInbound View', 'true'),
    ('ReferralInboundAdd', 2, 'ReferralInbound Add', 'true'),
    ('ReferralInboundAudit', 2, 'ReferralInbound Audit', 'true'),
    ('ReferralOutboundView', 2, 'ReferralOutbound View', 'true'),
    ('ReferralOutboundAdd', 2, 'ReferralOutbound Add', 'true'),
    ('ReferralOutboundEdit', 2, 'ReferralOutbound Edit', 'true'),
    ('ReferralOutboundDelete', 2, 'ReferralOutbound Delete', 'true'),
    ('ReferralOutboundAudit', 2, 'ReferralOutbound Audit', 'true'),
    ('ReferralScopeView', 2, 'ReferralScope View', 'true'),
    ('ReferralScopeAdd', 2, 'ReferralScope Add', 'true'),
    ('ReferralScopeEdit', 2, 'ReferralScope Edit', 'true'),
    ('ReferralScopeDelete', 2, 'ReferralScope Delete', 'true'),
    ('ReferralScopeAudit', 2, 'ReferralScope Audit', 'true'),
    ('ReferralInjuryTypeView', 2, 'ReferralInjuryType View', 'true'),
    ('ReferralInjuryTypeAdd', 2, 'ReferralInjuryType Add', 'true'),
    ('ReferralInjuryTypeEdit', 2, 'ReferralInjuryType Edit', 'true'),
    ('ReferralInjuryTypeDelete', 2, 'ReferralInjuryType Delete', 'true'),
    ('ReferralInjuryTypeAudit', 2, 'ReferralInjuryType Audit', 'true'),
    ('ReferralUrgencyView', 2, 'ReferralUrgency View', 'true'),
    ('ReferralUrgencyAdd', 2, 'ReferralUrgency Add', 'true'),
    ('ReferralUrgencyEdit', 2, 'ReferralUrgency Edit', 'true'),
    ('ReferralUrgencyDelete', 2, 'ReferralUrgency Delete', 'true'),
    ('ReferralUrgencyAudit', 2, 'ReferralUrgency Audit', 'true'),
    ('ReferralContactTypeView', 2, 'ReferralContactType View', 'true'),
    ('ReferralContactTypeAdd', 2, 'ReferralContactType Add', 'true'),
    ('ReferralContactTypeEdit', 2, 'ReferralContactType Edit', 'true'),
    ('ReferralContactTypeDelete', 2, 'ReferralContactType Delete', 'true'),
    ('ReferralContactTypeAudit', 2, 'ReferralContactType Audit', 'true'),
    ('PrivateNoteTypeView', 2, 'PrivateNoteType View', 'true'),
    ('PrivateNoteTypeAdd', 2, 'PrivateNoteType Add', 'true'),
    ('PrivateNoteTypeEdit', 2, 'PrivateNoteType Edit', 'true'),
    ('PrivateNoteTypeDelete', 2, 'PrivateNoteType Delete', 'true'),
    ('PrivateNoteTypeAudit', 2, 'PrivateNoteType Audit', 'true'),
    ('FeeScheduleView', 2, 'FeeSchedule View', 'true'),
    ('FeeScheduleAdd', 2, 'FeeSchedule Add', 'true'),
    ('FeeScheduleEdit', 2, 'FeeSchedule Edit', 'true'),
    ('FeeScheduleDelete', 2, 'FeeSchedule Delete', 'true'),
    ('FeeScheduleAudit', 2, 'FeeSchedule Audit', 'true'),
    ('DentalClaimSetupView', 2, 'DentalClaimSetup View', 'true'),
    ('DentalClaimSetupAdd', 2, 'DentalClaimSetup Add', 'true'),
    ('DentalClaimSetupEdit', 2, 'DentalClaimSetup Edit', 'true'),
    ('DentalClaimSetupDelete', 2, 'DentalClaimSetup Delete', 'true'),
    ('DentalClaimSetupAudit', 2, 'DentalClaimSetup Audit', 'true'),
    ('CMSClaimSetupView', 2, 'CMSClaimSetup View', 'true'),
    ('CMSClaimSetupAdd', 2, 'CMSClaimSetup Add', 'true'),
    ('CMSClaimSetupEdit', 2, 'CMSClaimSetup Edit', 'true'),
    ('CMSClaimSetupDelete', 2, 'CMSClaimSetup Delete', 'true'),
    ('CMSClaimSetupAudit', 2, 'CMSClaimSetup Audit', 'true'),
    ('EClaimSetupView', 2, 'EClaimSetup View', 'true'),
    ('EClaimSetupAdd', 2, 'EClaimSetup Add', 'true'),
    ('EClaimSetupEdit', 2, 'EClaimSetup Edit', 'true'),
    ('EClaimSetupDelete', 2, 'EClaimSetup Delete', 'true'),
    ('EClaimSetupAudit', 2, 'EClaimSetup Audit', 'true'),
    ('ReactionSeverityView', 2, 'ReactionSeverity View', 'true'),
    ('ReactionSeverityAdd', 2, 'ReactionSeverity Add', 'true'),
    ('ReactionSeverityEdit', 2, 'ReactionSeverity Edit', 'true'),
    ('ReactionSeverityDelete', 2, 'ReactionSeverity Delete', 'true'),
    ('ReactionSeverityAudit', 2, 'ReactionSeverity Audit', 'true');

-- The screens, menus and actions the UI and the Web API offer by privilege, granted by default.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('AddInLineAddendum', 2, 'Add In Line Addendum', 'true'),
    ('AppointmentAdd', 2, 'Appointment Add', 'true'),
    ('AppointmentAdministrativeAdd', 2, 'Appointment Administrative Add', 'true'),
    ('AppointmentDelete', 2, 'Appointment Delete', 'true'),
    ('AppointmentEdit', 2, 'Appointment Edit', 'true'),
    ('AppointmentViewPA', 2, 'Appointment View PA', 'true'),
    ('AuthorizeEPCS', 2, 'Authorize EPCS', 'true'),
    ('ClientListAccess', 2, 'Client List Access', 'true'),
    ('ClientListAdd', 2, 'Client List Add', 'true'),
    ('ClientListDelete', 2, 'Client List Delete', 'true'),
    ('ClientListEdit', 2, 'Client List Edit', 'true'),
    ('ClientListView', 2, 'Client List View', 'true'),
    ('CreateEncounterTask', 2, 'Create Encounter Task', 'true'),
    ('CreateGeneralTask', 2, 'Create General Task', 'true'),
    ('CreateImageIndexingTask', 2, 'Create Image Indexing Task', 'true'),
    ('CreateImmunizationTask', 2, 'Create Immunization Task', 'true'),
    ('CreateLabTask', 2, 'Create Lab Task', 'true'),
    ('CreateMedicationRefillTask', 2, 'Create Medication Refill Task', 'true'),
    ('CreateMedicationRenewalTask', 2, 'Create Medication Renewal Task', 'true'),
    ('CreateMedicationTask', 2, 'Create Medication Task', 'true'),
    ('CreatePatientFormTask', 2, 'Create Patient Form Task', 'true'),
    ('CreatePatientTask', 2, 'Create Patient Task', 'true'),
    ('CreateProcedureTask', 2, 'Create Procedure Task', 'true'),
    ('CreateRadiologyTask', 2, 'Create Radiology Task', 'true'),
    ('CreateReferralInboundTask', 2, 'Create Referral Inbound Task', 'true'),
    ('CreateReferralOutboundTask', 2, 'Create Referral Outbound Task', 'true'),
    ('CreateTreatmentPlanTask', 2, 'Create Treatment Plan Task', 'true'),
    ('DiagnosisAdd', 2, 'Diagnosis Add', 'true'),
    ('DiagnosisDelete', 2, 'Diagnosis Delete', 'true'),
    ('EditInterfaceLabResult', 2, 'Edit Interface Lab Result', 'true'),
    ('EnableEncounterPrivateNotes', 2, 'Enable Encounter Private Notes', 'true'),
    ('EncounterPatientHealthResourceAdd', 2, 'Encounter Patient Health Resource Add', 'true'),
    ('EncounterPatientHealthResourceDelete', 2, 'Encounter Patient Health Resource Delete', 'true'),
    ('EncounterPatientHealthResourceView', 2, 'Encounter Patient Health Resource View', 'true'),
    ('ImageIndexingWorkplaceView', 2, 'Image Indexing Workplace View', 'true'),
    ('InboundReferralAdd', 2, 'Inbound Referral Add', 'true'),
    ('InboundReferralDelete', 2, 'Inbound Referral Delete', 'true'),
    ('InboundReferralEdit', 2, 'Inbound Referral Edit', 'true'),
    ('LockManagerView', 2, 'Lock Manager View', 'true'),
    ('LookupEditorView', 2, 'Lookup Editor View', 'true'),
    ('ManageSharedGroups', 2, 'Manage Shared Groups', 'true'),
    ('MedicationDiscontinue', 2, 'Medication Discontinue', 'true'),
    ('MedicationFavoriteInstitutionalAdmin', 2, 'Medication Favorite Institutional Admin', 'true'),
    ('OutboundReferralAdd', 2, 'Outbound Referral Add', 'true'),
    ('OutboundReferralDelete', 2, 'Outbound Referral Delete', 'true'),
    ('OutboundReferralEdit', 2, 'Outbound Referral Edit', 'true'),
    ('PAEnableAppointments', 2, 'PA Enable Appointments', 'true'),
    ('PAEnableSecureMessages', 2, 'PA Enable Secure Messages', 'true'),
    ('PAEnableTasks', 2, 'PA Enable Tasks', 'true'),
    ('PatientAlertAccommodationAudit', 2, 'Patient Alert Accommodation Audit', 'true'),
    ('PatientAlertAccommodationDelete', 2, 'Patient Alert Accommodation Delete', 'true'),
    ('PatientAlertAccommodationEdit', 2, 'Patient Alert Accommodation Edit', 'true'),
    ('PatientAlertAccommodationView', 2, 'Patient Alert Accommodation View', 'true'),
    ('PatientAlertCaseTrackingAudit', 2, 'Patient Alert Case Tracking Audit', 'true'),
    ('PatientAlertCaseTrackingDelete', 2, 'Patient Alert Case Tracking Delete', 'true'),
    ('PatientAlertCaseTrackingEdit', 2, 'Patient Alert Case Tracking Edit', 'true'),
    ('PatientAlertCaseTrackingView', 2, 'Patient Alert Case Tracking View', 'true'),
    ('PatientAlertClinicalAudit', 2, 'Patient Alert Clinical Audit', 'true'),
    ('PatientAlertClinicalDelete', 2, 'Patient Alert Clinical Delete', 'true'),
    ('PatientAlertClinicalEdit', 2, 'Patient Alert Clinical Edit', 'true'),
    ('PatientAlertClinicalView', 2, 'Patient Alert Clinical View', 'true'),
    ('PatientAlertCounselingAudit', 2, 'Patient Alert Counseling Audit', 'true'),
    ('PatientAlertCounselingDelete', 2, 'Patient Alert Counseling Delete', 'true'),
    ('PatientAlertCounselingEdit', 2, 'Patient Alert Counseling Edit', 'true'),
    ('PatientAlertCounselingView', 2, 'Patient Alert Counseling View', 'true'),
    ('PatientAlertFinancialAudit', 2, 'Patient Alert Financial Audit', 'true'),
    ('PatientAlertFinancialDelete', 2, 'Patient Alert Financial Delete', 'true'),
    ('PatientAlertFinancialEdit', 2, 'Patient Alert Financial Edit', 'true'),
    ('PatientAlertFinancialView', 2, 'Patient Alert Financial View', 'true'),
    ('PatientAlertGeneralAudit', 2, 'Patient Alert General Audit', 'true'),
    ('PatientAlertGeneralDelete', 2, 'Patient Alert General Delete', 'true'),
    ('PatientAlertGeneralEdit', 2, 'Patient Alert General Edit', 'true'),
    ('PatientAlertGeneralView', 2, 'Patient Alert General View', 'true'),
    ('PatientAlertSchedulingAudit', 2, 'Patient Alert Scheduling Audit', 'true'),
    ('PatientAlertSchedulingDelete', 2, 'Patient Alert Scheduling Delete', 'true'),
    ('PatientAlertSchedulingEdit', 2, 'Patient Alert Scheduling Edit', 'true'),
    ('PatientAlertSchedulingView', 2, 'Patient Alert Scheduling View', 'true'),
    ('PatientAlertSportsMedicineAudit', 2, 'Patient Alert Sports Medicine Audit', 'true'),
    ('PatientAlertSportsMedicineDelete', 2, 'Patient Alert Sports Medicine Delete', 'true'),
    ('PatientAlertSportsMedicineEdit', 2, 'Patient Alert Sports Medicine Edit', 'true'),
    ('PatientAlertSportsMedicineView', 2, 'Patient Alert Sports Medicine View', 'true'),
    ('PatientAllergyDeactivate', 2, 'Patient Allergy Deactivate', 'true'),
    ('PatientAppointmentView', 2, 'Patient Appointment View', 'true'),
    ('PatientContactEdit', 2, 'Patient Contact Edit', 'true'),
    ('PatientContactView', 2, 'Patient Contact View', 'true'),
    ('PatientDemoEdit', 2, 'Patient Demo Edit', 'true'),
    ('PatientGuarantorAdd', 2, 'Patient Guarantor Add', 'true'),
    ('PatientGuarantorEdit', 2, 'Patient Guarantor Edit', 'true'),
    ('PatientGuarantorView', 2, 'Patient Guarantor View', 'true'),
    ('PatientImageView', 2, 'Patient Image View', 'true'),
    ('PatientImmunizationAudit', 2, 'Patient Immunization Audit', 'true'),
    ('PatientLabResultDelete', 2, 'Patient Lab Result Delete', 'true'),
    ('PatientLabResultEdit', 2, 'Patient Lab Result Edit', 'true'),
    ('PatientLabResultView', 2, 'Patient Lab Result View', 'true'),
    ('PatientLogClinicalAudit', 2, 'Patient Log Clinical Audit', 'true'),
    ('PatientLogClinicalDelete', 2, 'Patient Log Clinical Delete', 'true'),
    ('PatientLogClinicalEdit', 2, 'Patient Log Clinical Edit', 'true'),
    ('PatientLogClinicalView', 2, 'Patient Log Clinical View', 'true'),
    ('PatientLogCounselingAudit', 2, 'Patient Log Counseling Audit', 'true'),
    ('PatientLogCounselingDelete', 2, 'Patient Log Counseling Delete', 'true'),
    ('PatientLogCounselingEdit', 2, 'Patient Log Counseling Edit', 'true'),
    ('PatientLogCounselingView', 2, 'Patient Log Counseling View', 'true'),
    ('PatientLogFinancialAudit', 2, 'Patient Log Financial Audit', 'true'),
    ('PatientLogFinancialDelete', 2, 'Patient Log Financial Delete', 'true'),
    ('PatientLogFinancialEdit', 2, 'Patient Log Financial Edit', 'true'),
    ('PatientLogFinancialView', 2, 'Patient Log Financial View', 'true'),
    ('PatientLogGeneralAudit', 2, 'Patient Log General Audit', 'true'),
    ('PatientLogGeneralDelete', 2, 'Patient Log General Delete', 'true'),
    ('PatientLogGeneralEdit', 2, 'Patient Log General Edit', 'true'),
    ('PatientLogGeneralView', 2, 'Patient Log General View', 'true'),
    ('PatientLogImmunizationAudit', 2, 'Patient Log Immunization Audit', 'true'),
    ('PatientLogImmunizationDelete', 2, 'Patient Log Immunization Delete', 'true'),
    ('PatientLogImmunizationEdit', 2, 'Patient Log Immunization Edit', 'true'),
    ('PatientLogImmunizationView', 2, 'Patient Log Immunization View', 'true'),
    ('PatientLogSchedulingAudit', 2, 'Patient Log Scheduling Audit', 'true'),
    ('PatientLogSchedulingDelete', 2, 'Patient Log Scheduling Delete', 'true'),
    ('PatientLogSchedulingEdit', 2, 'Patient Log Scheduling Edit', 'true'),
    ('PatientLogSchedulingView', 2, 'Patient Log Scheduling View', 'true'),
    ('PatientProcedureAdd', 2, 'Patient Procedure Add', 'true'),
    ('PatientProcedureDelete', 2, 'Patient Procedure Delete', 'true'),
    ('PatientProcedureEdit', 2, 'Patient Procedure Edit', 'true'),
    ('PatientRadiologyAdd', 2, 'Patient Radiology Add', 'true'),
    ('PatientRadiologyDelete', 2, 'Patient Radiology Delete', 'true'),
    ('PatientRadiologyEdit', 2, 'Patient Radiology Edit', 'true'),
    ('PatientRadiologyResultAdd', 2, 'Patient Radiology Result Add', 'true'),
    ('PatientRadiologyResultDelete', 2, 'Patient Radiology Result Delete', 'true'),
    ('PatientRadiologyResultEdit', 2, 'Patient Radiology Result Edit', 'true'),
    ('PatientRadiologyResultView', 2, 'Patient Radiology Result View', 'true'),
    ('PatientSecureMessageNew', 2, 'Patient Secure Message New', 'true'),
    ('PatientSecureMessageReassign', 2, 'Patient Secure Message Reassign', 'true'),
    ('PatientSecureMessageView', 2, 'Patient Secure Message View', 'true'),
    ('PatientWorkplaceView', 2, 'Patient Workplace View', 'true'),
    ('ProblemListView', 2, 'Problem List View', 'true'),
    ('SchedulingWpView', 2, 'Scheduling Wp View', 'true'),
    ('SportInjuryAdd', 2, 'Sport Injury Add', 'true'),
    ('SportInjuryEdit', 2, 'Sport Injury Edit', 'true'),
    ('SportInjuryView', 2, 'Sport Injury View', 'true'),
    ('ViewReportsWorkplace', 2, 'View Reports Workplace', 'true'),
    ('WebApiAccessProcedureGet', 2, 'Web Api Access Procedure Get', 'true'),
    ('WhiteboardEnable', 2, 'Whiteboard Enable', 'true');

-- The on/off options the screens read: code sets and review sections on, requirements and display extras off.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('AllergiesDefault', 2, 'Allergies Default', 'true'),
    ('CCAPSEnabled', 2, 'CCAPS Enabled', 'true'),
    ('ChartNoteAutoSavePA', 2, 'Chart Note Auto Save PA', 'false'),
    ('DefaultSnippetFoldersToOpen', 2, 'Default Snippet Folders To Open', 'true'),
    ('DefaultToSearchAllInHouseMeds', 2, 'Default To Search All In House Meds', 'false'),
    ('DisplaySlotWithReservedApptColor', 2, 'Display Slot With Reserved Appt Color', 'false'),
    ('DoNotShowLabEditorUponOrdering', 2, 'Do Not Show Lab Editor Upon Ordering', 'false'),
    ('EligibilityVerificationEnable', 2, 'Eligibility Verification Enable', 'true'),
    ('FamilyHistoryDefault', 2, 'Family History Default', 'true'),
    ('HospitalizationsDefault', 2, 'Hospitalizations Default', 'true'),
    ('IncludeDSMI510DiagnosticCodes', 2, 'Include DSMI510 Diagnostic Codes', 'true'),
    ('IncludeDSMI59DiagnosticCodes', 2, 'Include DSMI59 Diagnostic Codes', 'true'),
    ('IncludeDSMIVDiagnosticCodes', 2, 'Include DSMIV Diagnostic Codes', 'true'),
    ('IncludeICD10DiagnosticCodes', 2, 'Include ICD10 Diagnostic Codes', 'true'),
    ('IncludeICD9DiagnosticCodes', 2, 'Include ICD9 Diagnostic Codes', 'true'),
    ('InfoButton', 2, 'Info Button', 'true'),
    ('LinkProceduresToSportsInjuries', 2, 'Link Procedures To Sports Injuries', 'true'),
    ('MedicationsDefault', 2, 'Medications Default', 'true'),
    ('OBGYNDefault', 2, 'OBGYN Default', 'true'),
    ('OnlyCommonSigs', 2, 'Only Common Sigs', 'false'),
    ('PatientImmDisplayAddlDemo', 2, 'Patient Imm Display Addl Demo', 'false'),
    ('PreventOverbookColor', 2, 'Prevent Overbook Color', 'false'),
    ('ProblemsDefault', 2, 'Problems Default', 'true'),
    ('RegisterMobileAuth', 2, 'Register Mobile Auth', 'false'),
    ('RequireSupervisorForAllRx', 2, 'Require Supervisor For All Rx', 'false'),
    ('RequireSupervisorForEPCS', 2, 'Require Supervisor For EPCS', 'false'),
    ('ShowCancelledAppointments', 2, 'Show Cancelled Appointments', 'false'),
    ('SocialHistoryDefault', 2, 'Social History Default', 'true'),
    ('SurgeriesDefault', 2, 'Surgeries Default', 'true'),
    ('TraumasDefault', 2, 'Traumas Default', 'true'),
    ('UsePinAuthentication', 2, 'Use Pin Authentication', 'true');

-- The numbers the screens read: refresh seconds, check-in minutes, upload MB, drug review acks, chart templates.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('ChartNoteAutoSaveMinutesPA', 1, 'Chart Note Auto Save Minutes PA', '5'),
    ('CheckInNotificationLength', 1, 'Check In Notification Length', '15'),
    ('DURDuplicateTherapyAck', 1, 'DUR Duplicate Therapy Ack', '0'),
    ('DURFoodAck', 1, 'DUR Food Ack', '0'),
    ('DashboardRefreshInterval', 1, 'Dashboard Refresh Interval', '60'),
    ('DefaultApptChartTemplate', 1, 'Default Appt Chart Template', '1'),
    ('DefaultEncounterSummaryChartTemplate', 1, 'Default Encounter Summary Chart Template', '1'),
    ('DefaultImmChartTemplate', 1, 'Default Imm Chart Template', '1'),
    ('DefaultLabChartTemplate', 1, 'Default Lab Chart Template', '1'),
    ('DefaultOtherChartTemplate', 1, 'Default Other Chart Template', '1'),
    ('DefaultPharmacyChartTemplate', 1, 'Default Pharmacy Chart Template', '1'),
    ('DefaultRadChartTemplate', 1, 'Default Rad Chart Template', '1'),
    ('DefaultReferralChartTemplate', 1, 'Default Referral Chart Template', '1'),
    ('DefaultSportsMedicineChartTemplate', 1, 'Default Sports Medicine Chart Template', '1'),
    ('FutureCheckInBufferLength', 1, 'Future Check In Buffer Length', '15'),
    ('ImageIndexingThresholdForWarning', 1, 'Image Indexing Threshold For Warning', '10'),
    ('InventoryLocationDefault', 1, 'Inventory Location Default', NULL),
    ('ScheduleRefreshInterval', 1, 'Schedule Refresh Interval', '60');

-- The colours the screens read, as ARGB numbers: normal values black, high red, low blue.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('AbnormalHighColor', 1, 'Abnormal High Color', '-65536'),
    ('AbnormalLowColor', 1, 'Abnormal Low Color', '-16776961'),
    ('AlertTextColor', 1, 'Alert Text Color', '-65536'),
    ('BumpedApptColor', 1, 'Bumped Appt Color', '-8355712'),
    ('InLineAddendumColor', 1, 'In Line Addendum Color', '-16776961'),
    ('NormalColor', 1, 'Normal Color', '-16777216'),
    ('OverbookColor', 1, 'Overbook Color', '-65536');

-- The choices the screens read, by their number in the UI's enums.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('DefaultCodeSearchField', 1, 'Default Code Search Field', '1'),
    ('DefaultDiagnosticCodeType', 1, 'Default Diagnostic Code Type', '2'),
    ('DefaultPrescriptionFinderTab', 1, 'Default Prescription Finder Tab', '1'),
    ('DefaultTemperatureSite', 1, 'Default Temperature Site', '2'),
    ('ImmLotAllocationPopup', 1, 'Imm Lot Allocation Popup', '0'),
    ('RequiredFormFieldSignOffWarning', 1, 'Required Form Field Sign Off Warning', '0'),
    ('ReservedAppointmentDisplayType', 1, 'Reserved Appointment Display Type', '0');

-- The texts the screens read: the code information link and the private notes tab; the others unset.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('AppointmentLookupLabel', 0, 'Appointment Lookup Label', NULL),
    ('BarcodeStartChar', 0, 'Barcode Start Char', NULL),
    ('BarcodeStopChar', 0, 'Barcode Stop Char', NULL),
    ('IdenTrustAccountInfo', 0, 'Iden Trust Account Info', NULL),
    ('InfoButtonUrl', 0, 'Info Button Url', 'https://connect.medlineplus.gov/application'),
    ('PrivateNotesTabName', 0, 'Private Notes Tab Name', 'Private Notes');

-- The layouts and other saved forms the screens read (JSON, the navigation order, templates): none until saved.
INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('AddlDemoLayoutPA', 4, 'Addl Demo Layout PA', NULL),
    ('AppointmentFinderListLayoutPA', 4, 'Appointment Finder List Layout PA', NULL),
    ('ClientListLayoutPA', 4, 'Client List Layout PA', NULL),
    ('LabResultsTemplate', 5, 'Lab Results Template', NULL),
    ('OutboundReferralListLayoutPA', 4, 'Outbound Referral List Layout PA', NULL),
    ('OutsideProviderFinderListLayoutPA', 4, 'Outside Provider Finder List Layout PA', NULL),
    ('PATaskListLayout', 4, 'PA Task List Layout', NULL),
    ('PatientApptListLayoutPA', 4, 'Patient Appt List Layout PA', NULL),
    ('PatientEncounterListLayoutPA', 4, 'Patient Encounter List Layout PA', NULL),
    ('PatientLabListLayoutPA', 4, 'Patient Lab List Layout PA', NULL),
    ('PatientLabResultDetailsListLayoutPA', 4, 'Patient Lab Result Details List Layout PA', NULL),
    ('PatientLabResultListLayoutPA', 4, 'Patient Lab Result List Layout PA', NULL),
    ('PatientProcedureListLayoutPA', 4, 'Patient Procedure List Layout PA', NULL),
    ('PatientRadiologyListLayoutPA', 4, 'Patient Radiology List Layout PA', NULL),
    ('PatientWPNav', 5, 'Patient WP Nav', NULL),
    ('PlanFinderLayoutPA', 4, 'Plan Finder Layout PA', NULL),
    ('SecureMessageListLayoutPA', 4, 'Secure Message List Layout PA', NULL),
    ('VisibleAddlDemoFields', 5, 'Visible Addl Demo Fields', NULL),
    ('WhiteboardListLayout', 4, 'Whiteboard List Layout', NULL),
    ('WhiteboardSettings', 4, 'Whiteboard Settings', NULL);

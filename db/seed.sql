-- The rows a new database starts with: the institution, the preference definitions, and a user who
-- can sign in (user name admin, password TorsaNia1). Each user is also a database account whose
-- password is the user's password followed by _65AaC_ (the logon checks it by connecting).

INSERT INTO inst (name, label_institution, create_user, create_date)
VALUES ('TorsaNia Clinic', 'TorsaNia Clinic', 'seed', sysdate);

INSERT INTO pref_def (name, pref_storage_type, label, default_value) VALUES
    ('PasswordLifetimeInDays', 1, 'Password Lifetime in Days', '90'),
    ('DravivelUserPINVerificationEnabled', 2, 'PIN Verification Enabled', 'false'),
    ('MinPinLength', 1, 'Minimum PIN Length', '4');

INSERT INTO dravivel_user (user_name, last_name, first_name, active, is_administrator, torsania,
                           global_restricted_access, is_provider, type_discrim, create_user, create_date)
VALUES ('admin', 'Administrator', 'Clinic', 1, 1, 1, 1, 1, 'ProviderBLL', 'seed', sysdate);

CREATE USER 'admin'@'%' IDENTIFIED BY 'TorsaNia1_65AaC_';
GRANT SELECT ON torsania.* TO 'admin'@'%';

-- Seed data of the SQL Server stand-in written for IxreZa's tests (sample data, not real records): server logins, users and roles.
CREATE TABLE logins(name TEXT PRIMARY KEY, password TEXT, default_database TEXT);
CREATE TABLE database_principals(principal_id INTEGER PRIMARY KEY, name TEXT, type TEXT);
CREATE TABLE database_role_members(role_principal_id INTEGER, member_principal_id INTEGER);

INSERT INTO logins(name, password, default_database) VALUES
 ('ixadmin',  'Admin#2026',  'DiversityCollection_IxreZa'),
 ('ixeditor', 'Editor#2026', 'DiversityCollection_IxreZa'),
 ('ixexport', 'Export#2026', 'DiversityCollection_IxreZa'),
 ('ixleser',  'Leser#2026',  'DiversityCollection_IxreZa');

-- type 'S' = user (same name as its login), 'R' = role
INSERT INTO database_principals(principal_id, name, type) VALUES
 (5, 'ixadmin', 'S'),
 (6, 'ixeditor', 'S'),
 (7, 'ixexport', 'S'),
 (8, 'ixleser', 'S'),
 (9, 'Administrator', 'R'),
 (10, 'Editor', 'R'),
 (11, 'Exporter', 'R'),
 (16384, 'db_owner', 'R');

-- ixadmin: Administrator, db_owner; ixeditor: Editor; ixexport: Exporter; ixleser: no role (read-only)
INSERT INTO database_role_members(role_principal_id, member_principal_id) VALUES
 (9, 5),
 (16384, 5),
 (10, 6),
 (11, 7);

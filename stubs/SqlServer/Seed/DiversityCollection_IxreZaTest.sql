-- Seed data of the SQL Server stand-in written for IxreZa's tests (sample data, not real records): test copy of the collection database.
-- The stand-in first runs DiversityCollection_IxreZa.sql for it; only what differs stands here.
UPDATE ProjectProxy SET Project = 'Flora von Bayern (Test)' WHERE ProjectID = 1;

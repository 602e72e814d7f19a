-- Seed data of the SQL Server stand-in written for IxreZa's tests (sample data, not real records): literature references.
CREATE TABLE ReferenceTitle(RefID int PRIMARY KEY, Title nvarchar(255), Authors nvarchar(255), DateYear int, Periodical nvarchar(255));

-- ReferenceURI = 'http://tnt.diversityworkbench.de/References_IxreZa/' + RefID
INSERT INTO ReferenceTitle(RefID, Title, Authors, DateYear, Periodical) VALUES
 (1, 'Flora von Regensburg', 'Schmid, S.', 2015, 'Hoppea'),
 (2, 'Die Moore um Murnau', 'Huber, H.', 1999, 'Berichte der Bayerischen Botanischen Gesellschaft');

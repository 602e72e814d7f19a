-- Seed data of the SQL Server stand-in written for IxreZa's tests (sample data, not real records): taxon names of plants.
CREATE TABLE TaxonName(NameID int PRIMARY KEY, TaxonNameCache nvarchar(255));
CREATE TABLE TaxonSynonymy(NameID int, ProjectID int, SynNameID int);
CREATE TABLE TaxonAcceptedName(NameID int, ProjectID int);
CREATE TABLE TaxonHierarchy(NameID int, ProjectID int, NameParentID int);
CREATE TABLE TaxonNameListAnalysis(NameID int, ProjectID int, AnalysisID int, AnalysisValue nvarchar(50));

-- NameURI of a name = 'http://tnt.diversityworkbench.de/TaxonNames_Plants/' + NameID
INSERT INTO TaxonName(NameID, TaxonNameCache) VALUES
 (1000, 'Anemone L.'),
 (1001, 'Anemone nemorosa L.'),
 (1002, 'Anemonoides nemorosa (L.) Holub'),
 (1003, 'Anemone nemorosa subsp. nemorosa'),
 (1004, 'Anemone ranunculoides L.'),
 (1005, 'Pulsatilla vulgaris Mill.'),
 (1006, 'Anemone pulsatilla L.'),
 (1007, 'Pulsatilla vulgaris subsp. grandis (Wender.) Zämelis'),
 (1008, 'Carex nigra (L.) Reichard'),
 (1009, 'Carex fusca All.'),
 (1010, 'Carex acuta L.');

-- project 1128: accepted names, synonymy (NameID = synonym, SynNameID = its accepted name), hierarchy
INSERT INTO TaxonAcceptedName(NameID, ProjectID) VALUES
 (1000, 1128),
 (1001, 1128),
 (1003, 1128),
 (1004, 1128),
 (1005, 1128),
 (1007, 1128),
 (1008, 1128),
 (1010, 1128);

INSERT INTO TaxonSynonymy(NameID, ProjectID, SynNameID) VALUES
 (1002, 1128, 1001),
 (1006, 1128, 1005),
 (1009, 1128, 1008);

INSERT INTO TaxonHierarchy(NameID, ProjectID, NameParentID) VALUES
 (1001, 1128, 1000),
 (1004, 1128, 1000),
 (1003, 1128, 1001),
 (1007, 1128, 1005);

-- project 1129, analysis 2: status of the name ('x' marks a synonym; 'H' is mapped to 'I' by the program);
-- 1000, 1003, 1009 and 1010 have no status
INSERT INTO TaxonNameListAnalysis(NameID, ProjectID, AnalysisID, AnalysisValue) VALUES
 (1001, 1129, 2, 'I'),
 (1002, 1129, 2, 'x'),
 (1004, 1129, 2, 'I'),
 (1005, 1129, 2, 'H'),
 (1006, 1129, 2, 'x'),
 (1007, 1129, 2, 'N'),
 (1008, 1129, 2, 'I');

-- Seed data of the SQL Server stand-in written for IxreZa's tests (sample data, not real records): collection database with plant findings.
CREATE TABLE ProjectProxy(ProjectID int PRIMARY KEY, Project nvarchar(255));
CREATE TABLE ProjectUser(LoginName nvarchar(255), ProjectID int, ReadOnly bit);
CREATE TABLE UserProxy(LoginName nvarchar(255) PRIMARY KEY, CombinedNameCache nvarchar(255), DefaultProjectID int);
CREATE TABLE CollectionExternalDatasource(ExternalDatasourceID int PRIMARY KEY, ExternalDatasourceName nvarchar(255));
CREATE TABLE Collection(CollectionID int PRIMARY KEY, CollectionName nvarchar(255));
CREATE TABLE CollectionEvent(CollectionEventID INTEGER PRIMARY KEY, CollectorsEventNumber nvarchar(50), LocalityDescription nvarchar(255),
 HabitatDescription nvarchar(255), CollectionYear int, CollectionMonth int, CollectionDay int,
 CollectionEndYear int, CollectionEndMonth int, CollectionEndDay int);
CREATE TABLE CollectionEventLocalisation(CollectionEventID int, LocalisationSystemID int, Location1 nvarchar(255), Location2 nvarchar(255),
 LocationAccuracy nvarchar(50), AverageLatitudeCache float, AverageLongitudeCache float);
CREATE TABLE CollectionSpecimen(CollectionSpecimenID INTEGER PRIMARY KEY, CollectionEventID int, ExternalDatasourceID int,
 DataWithholdingReason nvarchar(255), AccessionNumber nvarchar(50), LogCreatedWhen datetime);
CREATE TABLE CollectionProject(CollectionSpecimenID int, ProjectID int);
CREATE TABLE CollectionAgent(CollectionSpecimenID int, CollectorsName nvarchar(255), CollectorsSequence int);
CREATE TABLE CollectionSpecimenReference(CollectionSpecimenID int, ReferenceID int, IdentificationUnitID int NULL,
 ReferenceTitle nvarchar(255), ReferenceURI nvarchar(255));
CREATE TABLE CollectionSpecimenPart(CollectionSpecimenID int, SpecimenPartID int, CollectionID int);
CREATE TABLE IdentificationUnitInPart(CollectionSpecimenID int, IdentificationUnitID int, SpecimenPartID int);
CREATE TABLE IdentificationUnit(CollectionSpecimenID int, IdentificationUnitID INTEGER PRIMARY KEY, LastIdentificationCache nvarchar(255),
 TaxonomicGroup nvarchar(50), Notes nvarchar(255));
CREATE TABLE Identification(CollectionSpecimenID int, IdentificationUnitID int, IdentificationSequence int, TaxonomicName nvarchar(255),
 NameURI nvarchar(255), IdentificationCategory nvarchar(50), IdentificationQualifier nvarchar(50), ResponsibleName nvarchar(255),
 Notes nvarchar(255), IdentificationYear int);
CREATE TABLE IdentificationUnitAnalysis(CollectionSpecimenID int, IdentificationUnitID int, AnalysisID int, AnalysisNumber nvarchar(50),
 AnalysisResult nvarchar(255), Notes nvarchar(255), ResponsibleName nvarchar(255), AnalysisDate nvarchar(50));
CREATE TABLE AnalysisResult(AnalysisID int, AnalysisResult nvarchar(255), DisplayText nvarchar(255));
CREATE TABLE CollIdentificationQualifier_Enum(Code nvarchar(50) PRIMARY KEY);

INSERT INTO ProjectProxy(ProjectID, Project) VALUES
 (1, 'Flora von Bayern'),
 (2, 'Kartierung Oberpfalz'),
 (3, 'Altdaten Herbar');

INSERT INTO ProjectUser(LoginName, ProjectID, ReadOnly) VALUES
 ('ixadmin', 1, 0), ('ixadmin', 2, 0), ('ixadmin', 3, 0),
 ('ixeditor', 1, 0), ('ixeditor', 2, 0), ('ixeditor', 3, 1),
 ('ixexport', 1, 0), ('ixexport', 2, 0),
 ('ixleser', 1, 0);

INSERT INTO UserProxy(LoginName, CombinedNameCache, DefaultProjectID) VALUES
 ('ixadmin', 'Admin, Anna', 1),
 ('ixeditor', 'Huber, Hans', 2),
 ('ixexport', 'Export, Erika', 1),
 ('ixleser', 'Leser, Lena', 1);

INSERT INTO CollectionExternalDatasource(ExternalDatasourceID, ExternalDatasourceName) VALUES
 (1, 'Artenschutzkartierung Bayern'),
 (2, 'Herbarium M Altdaten');

INSERT INTO Collection(CollectionID, CollectionName) VALUES
 (1, 'Botanische Staatssammlung München (M)'),
 (2, 'Herbarium Regensburg (REG)');

-- status values (AnalysisID 2)
INSERT INTO AnalysisResult(AnalysisID, AnalysisResult, DisplayText) VALUES
 (2, 'I', 'I - indigen'),
 (2, 'A', 'A - archäophytisch'),
 (2, 'N', 'N - neophytisch'),
 (2, 'U', 'U - unbeständig'),
 (2, '-', '- falsche Bestimmung');

INSERT INTO CollIdentificationQualifier_Enum(Code) VALUES
 ('cf. sp.'), ('cf. gen.'), ('aff.'), ('sp.');

-- events 6 and 7 lie outside Bavaria
INSERT INTO CollectionEvent(CollectionEventID, CollectorsEventNumber, LocalityDescription, HabitatDescription,
 CollectionYear, CollectionMonth, CollectionDay, CollectionEndYear, CollectionEndMonth, CollectionEndDay) VALUES
 (1, 'F-001', 'Perlacher Forst, Südteil', 'Eichen-Hainbuchenwald', 2019, 4, 12, NULL, NULL, NULL),
 (2, 'F-002', 'Isarauen bei Freising', 'Auwald', 2020, 4, 20, NULL, NULL, NULL),
 (3, 'F-003', 'Donauhänge bei Regensburg', 'Kalkmagerrasen', 2018, 3, 30, 2018, 4, 2),
 (4, 'F-004', 'Garchinger Heide', 'Kalkmagerrasen', 2021, 4, 5, NULL, NULL, NULL),
 (5, 'F-005', 'Waldnaabtal bei Windischeschenbach', 'Feuchtwiese', 2017, 6, 10, NULL, NULL, NULL),
 (6, 'F-006', 'Rheinaue bei Bingen', 'Auwald', 2016, 4, 1, NULL, NULL, NULL),
 (7, 'F-007', 'Schönbuch bei Tübingen', 'Buchenwald', 2015, 5, 2, NULL, NULL, NULL),
 (8, 'F-008', 'Murnauer Moos', 'Streuwiese', 1998, 7, 15, NULL, NULL, NULL);

-- system 3 = TK25 (Location1 sheet, Location2 quadrant), 8 = WGS84 (Location1 longitude, Location2 latitude, and the two caches),
-- 7 = place name (Location1)
INSERT INTO CollectionEventLocalisation(CollectionEventID, LocalisationSystemID, Location1, Location2, LocationAccuracy,
 AverageLatitudeCache, AverageLongitudeCache) VALUES
 (1, 3, '7935', '1', '5 m', NULL, NULL),
 (1, 8, '11.579', '48.056', '5 m', 48.056, 11.579),
 (1, 7, 'München', NULL, NULL, NULL, NULL),
 (2, 3, '7636', '21', '10 m', NULL, NULL),
 (2, 8, '11.76', '48.39', '10 m', 48.39, 11.76),
 (2, 7, 'Freising', NULL, NULL, NULL, NULL),
 (3, 3, '6938', '4', '25 m', NULL, NULL),
 (3, 8, '12.15', '49.03', '25 m', 49.03, 12.15),
 (3, 7, 'Regensburg', NULL, NULL, NULL, NULL),
 (4, 3, '7735', '3', '5 m', NULL, NULL),
 (4, 8, '11.651', '48.296', '5 m', 48.296, 11.651),
 (4, 7, 'Garching', NULL, NULL, NULL, NULL),
 (5, 3, '6238', '2', '50 m', NULL, NULL),
 (5, 8, '12.16', '49.785', '50 m', 49.785, 12.16),
 (5, 7, 'Windischeschenbach', NULL, NULL, NULL, NULL),
 (6, 3, '6013', '1', '100 m', NULL, NULL),
 (6, 8, '7.91', '49.97', '100 m', 49.97, 7.91),
 (6, 7, 'Bingen', NULL, NULL, NULL, NULL),
 (7, 3, '7420', '2', '100 m', NULL, NULL),
 (7, 8, '9.1', '48.57', '100 m', 48.57, 9.1),
 (7, 7, 'Tübingen', NULL, NULL, NULL, NULL),
 (8, 3, '8333', '2', '1 km', NULL, NULL),
 (8, 8, '11.185', '47.642', '1 km', 47.642, 11.185),
 (8, 7, 'Murnau', NULL, NULL, NULL, NULL);

-- specimen 9 is a second specimen at event 1, specimen 10 a second one at event 3; specimen 8 is withheld
INSERT INTO CollectionSpecimen(CollectionSpecimenID, CollectionEventID, ExternalDatasourceID, DataWithholdingReason, AccessionNumber, LogCreatedWhen) VALUES
 (1, 1, 1, NULL, 'M-0000101', '2024-03-01 10:00:00'),
 (2, 2, 1, NULL, NULL, '2024-03-01 10:00:00'),
 (3, 3, 1, NULL, 'M-0000103', '2024-03-01 10:00:00'),
 (4, 4, 2, NULL, NULL, '2024-03-01 10:00:00'),
 (5, 5, 1, NULL, NULL, '2024-03-01 10:00:00'),
 (6, 6, 2, NULL, NULL, '2024-05-17 09:30:00'),
 (7, 7, 2, NULL, NULL, '2024-05-17 09:30:00'),
 (8, 8, 2, 'Schutzstatus: Brutplatz', 'M-0000108', '2024-05-17 09:30:00'),
 (9, 1, 1, NULL, NULL, '2024-05-17 09:30:00'),
 (10, 3, 2, NULL, 'REG-0000110', '2024-05-17 09:30:00');

INSERT INTO CollectionProject(CollectionSpecimenID, ProjectID) VALUES
 (1, 1), (2, 1), (3, 1), (4, 1), (5, 1), (6, 1), (7, 1), (8, 1), (10, 1),
 (5, 2), (9, 2),
 (8, 3), (10, 3);

INSERT INTO CollectionAgent(CollectionSpecimenID, CollectorsName, CollectorsSequence) VALUES
 (1, 'Huber, Hans', 1),
 (2, 'Maier, Maria', 1), (2, 'Huber, Hans', 2),
 (3, 'Schmid, Sepp', 1), (3, 'Maier, Maria', 2), (3, 'Huber, Hans', 3), (3, 'Wagner, Willi', 4),
 (4, 'Maier, Maria', 1),
 (5, 'Schmid, Sepp', 1),
 (6, 'Wagner, Willi', 1),
 (7, 'Wagner, Willi', 1),
 (8, 'Huber, Hans', 1),
 (9, 'Schmid, Sepp', 1),
 (10, 'Maier, Maria', 1);

INSERT INTO CollectionSpecimenReference(CollectionSpecimenID, ReferenceID, IdentificationUnitID, ReferenceTitle, ReferenceURI) VALUES
 (3, 1, NULL, 'Flora von Regensburg', 'http://tnt.diversityworkbench.de/References_IxreZa/1'),
 (8, 2, NULL, 'Die Moore um Murnau', 'http://tnt.diversityworkbench.de/References_IxreZa/2');

INSERT INTO CollectionSpecimenPart(CollectionSpecimenID, SpecimenPartID, CollectionID) VALUES
 (1, 1, 1),
 (3, 1, 1),
 (8, 1, 1),
 (10, 1, 2);

INSERT INTO IdentificationUnitInPart(CollectionSpecimenID, IdentificationUnitID, SpecimenPartID) VALUES
 (1, 101, 1),
 (3, 103, 1),
 (8, 108, 1),
 (10, 110, 1);

-- one unit per specimen, IdentificationUnitID = 100 + CollectionSpecimenID; LastIdentificationCache = last TaxonomicName
INSERT INTO IdentificationUnit(CollectionSpecimenID, IdentificationUnitID, LastIdentificationCache, TaxonomicGroup, Notes) VALUES
 (1, 101, 'Anemone nemorosa L.', 'plant', 'häufig'),
 (2, 102, 'Anemonoides nemorosa (L.) Holub', 'plant', NULL),
 (3, 103, 'Anemone nemorosa subsp. nemorosa', 'plant', 'zerstreut'),
 (4, 104, 'Pulsatilla vulgaris Mill.', 'plant', 'wenige Exemplare'),
 (5, 105, 'Carex fusca All.', 'plant', 'häufig'),
 (6, 106, 'Anemone nemorosa L.', 'plant', NULL),
 (7, 107, 'Anemone pulsatilla L.', 'plant', NULL),
 (8, 108, 'Pulsatilla vulgaris subsp. grandis (Wender.) Zämelis', 'plant', 'selten'),
 (9, 109, 'Carex nigra (L.) Reichard', 'plant', NULL),
 (10, 110, 'Anemone nemorosa L.', 'plant', NULL);

INSERT INTO Identification(CollectionSpecimenID, IdentificationUnitID, IdentificationSequence, TaxonomicName, NameURI,
 IdentificationCategory, IdentificationQualifier, ResponsibleName, Notes, IdentificationYear) VALUES
 (1, 101, 1, 'Anemone nemorosa L.', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1001', 'determinavit', NULL, 'Huber, Hans', NULL, 2019),
 (2, 102, 1, 'Anemone ranunculoides L.', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1004', 'determinavit', NULL, 'Huber, Hans', NULL, 2020),
 (2, 102, 2, 'Anemonoides nemorosa (L.) Holub', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1002', 'confirmavit', NULL, 'Maier, Maria', 'Nachbestimmung', 2022),
 (3, 103, 1, 'Anemone nemorosa subsp. nemorosa', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1003', 'determinavit', NULL, 'Schmid, Sepp', NULL, 2018),
 (4, 104, 1, 'Pulsatilla vulgaris Mill.', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1005', 'determinavit', 'cf. sp.', 'Maier, Maria', NULL, 2021),
 (5, 105, 1, 'Carex fusca All.', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1009', 'determinavit', NULL, 'Schmid, Sepp', NULL, 2017),
 (6, 106, 1, 'Anemone nemorosa L.', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1001', 'determinavit', NULL, 'Wagner, Willi', NULL, 2016),
 (7, 107, 1, 'Anemone pulsatilla L.', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1006', 'determinavit', NULL, 'Wagner, Willi', NULL, 2015),
 (8, 108, 1, 'Pulsatilla vulgaris subsp. grandis (Wender.) Zämelis', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1007', 'determinavit', NULL, 'Huber, Hans', NULL, 1998),
 (9, 109, 1, 'Carex nigra (L.) Reichard', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1008', 'determinavit', NULL, 'Schmid, Sepp', NULL, 2019),
 (10, 110, 1, 'Anemone nemorosa L.', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1001', 'determinavit', NULL, 'Maier, Maria', NULL, 2018);

-- status (AnalysisID 2); units 103, 105, 107, 108 and 110 have none
INSERT INTO IdentificationUnitAnalysis(CollectionSpecimenID, IdentificationUnitID, AnalysisID, AnalysisNumber, AnalysisResult,
 Notes, ResponsibleName, AnalysisDate) VALUES
 (1, 101, 2, '1', 'I', NULL, 'Huber, Hans', NULL),
 (2, 102, 2, '1', 'I', NULL, 'Huber, Hans', NULL),
 (2, 102, 2, '2', 'A', 'nach Revision', 'Maier, Maria', NULL),
 (4, 104, 2, '1', 'I', NULL, 'Huber, Hans', NULL),
 (6, 106, 2, '1', 'I', NULL, 'Huber, Hans', NULL),
 (9, 109, 2, '1', 'N', NULL, 'Huber, Hans', NULL);

-- Seed data of the SQL Server stand-in written for IxreZa's tests (sample data, not real records): CYLAVAN cache database and its procedures.
CREATE TABLE TaxonCYLAVAN(NameID int, TaxonName nvarchar(255), NameURI nvarchar(255));
CREATE TABLE TaxonSynonymCYLAVAN(NameID int, SynNameID int);
CREATE TABLE ArtcodeTemp(Artcode nvarchar(20), NameID int, TaxonName nvarchar(255));
CREATE TABLE CYLAVAN_Artcode(Artcode nvarchar(20), NameID int, TaxonName nvarchar(255), Status nvarchar(50));
CREATE TABLE __Procedure(Name TEXT PRIMARY KEY, Body TEXT);

INSERT INTO TaxonCYLAVAN(NameID, TaxonName, NameURI) VALUES
 (1001, 'Anemone nemorosa L.', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1001'),
 (1004, 'Anemone ranunculoides L.', 'http://tnt.diversityworkbench.de/TaxonNames_Plants/1004');

INSERT INTO TaxonSynonymCYLAVAN(NameID, SynNameID) VALUES
 (1002, 1001);

-- ArtcodeTemp starts empty
INSERT INTO CYLAVAN_Artcode(Artcode, NameID, TaxonName, Status) VALUES
 ('ANE-NEM', 1001, 'Anemone nemorosa L.', 'gültig');

-- Bodies are T-SQL run by the stand-in's interpreter with this database as the current one.
INSERT INTO __Procedure(Name, Body) VALUES
 ('CYLAVAN_TransferTaxa',
'DELETE FROM TaxonCYLAVAN;
DELETE FROM TaxonSynonymCYLAVAN;
INSERT INTO TaxonCYLAVAN (NameID, TaxonName, NameURI)
 SELECT N.NameID, N.TaxonNameCache, ''http://tnt.diversityworkbench.de/TaxonNames_Plants/'' + CAST(N.NameID AS varchar(10))
 FROM [DiversityTaxonNames_Plants].[dbo].[TaxonName] AS N
 INNER JOIN [DiversityTaxonNames_Plants].[dbo].[TaxonAcceptedName] AS A ON A.NameID = N.NameID
 WHERE A.ProjectID = 1128;
INSERT INTO TaxonSynonymCYLAVAN (NameID, SynNameID)
 SELECT S.NameID, S.SynNameID
 FROM [DiversityTaxonNames_Plants].[dbo].[TaxonSynonymy] AS S
 WHERE S.ProjectID = 1128'),
 ('CYLAVAN_TransferInArtcode',
'INSERT INTO ArtcodeTemp (Artcode, NameID, TaxonName)
 SELECT ''T'' + CAST(T.NameID AS varchar(10)), T.NameID, T.TaxonName
 FROM TaxonCYLAVAN AS T
 WHERE T.NameID NOT IN (SELECT A.NameID FROM ArtcodeTemp AS A)'),
 ('CYLAVAN_AnpassungArtcodeTemp',
'INSERT INTO CYLAVAN_Artcode (Artcode, NameID, TaxonName, Status)
 SELECT T.Artcode, T.NameID, T.TaxonName, ''neu''
 FROM ArtcodeTemp AS T
 WHERE T.NameID NOT IN (SELECT C.NameID FROM CYLAVAN_Artcode AS C);
DELETE FROM ArtcodeTemp');

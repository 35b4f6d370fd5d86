-- Marina schema and seed, in the T-SQL that SQLite also runs.
CREATE TABLE [Categories] ([ID] INT, [IDLanguage] INT, [Description] NVARCHAR(100), PRIMARY KEY ([ID], [IDLanguage]));
INSERT INTO [Categories] VALUES (1, 1, 'Marine Electronics'), (2, 1, 'Boat Repair'), (3, 1, 'Yacht Charters'), (3, 2, 'Alquiler de Yates');

CREATE TABLE [Banners] ([ID] INT PRIMARY KEY, [IDArea] INT, [AreaIndex] INT, [ImageUrl] NVARCHAR(200));
INSERT INTO [Banners] VALUES (1, 1, 1, '~/images/banner_navtech.gif'), (2, 1, 2, '~/images/banner_keel.gif'), (3, 2, 1, '~/images/banner_classifieds.gif');

CREATE TABLE [Services] ([ID] INT PRIMARY KEY, [IDCategory] INT, [CompanyName] NVARCHAR(100), [Address] NVARCHAR(200),
  [City] NVARCHAR(50), [State] NVARCHAR(20), [ZIPCode] NVARCHAR(10), [Telephone1] NVARCHAR(20), [Telephone2] NVARCHAR(20),
  [Email] NVARCHAR(100), [Url] NVARCHAR(200), [Description] NVARCHAR(1000), [IDBanner] INT NULL);
INSERT INTO [Services] VALUES
  (1, 1, 'NavTech Electronics', '12 Marina Way', 'Fajardo', 'PR', '00738', '7875551234', '7875559876', 'sales@navtech.example', 'http://navtech.example', 'Radar, GPS and autopilot installs.', 1),
  (2, 1, 'Bright Signal Radio', '', '', '', '', '555123', '', '', 'www.brightsignal.example', 'VHF radios and antennas.', NULL),
  (3, 1, 'Deep Sonar Supply', '8 Dock St', 'Ceiba', 'PR', '00735', '', '', 'info@deepsonar.example', '', '', NULL),
  (4, 2, 'Keel and Hull Works', '40 Boatyard Rd', 'Fajardo', 'PR', '00738', '7875550001', '', 'yard@keelhull.example', 'https://keelhull.example', 'Fiberglass and gelcoat repairs.', 2),
  (5, 2, 'Prop Doctor', '', 'Naguabo', 'PR', '', '7875550002', '', '', '', 'Propeller reconditioning.', NULL),
  (6, 3, 'Island Charters', '1 Harbor Point', 'Fajardo', 'PR', '00738', '7875550003', '7875550004', 'book@islandcharters.example', 'islandcharters.example', 'Day trips to Culebra and Vieques.', NULL),
  (7, 3, '', '', '', '', '', '', '', '', '', '', NULL);

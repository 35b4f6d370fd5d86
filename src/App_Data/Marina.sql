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

CREATE TABLE [Makes] ([ID] INT PRIMARY KEY, [Description] NVARCHAR(100));
INSERT INTO [Makes] VALUES (1, 'Sea Ray'), (2, 'Boston Whaler'), (3, 'Bertram');

CREATE TABLE [Classifieds] ([ID] INT PRIMARY KEY, [IDMake] INT, [Title] NVARCHAR(100), [Year] INT, [Price] INT, [Length] INT,
  [Telephone] NVARCHAR(20), [Email] NVARCHAR(100), [Description] NVARCHAR(1000));
INSERT INTO [Classifieds] VALUES
  (1, 1, 'Sea Ray Sundancer 320', 2015, 85000, 32, '7875552001', 'owner1@mail.example', 'Twin engines, low hours.'),
  (2, 2, 'Boston Whaler Montauk 170', 2019, 38000, 17, '555200', '', 'Trailer included.'),
  (3, 3, 'Bertram 35 Convertible', 2008, 120000, 35, '7875552003', 'owner3@mail.example', 'Tournament ready.'),
  (4, 1, 'Sea Ray SPX 190', 2020, 30000, 19, '7875552004', 'owner4@mail.example', 'Like new.'),
  (5, 3, 'Bertram 54', 1998, 250000, 54, '', 'owner5@mail.example', 'Repowered in 2018.'),
  (6, 2, 'Boston Whaler Outrage 280', 2017, 95000, 28, '7875552006', '', 'Twin outboards.'),
  (7, 1, 'Sea Ray Sundancer 400', 2010, 140000, 40, '7875552007', 'owner7@mail.example', 'Air conditioned cabin.');

CREATE TABLE [Photos] ([ID] INT PRIMARY KEY, [IDProperty] INT, [ImageUrl] NVARCHAR(200), [AlternateText] NVARCHAR(100), [Description] NVARCHAR(200));
INSERT INTO [Photos] VALUES
  (1, 1, '~/images/photo1.jpg', 'Sundancer 320 profile', ''), (2, 1, '~/images/photo2.jpg', 'Sundancer 320 cockpit', ''),
  (3, 1, '~/images/photo3.jpg', 'Sundancer 320 cabin', ''), (4, 1, '~/images/photo4.jpg', 'Sundancer 320 helm', ''),
  (5, 2, '~/images/photo5.jpg', 'Montauk 170', ''),
  (6, 3, '~/images/photo6.jpg', 'Bertram 35 profile', ''), (7, 3, '~/images/photo7.jpg', 'Bertram 35 bridge', ''),
  (8, 3, '~/images/photo8.jpg', 'Bertram 35 salon', ''),
  (9, 4, '~/images/photo9.jpg', 'SPX 190 profile', ''), (10, 4, '~/images/photo10.jpg', 'SPX 190 bow', ''),
  (11, 6, '~/images/photo11.jpg', 'Outrage 280', '');

CREATE TABLE [News] ([ID] INT PRIMARY KEY, [Title] NVARCHAR(200), [NewsDate] NVARCHAR(20), [NewsTime] NVARCHAR(20), [Content] NVARCHAR(2000));
INSERT INTO [News] VALUES
  (1, 'New fuel dock opens', '2026-11-02', '09:00', 'Diesel and gasoline at the new dock by the breakwater.'),
  (2, 'Hurricane season ends', '2026-11-30', '17:00', ''),
  (3, '', '2026-10-15', '10:30', 'Dock C is closed for repairs this week.'),
  (4, '', '2026-10-01', '08:00', ''),
  (5, 'Holiday boat parade', '2026-12-12', '18:00', 'Decorated boats parade around the harbor.'),
  (6, 'Dock party', '2026-12-20', '19:00', 'Music and food on Dock A.'),
  (7, 'Fuel prices drop', '2027-01-04', '08:00', 'Lower prices at the fuel dock this month.');

CREATE TABLE [Events] ([ID] INT PRIMARY KEY, [Title] NVARCHAR(200), [BeginDate] NVARCHAR(20), [EndDate] NVARCHAR(20), [Website] NVARCHAR(200), [Content] NVARCHAR(2000));
INSERT INTO [Events] VALUES
  (1, 'Billfish Tournament', '2027-01-10', '2027-01-12', 'http://billfish.example', 'Catch and release tournament.'),
  (2, 'Boat Show', '2027-02-05', '2027-02-07', 'boatshow.example', ''),
  (3, 'Round the Island Regatta', '2027-03-01', '', '', 'Sailing around the island.'),
  (4, '', '2027-04-01', '2027-04-01', '', 'Open day at the boatyard.'),
  (5, 'Kayak Race', '2027-05-20', '2027-05-20', 'https://kayak.example', 'Sprint and distance races.');

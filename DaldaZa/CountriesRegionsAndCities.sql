-- Schema and data of CountriesRegionsAndCities.sdf, read by the "add location" dialog (an SQLite file
-- here; SQL Server Compact stand-in, see stubs/SqlServerCe).
-- Rebuild the .sdf from this script with:  sqlite3 CountriesRegionsAndCities.sdf < CountriesRegionsAndCities.sql
CREATE TABLE Countries (
    CountryId   INTEGER PRIMARY KEY,
    CountryName TEXT NOT NULL
);
CREATE TABLE Regions (
    RegionId   INTEGER PRIMARY KEY,
    CountryId  INTEGER NOT NULL REFERENCES Countries (CountryId),
    RegionName TEXT NOT NULL
);
CREATE TABLE Cities (
    CityId   INTEGER PRIMARY KEY,
    RegionId INTEGER NOT NULL REFERENCES Regions (RegionId),
    CityName TEXT NOT NULL
);

INSERT INTO Countries (CountryId, CountryName) VALUES
    (1, 'United States'),
    (2, 'Canada'),
    (3, 'United Kingdom'),
    (4, 'Australia');

INSERT INTO Regions (RegionId, CountryId, RegionName) VALUES
    (1, 1, 'California'),
    (2, 1, 'New York'),
    (3, 1, 'Texas'),
    (4, 2, 'Ontario'),
    (5, 2, 'Quebec'),
    (6, 2, 'British Columbia'),
    (7, 3, 'England'),
    (8, 3, 'Scotland'),
    (9, 3, 'Wales'),
    (10, 4, 'New South Wales'),
    (11, 4, 'Victoria'),
    (12, 4, 'Queensland');

INSERT INTO Cities (CityId, RegionId, CityName) VALUES
    (1, 1, 'Los Angeles'),
    (2, 1, 'San Francisco'),
    (3, 1, 'San Diego'),
    (4, 2, 'New York'),
    (5, 2, 'Buffalo'),
    (6, 2, 'Albany'),
    (7, 3, 'Houston'),
    (8, 3, 'Dallas'),
    (9, 3, 'Austin'),
    (10, 4, 'Toronto'),
    (11, 4, 'Ottawa'),
    (12, 4, 'Hamilton'),
    (13, 5, 'Montreal'),
    (14, 5, 'Quebec City'),
    (15, 5, 'Laval'),
    (16, 6, 'Vancouver'),
    (17, 6, 'Victoria'),
    (18, 6, 'Surrey'),
    (19, 7, 'London'),
    (20, 7, 'Manchester'),
    (21, 7, 'Birmingham'),
    (22, 8, 'Edinburgh'),
    (23, 8, 'Glasgow'),
    (24, 8, 'Aberdeen'),
    (25, 9, 'Cardiff'),
    (26, 9, 'Swansea'),
    (27, 9, 'Newport'),
    (28, 10, 'Sydney'),
    (29, 10, 'Newcastle'),
    (30, 10, 'Wollongong'),
    (31, 11, 'Melbourne'),
    (32, 11, 'Geelong'),
    (33, 11, 'Ballarat'),
    (34, 12, 'Brisbane'),
    (35, 12, 'Gold Coast'),
    (36, 12, 'Cairns');

-- Schema of ContactListDB.sdf, the template of the duplicate-check database (an SQLite file here;
-- SQL Server Compact stand-in, see stubs/SqlServerCe). The program copies it once per contact list.
-- Rebuild the .sdf from this script with:  sqlite3 ContactListDB.sdf < ContactListDB.sql
-- A contact is the same contact when OrganizationName and Address match (without regard to case,
-- as SQL Server Compact compares): a second insert fails with a duplicate-key error.
CREATE TABLE Contacts (
    OrganizationName TEXT NOT NULL COLLATE NOCASE,
    Address          TEXT NOT NULL COLLATE NOCASE,
    DateAdd          DATETIME,
    Address2         TEXT,
    Telephone        TEXT COLLATE NOCASE,
    Extension        TEXT,
    EmailAddress     TEXT,
    ZipCode          TEXT,
    City             TEXT,
    StateProvince    TEXT,
    Country          TEXT,
    Fax              TEXT,
    Services         TEXT,
    Category         TEXT,
    CreateYear       TEXT,
    ContactName      TEXT,
    Mobile           TEXT,
    BusinessHours    TEXT,
    Department       TEXT,
    Title            TEXT,
    FirstName        TEXT,
    LastName         TEXT,
    WebSite          TEXT,
    Latitude         TEXT,
    Longitude        TEXT,
    Radius           TEXT,
    Map              TEXT,
    DetailsLink      TEXT,
    PRIMARY KEY (OrganizationName, Address)
);

-- Schema of the label database db.accdb (opened through the SQLite stand-in for System.Data.OleDb).
-- Column order matters where the code reads by position: ModelPN is the 3rd column of tblModel,
-- ItemId and SheetId come first. The integer types give the widths the row classes take:
-- SMALLINT is read as Int16 (tblItem.TypeId), INT and INTEGER as Int32.
CREATE TABLE tblModel (ModelId INTEGER PRIMARY KEY AUTOINCREMENT, ModelDescription TEXT, ModelPN TEXT);
CREATE TABLE tblType (TypeId INTEGER PRIMARY KEY AUTOINCREMENT, TypeDescription TEXT);
CREATE TABLE tblItem (ItemId INTEGER PRIMARY KEY AUTOINCREMENT, TypeId SMALLINT, ModelId INT,
    RPM TEXT, Power TEXT, Eff TEXT, Torque TEXT, PN TEXT, isPrinted INT, SerialNo TEXT);
CREATE TABLE Sheet (SheetId INTEGER PRIMARY KEY AUTOINCREMENT, isCompleted INT);
CREATE TABLE SheetLabel (SheetId INT, BoxLabel TEXT, BoxModel TEXT, BoxDesc TEXT, BoxPn TEXT, isPrinted INT);

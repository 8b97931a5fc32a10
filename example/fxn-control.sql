-- The control database's client list, as the SQLite file in the stand-in's data folder:
-- sqlite3 run/sqldata/FxnControl.db < example/fxn-control.sql
CREATE TABLE C_M_CLIENT (CD_CLIENT TEXT, NM_CLIENT TEXT);
INSERT INTO C_M_CLIENT VALUES ('0001', '');

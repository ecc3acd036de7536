-- Stand-in ERP database (SQLite), made by StubServer when its database file is missing.
CREATE TABLE IF NOT EXISTS SERVER_BILGI (surum TEXT);
INSERT INTO SERVER_BILGI VALUES ('1.0');

-- A new database for the archive, greylist or reports (%DBNAME%: the name given in the console)
CREATE DATABASE %DBNAME%
GO

-- The report tables the server fills and the Crystal reports read: the messages it processed, and
-- the hourly anti-spam and recipient verification counts (a row for each hour, made ahead)
CREATE TABLE TRAFFIC (
	TRAFFICID serial PRIMARY KEY,
	MSGDATE timestamp NOT NULL DEFAULT now(),
	USERID int NOT NULL DEFAULT 0,
	RULEID int NOT NULL DEFAULT 0,
	SENDER varchar(255),
	RECIPIENT varchar(255),
	SUBJECT text,
	MSGSIZE int NOT NULL DEFAULT 0
)
GO
CREATE TABLE ANTISPAM (
	ANTISPAMID serial PRIMARY KEY,
	DATEYEAR int NOT NULL,
	DATEMONTH int NOT NULL,
	DATEDAY int NOT NULL,
	DATEHOUR int NOT NULL,
	SPAMCOUNT int NOT NULL DEFAULT 0,
	HAMCOUNT int NOT NULL DEFAULT 0
)
GO
CREATE TABLE RECIPVER (
	RECIPVERID serial PRIMARY KEY,
	DATEYEAR int NOT NULL,
	DATEMONTH int NOT NULL,
	DATEDAY int NOT NULL,
	DATEHOUR int NOT NULL,
	REJECTCOUNT int NOT NULL DEFAULT 0,
	ACCEPTCOUNT int NOT NULL DEFAULT 0
)
GO

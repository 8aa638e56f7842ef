-- The version 5 report table: the hourly count of each spam category's hits
CREATE TABLE SPAMCATEGORIES (
	SPAMCATEGORYID serial PRIMARY KEY,
	CATEGORYID int NOT NULL,
	DATEYEAR int NOT NULL,
	DATEMONTH int NOT NULL,
	DATEDAY int NOT NULL,
	DATEHOUR int NOT NULL,
	HITS int NOT NULL DEFAULT 0
)
GO

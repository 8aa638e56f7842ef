-- The archive's messages (the archiver service stores them, the console searches them)
CREATE TABLE PP4_MAILBACKUP (
	PP4_MAILBACKUP_ID serial PRIMARY KEY,
	P_unique_verify varchar(255) NOT NULL,
	BACKUP_date timestamp NOT NULL DEFAULT now(),
	DATE_sent timestamp,
	SENDER_smtp varchar(255),
	FROMa text,
	TOa text,
	CC text,
	SUBJECT text,
	HAS_attachments int NOT NULL DEFAULT 0,
	ATTACHMENT_names text,
	CONTENT text,
	RFC822_size int NOT NULL DEFAULT 0,
	RFC822_msg bytea,
	ZIPCOMPRESSION int NOT NULL DEFAULT 0
)
GO
-- Each recipient address of an archived message
CREATE TABLE PP4_MAILBACKUP_RECIPIENTS (
	PP4_MAILBACKUP_RECIPIENTS_ID serial PRIMARY KEY,
	P_unique_verify varchar(255) NOT NULL,
	SMTP_address varchar(255)
)
GO
CREATE INDEX PP4_MAILBACKUP_RECIPIENTS_VERIFY ON PP4_MAILBACKUP_RECIPIENTS (P_unique_verify)
GO

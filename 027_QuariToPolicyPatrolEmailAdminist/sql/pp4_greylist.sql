-- One row per triplet (sender IP, sender, recipient) the greylisting filter has seen
CREATE TABLE greylistm (
	triplet_id serial PRIMARY KEY,
	ip varchar(45) NOT NULL,
	from_adr varchar(255) NOT NULL,
	to_adr varchar(255) NOT NULL,
	block_time timestamp NOT NULL DEFAULT now(),
	accept_period timestamp,
	blocked_count int NOT NULL DEFAULT 0,
	passed_count int NOT NULL DEFAULT 0
)
GO

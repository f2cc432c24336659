-- DayCare database. Load with: mariadb daycare < db/schema.sql

CREATE TABLE anketa1 (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  year INT NOT NULL,
  month INT NOT NULL,
  number INT NOT NULL,
  s3 VARCHAR(16) NULL,
  s4 VARCHAR(16) NULL,
  s5 VARCHAR(16) NULL,
  s6 VARCHAR(16) NULL,
  s7 VARCHAR(16) NULL
);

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

-- Billing robot exchange
CREATE TABLE claims (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  member VARCHAR(32) NULL,
  status VARCHAR(32) NULL,
  tcn BIGINT UNSIGNED NOT NULL,
  startDate DATE NULL,
  throughDate DATE NULL,
  amount FLOAT NULL,
  provider VARCHAR(32) NULL,
  daterecord TIMESTAMP NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  KEY (tcn)
);

CREATE TABLE tasks (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  provider VARCHAR(32) NULL,
  task TEXT NULL,
  sort INT NOT NULL DEFAULT 0,
  status INT NOT NULL DEFAULT 0
);

CREATE TABLE map_distances (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  source VARCHAR(255) NOT NULL,
  dest VARCHAR(255) NOT NULL,
  info VARCHAR(255) NULL,
  alt1 VARCHAR(255) NULL,
  alt2 VARCHAR(255) NULL,
  alt3 VARCHAR(255) NULL
);

CREATE TABLE eligibility (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  member VARCHAR(32) NULL,
  provider VARCHAR(32) NULL,
  status VARCHAR(64) NULL,
  daterecord TIMESTAMP NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Attendance board
CREATE TABLE client_groups (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(64) NOT NULL
);

CREATE TABLE user_groups (
  user_name VARCHAR(64) NOT NULL,
  group_id INT UNSIGNED NOT NULL,
  PRIMARY KEY (user_name, group_id)
);

-- type: 0 SOURCE, 1 CCSP, 2 Private Pay
CREATE TABLE medicaid_providers (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(64) NOT NULL,
  full_name VARCHAR(255) NOT NULL,
  type INT NOT NULL
);

CREATE TABLE levels_of_care (
  provider_type INT NOT NULL,
  level INT NOT NULL,
  name VARCHAR(64) NOT NULL,
  PRIMARY KEY (provider_type, level)
);

CREATE TABLE clients (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  last_name VARCHAR(64) NOT NULL,
  first_name VARCHAR(64) NOT NULL,
  group_id INT UNSIGNED NULL
);

-- schedule: weekday digits, 1 = Monday; shift: 1 to 4 or V
CREATE TABLE client_activities (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  client_id INT UNSIGNED NOT NULL,
  program_id INT UNSIGNED NOT NULL,
  loc INT NOT NULL DEFAULT 0,
  start_date DATE NOT NULL,
  end_date DATE NULL,
  schedule VARCHAR(7) NOT NULL DEFAULT '',
  shift VARCHAR(2) NOT NULL DEFAULT '1',
  units INT NOT NULL DEFAULT 1
);

CREATE TABLE client_operations (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  client_id INT UNSIGNED NOT NULL,
  date DATE NOT NULL,
  note VARCHAR(255) NULL
);

-- status: 0 Planned, 1 Visited, 2 Canceled
CREATE TABLE visits (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  client_id INT UNSIGNED NOT NULL,
  date DATE NOT NULL,
  code VARCHAR(2) NOT NULL,
  status INT NOT NULL DEFAULT 0,
  allowed TINYINT(1) NOT NULL DEFAULT 0,
  KEY (date, client_id)
);

CREATE TABLE custom_visits (
  client_id INT UNSIGNED NOT NULL,
  date DATE NOT NULL,
  PRIMARY KEY (client_id, date)
);

CREATE TABLE cancel_reasons (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  code VARCHAR(2) NOT NULL,
  name VARCHAR(64) NOT NULL
);

INSERT INTO medicaid_providers (name, full_name, type) VALUES
  ('SOURCE', 'SOURCE case management', 0),
  ('CCSP', 'Community Care Services Program', 1),
  ('Private', 'Private pay', 2);

INSERT INTO levels_of_care (provider_type, level, name) VALUES
  (0, 1, 'SOURCE 1'), (0, 2, 'SOURCE 2'),
  (1, 1, 'CCSP 1'), (1, 2, 'CCSP 2'),
  (2, 1, 'Private');

INSERT INTO cancel_reasons (code, name) VALUES
  ('B', 'Bad weather'), ('D', 'Day off'), ('H', 'Hospital'), ('S', 'Sick');

CREATE TABLE care_records (
  client_id INT UNSIGNED NOT NULL,
  date DATE NOT NULL,
  note TEXT NULL,
  PRIMARY KEY (client_id, date)
);

-- signature on file
CREATE TABLE sof (
  id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  client_id INT UNSIGNED NOT NULL,
  signed DATE NOT NULL,
  expires DATE NULL
);

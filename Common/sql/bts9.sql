-- The 9-series BTS server's database as Client9 (Network) and the export program (DravoTor) read it
-- (Common.MySqlHelper9): database bts902, account BtsClient (as in bts63.sql). A channel is its
-- lower machine's NUID (dev_nuid) and its real channel (chl_id); times are milliseconds since
-- 1970-01-01 00:00 of the local clock (Common.PackTime), 0 for none.
-- Client9 makes the tables usergroup and userinfo itself when they are missing; they are not made here.
--
-- Load as the server's root:  mariadb < Common/sql/bts9.sql   (safe to load again)

CREATE DATABASE IF NOT EXISTS bts902 DEFAULT CHARACTER SET utf8;

CREATE USER IF NOT EXISTS 'BtsClient'@'localhost' IDENTIFIED BY '<mysql-password>';
CREATE USER IF NOT EXISTS 'BtsClient'@'%' IDENTIFIED BY '<mysql-password>';
GRANT ALL PRIVILEGES ON bts902.* TO 'BtsClient'@'localhost';
GRANT ALL PRIVILEGES ON bts902.* TO 'BtsClient'@'%';

USE bts902;

-- One row per test of a channel; end_time stays 0 while the test runs.
CREATE TABLE IF NOT EXISTS bts902_test (
  dev_nuid INT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  chl_idrow TINYINT UNSIGNED DEFAULT 0,
  chl_idcol TINYINT UNSIGNED DEFAULT 0,
  bgn_time BIGINT UNSIGNED DEFAULT 0,
  end_time BIGINT UNSIGNED DEFAULT 0,
  test_datasn BIGINT UNSIGNED DEFAULT 0,
  PRIMARY KEY (dev_nuid, chl_id, test_id)
);

-- What a channel move takes from a test: the step program as the start sent it (njob middle code,
-- NjobFile.WriteMidCodeData), the test's start information (the start packet's body) and the
-- channel's image (a packet, its 4-byte length first).
ALTER TABLE bts902_test ADD COLUMN IF NOT EXISTS step_data MEDIUMBLOB;
ALTER TABLE bts902_test ADD COLUMN IF NOT EXISTS test_info BLOB;
ALTER TABLE bts902_test ADD COLUMN IF NOT EXISTS chl_image MEDIUMBLOB;

-- The step program (XML) each test started with; the greatest modify_id is the newest revision.
CREATE TABLE IF NOT EXISTS bts902_step_xml (
  dev_nuid INT UNSIGNED NOT NULL,
  dev_type TINYINT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  modify_id INT UNSIGNED NOT NULL DEFAULT 0,
  step_name VARCHAR(255) DEFAULT '',
  step MEDIUMTEXT,
  advanced_prt MEDIUMTEXT,
  adapter_info MEDIUMTEXT,
  adapter_df MEDIUMTEXT,
  PRIMARY KEY (dev_nuid, chl_id, test_id, modify_id)
);

-- The barcodes of the tests, one table a month: bts902_barcode_h_<yyyyMM>, made with
-- CALL create_barcode_table('yyyyMM'). Client9 widens barcode and barcode_pallet to
-- PackBarcode.MaxBarcodeLength (128) where they are narrower.
DELIMITER //
CREATE OR REPLACE PROCEDURE create_barcode_table(IN sfx CHAR(6))
BEGIN
  SET @bts_ddl = CONCAT('CREATE TABLE IF NOT EXISTS bts902_barcode_h_', sfx, ' (',
    'dev_nuid INT UNSIGNED NOT NULL, chl_id INT UNSIGNED NOT NULL, test_id INT UNSIGNED NOT NULL, ',
    'barcode VARCHAR(128) DEFAULT '''', barcode_pallet VARCHAR(128) DEFAULT '''', ',
    'scan_time BIGINT UNSIGNED DEFAULT 0, KEY (dev_nuid, chl_id, test_id))');
  PREPARE stmt FROM @bts_ddl;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //
DELIMITER ;

CALL create_barcode_table(DATE_FORMAT(NOW(), '%Y%m'));

-- The BTS server's database as DravoTor reads it: database bts63, account BtsClient, and the tables
-- and columns that Common.MySql and the export program (DravoTor) read. The newest db_ver row decides
-- the layout the program reads (version is hex text): from '800' (0x800, the 8.0 server, the row
-- this script adds) every test day has its own set of history tables, named with the day as suffix
-- (h_test20240517 ...; the server makes them with CALL create_day_tables('yyyyMMdd'), and
-- test.table_name / test_table.table_name hold the suffix); below it the shared history tables
-- without suffix and the old note, remark and barcode tables are read.
-- Tables that the program creates itself (ChlBoxMacBind, bus_index_map, aux_can_sampling_map,
-- external_adapter_map, external_adapter_config, Step_Start_Xml<yyyyMM>, log_code*, and DravoTor's
-- report_export and pelvito_*) are not made here.
--
-- Load as the server's root:  mariadb < Common/sql/bts63.sql   (safe to load again)

CREATE DATABASE IF NOT EXISTS bts63 DEFAULT CHARACTER SET utf8;

-- DataProcess (DravoTor) logs in as BtsClient with this password (MySqlHelper.Pwd).
CREATE USER IF NOT EXISTS 'BtsClient'@'localhost' IDENTIFIED BY '<mysql-password>';
CREATE USER IF NOT EXISTS 'BtsClient'@'%' IDENTIFIED BY '<mysql-password>';
GRANT ALL PRIVILEGES ON bts63.* TO 'BtsClient'@'localhost';
GRANT ALL PRIVILEGES ON bts63.* TO 'BtsClient'@'%';

USE bts63;

-- Server version: the newest row (pair_id) counts; version is hex text.
CREATE TABLE IF NOT EXISTS db_ver (
  pair_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  version VARCHAR(16) NOT NULL,
  build_version VARCHAR(64) DEFAULT NULL
);
INSERT INTO db_ver (version) SELECT '800' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM db_ver);

CREATE TABLE IF NOT EXISTS guid (
  pair_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  guid VARCHAR(64) NOT NULL
);

-- dev_uid = device type * 10000 + device id.
CREATE TABLE IF NOT EXISTS channel (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  rng_cur DOUBLE DEFAULT 0,
  rng_cur_d DOUBLE DEFAULT 0,
  rng_vol INT UNSIGNED DEFAULT 0,
  PRIMARY KEY (dev_uid, unit_id, chl_id)
);

-- The tests running now, one row per channel and test.
CREATE TABLE IF NOT EXISTS test (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  table_name CHAR(8) DEFAULT NULL,
  start_time DATETIME DEFAULT NULL,
  end_time DATETIME DEFAULT NULL,
  battery_code VARCHAR(255) DEFAULT '',
  creator VARCHAR(255) DEFAULT '',
  ndc_path VARCHAR(512) DEFAULT '',
  rng_cur DOUBLE DEFAULT 0,
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id)
);

-- Which day's tables hold a test.
CREATE TABLE IF NOT EXISTS test_table (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  table_name CHAR(8) NOT NULL,
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id)
);

-- Revisions of a running test's program and notes (modify_index 1..n).
CREATE TABLE IF NOT EXISTS test_modify (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  modify_index INT NOT NULL,
  step_id INT UNSIGNED DEFAULT 0,
  creator VARCHAR(255) DEFAULT '',
  batch_no VARCHAR(255) DEFAULT '',
  battery_mass VARCHAR(32) DEFAULT '',
  info TEXT,
  step_name VARCHAR(255) DEFAULT '',
  test_name VARCHAR(255) DEFAULT '',
  test_guid VARCHAR(64) DEFAULT '',
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id, modify_index)
);

-- The steps of the programs running now; BLOBs hold the step encoded as hex text.
CREATE TABLE IF NOT EXISTS bts613_step (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  step_type TINYINT UNSIGNED DEFAULT 0,
  step_id SMALLINT UNSIGNED NOT NULL,
  bitmap_data BLOB,
  step_data BLOB,
  PRIMARY KEY (dev_uid, unit_id, chl_id, step_id)
);

CREATE TABLE IF NOT EXISTS bts_step_modify (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  modify_index INT NOT NULL,
  step_type TINYINT UNSIGNED DEFAULT 0,
  step_id SMALLINT UNSIGNED NOT NULL,
  bitmap_data BLOB,
  step_data BLOB,
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id, modify_index, step_id)
);

-- Plus devices: one row holds the whole program.
CREATE TABLE IF NOT EXISTS bts_step_modify85 (
  dev_uid INT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  modify_index INT NOT NULL,
  step_data MEDIUMBLOB,
  PRIMARY KEY (dev_uid, chl_id, test_id, modify_index)
);

-- Parallel channels of a test (mulchl_id = chl_id is the channel itself).
CREATE TABLE IF NOT EXISTS h_multichl (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  mulchl_id INT UNSIGNED NOT NULL,
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id, mulchl_id)
);

-- A test moved to another channel: the move_* columns name the new channel and test.
CREATE TABLE IF NOT EXISTS h_bts_step_move (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  move_dev_uid INT UNSIGNED NOT NULL,
  move_unit_id TINYINT UNSIGNED NOT NULL,
  move_chl_id INT UNSIGNED NOT NULL,
  move_test_id INT UNSIGNED NOT NULL,
  cur_move_index INT NOT NULL,
  first_test_index BIGINT UNSIGNED NOT NULL,
  max_seq_id INT UNSIGNED DEFAULT 0,
  PRIMARY KEY (move_dev_uid, move_unit_id, move_chl_id, move_test_id)
);

-- Layout below 0x800: notes, remarks and barcodes in tables of their own, several rows per test
-- (the newest pair_id counts).
CREATE TABLE IF NOT EXISTS test_note (
  pair_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  creator VARCHAR(255) DEFAULT '',
  batch_no VARCHAR(255) DEFAULT '',
  testBatch_no VARCHAR(255) DEFAULT '',
  battery_mass VARCHAR(32) DEFAULT '',
  info TEXT,
  step_name VARCHAR(255) DEFAULT '',
  test_name VARCHAR(255) DEFAULT '',
  update_time TIMESTAMP DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS remark (
  pair_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  remark TEXT
);

-- barcode_current buffers the barcode of the test running now; barcode_history keeps every test's.
CREATE TABLE IF NOT EXISTS barcode_current (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  battery_code VARCHAR(255) DEFAULT '',
  PRIMARY KEY (dev_uid, unit_id, chl_id)
);

CREATE TABLE IF NOT EXISTS barcode_history (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  battery_code VARCHAR(255) DEFAULT '',
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id)
);

-- The channels of the devices and the ranges of their auxiliary channels.
CREATE TABLE IF NOT EXISTS bts612_chlmap (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_map_id INT UNSIGNED NOT NULL,
  PRIMARY KEY (dev_uid, unit_id, chl_map_id)
);

CREATE TABLE IF NOT EXISTS bts612_auxchannel (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  rng_vol INT UNSIGNED DEFAULT 0,
  rng_temp INT UNSIGNED DEFAULT 0,
  PRIMARY KEY (dev_uid, unit_id, chl_id)
);

-- Current ranges of a test's step sections, "low-high" (aux_chl_id 0 is the main channel).
CREATE TABLE IF NOT EXISTS h_version_xwj (
  dev_uid INT UNSIGNED NOT NULL,
  unit_id TINYINT UNSIGNED NOT NULL,
  chl_id INT UNSIGNED NOT NULL,
  test_id INT UNSIGNED NOT NULL,
  aux_chl_id INT UNSIGNED NOT NULL,
  cur_range VARCHAR(64) DEFAULT '',
  PRIMARY KEY (dev_uid, unit_id, chl_id, test_id, aux_chl_id)
);

-- The history tables of one test day, named with the day as suffix; with an empty suffix, the
-- shared history tables of the layout below 0x800.
DELIMITER //
CREATE OR REPLACE PROCEDURE create_day_table(IN tbl VARCHAR(64), IN cols TEXT)
BEGIN
  SET @bts_ddl = CONCAT('CREATE TABLE IF NOT EXISTS ', tbl, ' (', cols, ')');
  PREPARE stmt FROM @bts_ddl;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //

CREATE OR REPLACE PROCEDURE create_day_tables(IN sfx CHAR(8))
BEGIN
  DECLARE keys4 VARCHAR(200) DEFAULT
    'dev_uid INT UNSIGNED NOT NULL, unit_id TINYINT UNSIGNED NOT NULL, chl_id INT UNSIGNED NOT NULL, test_id INT UNSIGNED NOT NULL, ';
  CALL create_day_table(CONCAT('h_test', sfx), CONCAT(keys4,
    'step_id INT UNSIGNED DEFAULT 0, creator VARCHAR(255) DEFAULT '''', batch_no VARCHAR(255) DEFAULT '''', ',
    'battery_mass VARCHAR(32) DEFAULT '''', info TEXT, remark TEXT, step_name VARCHAR(255) DEFAULT '''', ',
    'test_name VARCHAR(255) DEFAULT '''', test_guid VARCHAR(64) DEFAULT '''', battery_code VARCHAR(255) DEFAULT '''', ',
    'ndc_path VARCHAR(512) DEFAULT '''', start_time DATETIME DEFAULT NULL, end_time DATETIME DEFAULT NULL, ',
    'rng_cur DOUBLE DEFAULT 0, rng_cur_d DOUBLE DEFAULT 0, rec_num INT UNSIGNED DEFAULT 0, table_name CHAR(8) DEFAULT NULL, ',
    'PRIMARY KEY (dev_uid, unit_id, chl_id, test_id)'));
  -- chl_map_id is the main channel; its own row has chl_type 1 and aux_chl_map_id 0.
  CALL create_day_table(CONCAT('h_bts612_chlmap', sfx), CONCAT(
    'dev_uid INT UNSIGNED NOT NULL, unit_id TINYINT UNSIGNED NOT NULL, chl_map_id INT UNSIGNED NOT NULL, ',
    'test_id INT UNSIGNED NOT NULL, aux_chl_map_id INT UNSIGNED NOT NULL, chl_type INT NOT NULL DEFAULT 0, ',
    'real_chl_id INT DEFAULT 0, type_id INT UNSIGNED DEFAULT 0, rng_vol INT UNSIGNED DEFAULT 0, rng_temp INT UNSIGNED DEFAULT 0, ',
    'rng_cur DOUBLE DEFAULT 0, rng_cur_d DOUBLE DEFAULT 0, cur_range VARCHAR(64) DEFAULT '''', ',
    'PRIMARY KEY (dev_uid, unit_id, chl_map_id, test_id, aux_chl_map_id, chl_type)'));
  CALL create_day_table(CONCAT('h_bts613_step', sfx), CONCAT(keys4,
    'step_type TINYINT UNSIGNED DEFAULT 0, step_id SMALLINT UNSIGNED NOT NULL, bitmap_data BLOB, step_data BLOB, ',
    'PRIMARY KEY (dev_uid, unit_id, chl_id, test_id, step_id)'));
  -- finish_status 106: the test's data is complete.
  CALL create_day_table(CONCAT('bts_dfdata_finish', sfx), CONCAT(keys4,
    'finish_status INT DEFAULT 0, PRIMARY KEY (dev_uid, unit_id, chl_id, test_id)'));
  -- test_ir holds the log code.
  CALL create_day_table(CONCAT('h_log_mid', sfx), CONCAT(keys4,
    'seq_id INT UNSIGNED NOT NULL, test_ir INT UNSIGNED DEFAULT 0, test_engchg BIGINT UNSIGNED DEFAULT 0, ',
    'test_engdchg BIGINT UNSIGNED DEFAULT 0, test_vol INT DEFAULT 0, test_cur INT DEFAULT 0, step_id INT DEFAULT 0, ',
    'PRIMARY KEY (dev_uid, unit_id, chl_id, test_id, seq_id)'));
  -- dbc_data holds the DBC file as hex text.
  CALL create_day_table(CONCAT('dbc', sfx), CONCAT(keys4,
    'modify_index INT NOT NULL DEFAULT 0, dbc_data MEDIUMBLOB, PRIMARY KEY (dev_uid, unit_id, chl_id, test_id, modify_index)'));
  -- Only per day: the steps of Plus devices and the sub-devices a test ran with.
  IF sfx <> '' THEN
    CALL create_day_table(CONCAT('h_bts85_step', sfx),
      'dev_uid INT UNSIGNED NOT NULL, test_id INT UNSIGNED NOT NULL, step_data MEDIUMBLOB, PRIMARY KEY (dev_uid, test_id)');
    CALL create_day_table(CONCAT('h_dev_info', sfx), CONCAT(keys4,
      'dev_type INT DEFAULT 0, id INT DEFAULT 0, guid VARCHAR(64) DEFAULT '''', ver VARCHAR(64) DEFAULT '''', ',
      'KEY (dev_uid, unit_id, chl_id, test_id)'));
  END IF;
END //
DELIMITER ;

CALL create_day_tables('');

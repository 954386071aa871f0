-- Rows for DatabaseTests, loaded into bts63 (Common/sql/bts63.sql) as BtsClient before each test;
-- loading again gives the same rows. dev_uid = type * 10000 + id: 170001 = BTS8000 #1, 410005 =
-- BTS3000Plus #5. The server is at version 800 (hex), so each test day has its own tables.
DELETE FROM db_ver;
INSERT INTO db_ver (version) VALUES ('800');
CALL create_day_tables('20991231');
DELETE FROM test WHERE dev_uid IN (170001, 410005);
DELETE FROM test_table WHERE dev_uid IN (170001, 410005);
DELETE FROM h_test20991231 WHERE dev_uid IN (170001, 410005);
DELETE FROM h_bts613_step20991231 WHERE dev_uid IN (170001, 410005);
DELETE FROM bts_step_modify85 WHERE dev_uid IN (170001, 410005);

-- Channel 1-2 of BTS8000 #1: test 7 runs (tables of 2024-05-17); test 5 still names 2024-05-16,
-- whose tables are gone; test 4 finished on 2024-05-17; test 3 is known only to test_table.
INSERT INTO test (dev_uid, unit_id, chl_id, test_id, table_name, start_time, creator) VALUES
  (170001, 1, 2, 5, '20240516', '2024-05-16 09:00:00', 'li'),
  (170001, 1, 2, 7, '20991231', '2024-05-17 08:30:00', 'li');
INSERT INTO test_table (dev_uid, unit_id, chl_id, test_id, table_name) VALUES
  (170001, 1, 2, 3, '20240515');
INSERT INTO h_test20991231 (dev_uid, unit_id, chl_id, test_id, step_id, creator, batch_no, test_name, step_name,
  test_guid, remark, start_time, table_name) VALUES
  (170001, 1, 2, 4, 1, 'li', 'B-4', 'cycle', 'p4.xml', 'guid-4', '', '2024-05-17 07:00:00', '20991231'),
  (170001, 1, 2, 7, 1, '张工', 'B-7', '化成', '化成工步.xml', 'guid-7', '备注七', '2024-05-17 08:30:00', '20991231');
INSERT INTO h_bts613_step20991231 (dev_uid, unit_id, chl_id, test_id, step_type, step_id, bitmap_data, step_data) VALUES
  (170001, 1, 2, 7, 1, 1, '01', '0A1F'),
  (170001, 1, 2, 7, 7, 2, '03', 'FF0080');

-- Plus device BTS3000Plus #5, channel 3: test 9 with two revisions of its program.
INSERT INTO test (dev_uid, unit_id, chl_id, test_id, table_name, start_time) VALUES
  (410005, 1, 3, 9, '20991231', '2024-05-17 10:00:00');
INSERT INTO bts_step_modify85 (dev_uid, chl_id, test_id, modify_index, step_data) VALUES
  (410005, 3, 9, 1, '0801'),
  (410005, 3, 9, 2, '0802');

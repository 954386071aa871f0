-- The export's MySQL target as the README's "Running the export by hand" and the export tests use
-- it: database report and account report (password report). The export makes its tables in it
-- (AutoCreateTable, AutoCreateTableColumn) but not the database itself.
--
-- Load as the server's root:  mariadb < Common/sql/report.sql   (safe to load again)

CREATE DATABASE IF NOT EXISTS report DEFAULT CHARACTER SET utf8;
CREATE USER IF NOT EXISTS 'report'@'localhost' IDENTIFIED BY 'report';
CREATE USER IF NOT EXISTS 'report'@'127.0.0.1' IDENTIFIED BY 'report';
GRANT ALL PRIVILEGES ON report.* TO 'report'@'localhost';
GRANT ALL PRIVILEGES ON report.* TO 'report'@'127.0.0.1';

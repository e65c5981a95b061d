-- Stand-in for the ERP's Oracle schema ww02: plain MariaDB tables and one procedure per
-- procedure that src/TestDll.cs calls, with its parameter names in the order TestDll adds them.
-- Loaded by stubs/start-mariadb.sh; running it again keeps the rows.
CREATE DATABASE IF NOT EXISTS ww02;
CREATE USER IF NOT EXISTS 'ww02'@'localhost' IDENTIFIED BY 'ww02';
CREATE USER IF NOT EXISTS 'ww02'@'127.0.0.1' IDENTIFIED BY 'ww02';
GRANT ALL PRIVILEGES ON ww02.* TO 'ww02'@'localhost', 'ww02'@'127.0.0.1';
USE ww02;

-- Filled by the ERP; tests and tries insert their own rows.
CREATE TABLE IF NOT EXISTS units (
    po_no VARCHAR(100), sn VARCHAR(100), seid VARCHAR(100), uid VARCHAR(100),
    card VARCHAR(100), device VARCHAR(100), emi VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS test_result (
    sn VARCHAR(100), test_flag VARCHAR(100), emp_id VARCHAR(100), pc_name VARCHAR(100), test_station VARCHAR(100),
    po_no VARCHAR(100), itemname VARCHAR(100), project VARCHAR(100), seid VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS test_result2 LIKE test_result;
CREATE TABLE IF NOT EXISTS tobe_print (
    sn_no VARCHAR(100), seid VARCHAR(100), card_no VARCHAR(100), iccid VARCHAR(100), ip VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS printed LIKE tobe_print;
CREATE TABLE IF NOT EXISTS test_log (
    sn_no VARCHAR(100), po_no VARCHAR(100), test_station VARCHAR(100), itemname VARCHAR(100),
    test_result VARCHAR(100), test_data VARCHAR(100), test_count VARCHAR(100), test_date VARCHAR(100),
    pc_name VARCHAR(100), project VARCHAR(100), emp_id VARCHAR(100)
);

DELIMITER //

CREATE OR REPLACE PROCEDURE Sp_Check_Pcbasn(v_sn VARCHAR(100), v_test_station VARCHAR(100), v_emp_id VARCHAR(100),
    OUT v_test_result VARCHAR(100))
BEGIN
    SET v_test_result = IF(EXISTS(SELECT 1 FROM units WHERE sn = v_sn), '1', '0');
END//

CREATE OR REPLACE PROCEDURE Sp_Get_sn_BySeid(v_po_no VARCHAR(100), v_seid VARCHAR(100), OUT v_sn VARCHAR(100))
BEGIN
    SET v_sn = (SELECT sn FROM units WHERE po_no = v_po_no AND seid = v_seid LIMIT 1);
END//

CREATE OR REPLACE PROCEDURE Sp_Get_Sn_Byseid_Device(v_po_no VARCHAR(100), v_seid VARCHAR(100), v_device VARCHAR(100),
    OUT v_sn VARCHAR(100))
BEGIN
    SET v_sn = (SELECT sn FROM units WHERE po_no = v_po_no AND seid = v_seid AND device = v_device LIMIT 1);
END//

CREATE OR REPLACE PROCEDURE Sp_Get_sn_ByEMI(v_po_no VARCHAR(100), v_emi VARCHAR(100), OUT v_sn VARCHAR(100))
BEGIN
    SET v_sn = (SELECT sn FROM units WHERE po_no = v_po_no AND emi = v_emi LIMIT 1);
END//

CREATE OR REPLACE PROCEDURE Sp_Get_Card_ByUID(v_po_no VARCHAR(100), v_uid VARCHAR(100), v_seid VARCHAR(100),
    OUT v_card VARCHAR(100))
BEGIN
    SET v_card = (SELECT card FROM units WHERE po_no = v_po_no AND uid = v_uid AND seid = v_seid LIMIT 1);
END//

CREATE OR REPLACE PROCEDURE Sp_Get_Card_Byseid(v_po_no VARCHAR(100), v_seid VARCHAR(100), OUT v_card VARCHAR(100))
BEGIN
    SET v_card = (SELECT card FROM units WHERE po_no = v_po_no AND seid = v_seid LIMIT 1);
END//

CREATE OR REPLACE PROCEDURE New_Get_uid_Byseid(v_po_no VARCHAR(100), v_seid VARCHAR(100), OUT v_uid VARCHAR(100),
    OUT v_card VARCHAR(100))
BEGIN
    SET v_uid = (SELECT uid FROM units WHERE po_no = v_po_no AND seid = v_seid LIMIT 1);
    SET v_card = (SELECT card FROM units WHERE po_no = v_po_no AND seid = v_seid LIMIT 1);
END//

CREATE OR REPLACE PROCEDURE Sp_Upload_Pcbasn(v_sn VARCHAR(100), v_test_flag VARCHAR(100), v_emp_id VARCHAR(100),
    v_pc_name VARCHAR(100), v_test_station VARCHAR(100), v_po_no VARCHAR(100), v_itemname VARCHAR(100),
    v_project VARCHAR(100), v_seid VARCHAR(100), OUT v_test_result VARCHAR(100))
BEGIN
    INSERT INTO test_result VALUES (v_sn, v_test_flag, v_emp_id, v_pc_name, v_test_station, v_po_no, v_itemname,
        v_project, v_seid);
    SET v_test_result = '1';
END//

CREATE OR REPLACE PROCEDURE Sp_Upload_Pcbasn2(v_sn VARCHAR(100), v_test_flag VARCHAR(100), v_emp_id VARCHAR(100),
    v_pc_name VARCHAR(100), v_test_station VARCHAR(100), v_po_no VARCHAR(100), v_itemname VARCHAR(100),
    v_project VARCHAR(100), v_seid VARCHAR(100), OUT v_test_result VARCHAR(100))
BEGIN
    INSERT INTO test_result2 VALUES (v_sn, v_test_flag, v_emp_id, v_pc_name, v_test_station, v_po_no, v_itemname,
        v_project, v_seid);
    SET v_test_result = '1';
END//

CREATE OR REPLACE PROCEDURE SP_GETSN_TOBE_PRINT(v_sn_no VARCHAR(100), v_seid VARCHAR(100), v_card_no VARCHAR(100),
    v_ip VARCHAR(100), OUT v_result VARCHAR(100))
BEGIN
    INSERT INTO tobe_print (sn_no, seid, card_no, ip) VALUES (v_sn_no, v_seid, v_card_no, v_ip);
    SET v_result = '1';
END//

CREATE OR REPLACE PROCEDURE SP_GETSN_TOBE_PRINT_ICCID(v_sn_no VARCHAR(100), v_seid VARCHAR(100),
    v_card_no VARCHAR(100), v_iccid VARCHAR(100), v_ip VARCHAR(100), OUT v_result VARCHAR(100))
BEGIN
    INSERT INTO tobe_print (sn_no, seid, card_no, iccid, ip) VALUES (v_sn_no, v_seid, v_card_no, v_iccid, v_ip);
    SET v_result = '1';
END//

-- The printer at v_ip has printed its queue: its rows move to printed.
CREATE OR REPLACE PROCEDURE Sp_Delete_Tobe_Print(v_ip VARCHAR(100), OUT v_result VARCHAR(100))
BEGIN
    START TRANSACTION;
    INSERT INTO printed SELECT * FROM tobe_print WHERE ip = v_ip;
    SET v_result = IF(ROW_COUNT() > 0, '1', '0');
    DELETE FROM tobe_print WHERE ip = v_ip;
    COMMIT;
END//

CREATE OR REPLACE PROCEDURE SP_CHECK_PRINTED_OR_NOT(v_sn VARCHAR(100), OUT v_yn VARCHAR(100))
BEGIN
    SET v_yn = IF(EXISTS(SELECT 1 FROM printed WHERE sn_no = v_sn), 'Y', 'N');
END//

CREATE OR REPLACE PROCEDURE Sp_Upload_Log(v_sn_no VARCHAR(100), v_po_no VARCHAR(100), v_test_station VARCHAR(100),
    v_itemname VARCHAR(100), v_test_result VARCHAR(100), v_test_data VARCHAR(100), v_test_count VARCHAR(100),
    v_test_date VARCHAR(100), v_pc_name VARCHAR(100), v_project VARCHAR(100), v_emp_id VARCHAR(100),
    OUT v_result VARCHAR(100))
BEGIN
    INSERT INTO test_log VALUES (v_sn_no, v_po_no, v_test_station, v_itemname, v_test_result, v_test_data,
        v_test_count, v_test_date, v_pc_name, v_project, v_emp_id);
    SET v_result = '1';
END//

DELIMITER ;

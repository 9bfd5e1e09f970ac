-- Schema of the program's database: the tables, views and procedures that the screens use.
-- The stand-in server of stubs/ loads the same file into its own database.

CREATE TABLE tbl_settingsnew (
  rid INT AUTO_INCREMENT PRIMARY KEY,
  setting_name VARCHAR(100) NOT NULL,
  setting_value VARCHAR(500)
);

CREATE TABLE mastertable (
  gsmi_master_id INT AUTO_INCREMENT PRIMARY KEY,
  Barcode VARCHAR(50) NOT NULL,
  GUID VARCHAR(50),
  Batch VARCHAR(50),
  UniversityCode VARCHAR(50),
  ExamSeries VARCHAR(50),
  SubjectCode VARCHAR(50),
  QPCode VARCHAR(50),
  InwardStatus INT,
  qastatus INT
);

CREATE TABLE tbl_scripts (
  mrsi_info_id INT AUTO_INCREMENT PRIMARY KEY,
  mrsi_subject_mapping_info_id VARCHAR(50),
  mrsi_guid VARCHAR(50),
  mrsi_valuation_center_info_id INT,
  mrsi_barcode VARCHAR(50),
  mrsi_batch_no VARCHAR(50),
  mrsi_status VARCHAR(50),
  mrsi_script_path VARCHAR(500),
  mrsi_when_scanned VARCHAR(50),
  mrsi_when_keyed VARCHAR(50),
  mrsi_script_valuation_level_info_id VARCHAR(50),
  mrsi_script_comment VARCHAR(500),
  mrsi_valuation_type VARCHAR(50),
  mrsi_scan_center VARCHAR(50),
  mrsi_val_cent_alloted_date DATE,
  mrsi_val_cent_alloted_datetime DATETIME,
  mrsi_script_val_path VARCHAR(500),
  mrsi_file_pages VARCHAR(50),
  mrsi_file_size VARCHAR(50),
  mrsi_file_download_status VARCHAR(50),
  mrsi_file_download_remarks VARCHAR(500),
  mrsi_file_download_date DATETIME,
  mrsi_created_by INT,
  mrsi_scriptpassword VARCHAR(100),
  mrsi_script_data_copied_by_client_datetime DATETIME
);

CREATE TABLE tbl_total_marks (
  mtmi_info_id INT AUTO_INCREMENT PRIMARY KEY,
  mtmi_script_info_id INT,
  mtmi_created_by INT,
  mtmi_barcode VARCHAR(50),
  mtmi_subject_info_id INT
);

CREATE TABLE tbl_question_marks (
  mqmi_info_id INT AUTO_INCREMENT PRIMARY KEY,
  mqmi_paper_question_info_id VARCHAR(50),
  mqmi_total_marks_info_id INT,
  mqmi_created_by INT,
  mqmi_script_info_id INT,
  tbl_question_markscol VARCHAR(50),
  mqmi_subject_mapping_info_id VARCHAR(50),
  mqmi_mssi_qid VARCHAR(50)
);

CREATE TABLE tbl_marks_string (
  id INT AUTO_INCREMENT PRIMARY KEY,
  msd_script_info_id INT
);

CREATE VIEW vw_tbl_scripts AS
  SELECT s.*, t.mtmi_info_id FROM tbl_scripts s JOIN tbl_total_marks t ON t.mtmi_script_info_id = s.mrsi_info_id;

CREATE TABLE tbl_paper_sections (
  mpsi_info_id INT AUTO_INCREMENT PRIMARY KEY,
  mpsi_section_name VARCHAR(100),
  mpsi_max_questions INT,
  mpsi_questions_to_answered INT
);

CREATE TABLE tbl_schema_marks_chk (
  totalmarksid INT PRIMARY KEY,
  marksstring TEXT,
  mtmi_status VARCHAR(10),
  q1 VARCHAR(20), q2 VARCHAR(20), q3 VARCHAR(20), q4 VARCHAR(20), q5 VARCHAR(20), q6 VARCHAR(20), q7 VARCHAR(20), q8 VARCHAR(20), q9 VARCHAR(20),
  q1s VARCHAR(1), q2s VARCHAR(1), q3s VARCHAR(1), q4s VARCHAR(1), q5s VARCHAR(1), q6s VARCHAR(1), q7s VARCHAR(1), q8s VARCHAR(1), q9s VARCHAR(1),
  q1max VARCHAR(20), q2max VARCHAR(20), q3max VARCHAR(20), q4max VARCHAR(20), q5max VARCHAR(20), q6max VARCHAR(20), q7max VARCHAR(20), q8max VARCHAR(20), q9max VARCHAR(20)
);

CREATE TABLE tbl_valuators (
  mvli_info_id INT AUTO_INCREMENT PRIMARY KEY,
  mvli_name VARCHAR(100),
  mvli_mobile_no VARCHAR(20),
  mvli_email_id VARCHAR(100)
);

CREATE TABLE tbl_subjects (
  msbi_info_id INT AUTO_INCREMENT PRIMARY KEY,
  msbi_subject_code VARCHAR(50),
  msbi_subject_name VARCHAR(200),
  msbi_programme VARCHAR(10)
);

CREATE TABLE tbl_valuator_subjects (
  mvsi_info_id INT AUTO_INCREMENT PRIMARY KEY,
  mvsi_valuator_info_id INT,
  mvsi_subject_info_id INT,
  mvsi_max_per_day INT,
  mvsi_allot_date DATE,
  mvsi_sms_sent_datetime DATETIME,
  mvsi_email_sent_datetime DATETIME
);

CREATE VIEW vw_Valuator_Allocated AS
  SELECT vs.*, v.mvli_name, v.mvli_mobile_no, v.mvli_email_id, s.msbi_subject_code, s.msbi_subject_name, s.msbi_programme
  FROM tbl_valuator_subjects vs
  JOIN tbl_valuators v ON v.mvli_info_id = vs.mvsi_valuator_info_id
  JOIN tbl_subjects s ON s.msbi_info_id = vs.mvsi_subject_info_id;

DELIMITER //

-- Turns one QA-passed master row into a script to check (mrsi_valuation_center_info_id 0),
-- once: a barcode that already has a script is skipped.
CREATE PROCEDURE usp_insscanmastertable (IN pingsmi_master_id INT)
BEGIN
  INSERT INTO tbl_scripts (mrsi_guid, mrsi_barcode, mrsi_batch_no, mrsi_valuation_center_info_id)
  SELECT m.GUID, m.Barcode, m.Batch, 0 FROM mastertable m
  WHERE m.gsmi_master_id = pingsmi_master_id
    AND NOT EXISTS (SELECT 1 FROM tbl_scripts s WHERE s.mrsi_barcode = m.Barcode);
END //

-- The usp_ins_* procedures copy rows downloaded from the server, keeping their ids; their
-- parameters are in the order in which Database passes them.
CREATE PROCEDURE usp_ins_tbl_scripts (
  IN pin_mrsi_info_id INT, IN pin_mrsi_subject_mapping_info_id VARCHAR(50), IN pin_mrsi_guid VARCHAR(50),
  IN pin_mrsi_valuation_center_info_id INT, IN pin_mrsi_barcode VARCHAR(50), IN pin_mrsi_batch_no VARCHAR(50),
  IN pin_mrsi_status VARCHAR(50), IN pin_mrsi_script_path VARCHAR(500), IN pin_mrsi_when_scanned VARCHAR(50),
  IN pin_mrsi_when_keyed VARCHAR(50), IN pin_mrsi_script_valuation_level_info_id VARCHAR(50),
  IN pin_mrsi_script_comment VARCHAR(500), IN pin_mrsi_valuation_type VARCHAR(50), IN pin_mrsi_scan_center VARCHAR(50),
  IN pin_mrsi_val_cent_alloted_date DATETIME, IN pin_mrsi_val_cent_alloted_datetime DATETIME,
  IN pin_mrsi_script_val_path VARCHAR(500), IN pin_mrsi_file_pages VARCHAR(50), IN pin_mrsi_file_size VARCHAR(50),
  IN pin_mrsi_file_download_status VARCHAR(50), IN pin_mrsi_file_download_remarks VARCHAR(500),
  IN pin_mrsi_file_download_date DATETIME, IN pin_user_id INT)
BEGIN
  REPLACE INTO tbl_scripts (mrsi_info_id, mrsi_subject_mapping_info_id, mrsi_guid, mrsi_valuation_center_info_id,
    mrsi_barcode, mrsi_batch_no, mrsi_status, mrsi_script_path, mrsi_when_scanned, mrsi_when_keyed,
    mrsi_script_valuation_level_info_id, mrsi_script_comment, mrsi_valuation_type, mrsi_scan_center,
    mrsi_val_cent_alloted_date, mrsi_val_cent_alloted_datetime, mrsi_script_val_path, mrsi_file_pages, mrsi_file_size,
    mrsi_file_download_status, mrsi_file_download_remarks, mrsi_file_download_date, mrsi_created_by)
  VALUES (pin_mrsi_info_id, pin_mrsi_subject_mapping_info_id, pin_mrsi_guid, pin_mrsi_valuation_center_info_id,
    pin_mrsi_barcode, pin_mrsi_batch_no, pin_mrsi_status, pin_mrsi_script_path, pin_mrsi_when_scanned, pin_mrsi_when_keyed,
    pin_mrsi_script_valuation_level_info_id, pin_mrsi_script_comment, pin_mrsi_valuation_type, pin_mrsi_scan_center,
    pin_mrsi_val_cent_alloted_date, pin_mrsi_val_cent_alloted_datetime, pin_mrsi_script_val_path, pin_mrsi_file_pages,
    pin_mrsi_file_size, pin_mrsi_file_download_status, pin_mrsi_file_download_remarks, pin_mrsi_file_download_date, pin_user_id);
END //

CREATE PROCEDURE usp_ins_tbl_total_marks (
  IN pin_mtmi_info_id INT, IN pin_mtmi_script_info_id INT, IN pin_mtmi_created_by INT,
  IN pin_mtmi_barcode VARCHAR(50), IN pin_mtmi_subject_info_id INT)
BEGIN
  REPLACE INTO tbl_total_marks (mtmi_info_id, mtmi_script_info_id, mtmi_created_by, mtmi_barcode, mtmi_subject_info_id)
  VALUES (pin_mtmi_info_id, pin_mtmi_script_info_id, pin_mtmi_created_by, pin_mtmi_barcode, pin_mtmi_subject_info_id);
END //

CREATE PROCEDURE usp_ins_tbl_question_marks (
  IN pin_mqmi_info_id INT, IN pin_mqmi_paper_question_info_id VARCHAR(50), IN pin_mqmi_total_marks_info_id INT,
  IN pin_mqmi_created_by INT, IN pin_mqmi_script_info_id INT, IN pin_tbl_question_markscol VARCHAR(50),
  IN pin_mqmi_subject_mapping_info_id VARCHAR(50), IN pin_mqmi_mssi_qid VARCHAR(50))
BEGIN
  REPLACE INTO tbl_question_marks (mqmi_info_id, mqmi_paper_question_info_id, mqmi_total_marks_info_id, mqmi_created_by,
    mqmi_script_info_id, tbl_question_markscol, mqmi_subject_mapping_info_id, mqmi_mssi_qid)
  VALUES (pin_mqmi_info_id, pin_mqmi_paper_question_info_id, pin_mqmi_total_marks_info_id, pin_mqmi_created_by,
    pin_mqmi_script_info_id, pin_tbl_question_markscol, pin_mqmi_subject_mapping_info_id, pin_mqmi_mssi_qid);
END //

CREATE PROCEDURE usp_ins_tbl_marks_string (IN pin_id INT, IN pin_msd_script_info_id INT)
BEGIN
  REPLACE INTO tbl_marks_string (id, msd_script_info_id) VALUES (pin_id, pin_msd_script_info_id);
END //

DELIMITER ;

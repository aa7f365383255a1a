-- Test data, dates relative to today. The tests show yesterday: booking 1 is rescheduled twice, three days ago
-- and late yesterday; booking 2 yesterday morning; booking 3 at midnight today.
USE emr;
DELETE FROM surgery_reschedule;
DELETE FROM theatre_booking;
DELETE FROM patient;
DELETE FROM doctor;
INSERT INTO patient VALUES ('P001', 'John Mathew', 'Male', CURDATE() - INTERVAL 40 YEAR),
  ('P002', 'Mary Thomas', 'Female', CURDATE() - INTERVAL 30 YEAR + INTERVAL 1 DAY), ('P003', 'Ravi Kumar', 'Male', '1980-01-01');
INSERT INTO doctor VALUES (1, 'Dr. Anand'), (2, 'Dr. Susan');
INSERT INTO theatre_booking VALUES (1, 'P001', 1, 'Appendectomy', CURDATE() + INTERVAL 5 DAY + INTERVAL 9 HOUR),
  (2, 'P002', 2, 'Cholecystectomy', CURDATE() + INTERVAL 2 DAY + INTERVAL 11 HOUR),
  (3, 'P003', 1, 'Hernia Repair', CURDATE() + INTERVAL 7 DAY + INTERVAL 8 HOUR);
INSERT INTO surgery_reschedule (TB_SLNO, SRC_OLD_DATE, SRC_NEW_DATE, SRC_DESC, SRC_DATE) VALUES
  (1, CURDATE() + INTERVAL 9 HOUR, CURDATE() + INTERVAL 3 DAY + INTERVAL 9 HOUR, 'Surgeon on leave', CURDATE() - INTERVAL 3 DAY + INTERVAL 10 HOUR),
  (1, CURDATE() + INTERVAL 3 DAY + INTERVAL 9 HOUR, CURDATE() + INTERVAL 5 DAY + INTERVAL 9 HOUR, 'Theatre unavailable', CURDATE() - INTERVAL 1 DAY + INTERVAL 23 HOUR),
  (2, CURDATE() + INTERVAL 11 HOUR, CURDATE() + INTERVAL 2 DAY + INTERVAL 11 HOUR, 'Patient unfit', CURDATE() - INTERVAL 1 DAY + INTERVAL 9 HOUR),
  (3, CURDATE() + INTERVAL 8 HOUR, CURDATE() + INTERVAL 7 DAY + INTERVAL 8 HOUR, 'Blood not arranged', CURDATE());

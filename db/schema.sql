-- The MariaDB database `zenritia` shared by the CRM (ZenriTia) and the tray notifier (TeldaZo).
-- Loaded by .ci/run and the README's setup; every statement can run again on a loaded database.
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_users (
  user_id INT AUTO_INCREMENT PRIMARY KEY,
  first_name VARCHAR(100), last_name VARCHAR(100), email VARCHAR(190), mobile VARCHAR(20),
  password VARCHAR(255), user_type VARCHAR(30) NOT NULL DEFAULT 'Technician',
  status TINYINT NOT NULL DEFAULT 1, user_modules TEXT,
  pc_use_status TINYINT NOT NULL DEFAULT 0, pc_use_date DATETIME NULL, device_id VARCHAR(255),
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (email)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_pc_notifications (
  notification_id BIGINT AUTO_INCREMENT PRIMARY KEY,
  user_id INT NOT NULL, message TEXT, fcm_device VARCHAR(10),
  timestamp DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  read_status TINYINT NOT NULL DEFAULT 0, KEY (user_id, read_status)
) DEFAULT CHARSET = utf8mb4;

-- The CRM's tables (types follow survey schema.md rule R1: TINYINT(1) only where the code needs a bool).
CREATE TABLE IF NOT EXISTS tbl_app_settings (
  id INT AUTO_INCREMENT PRIMARY KEY, win_version VARCHAR(20)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_mmpl_data (
  id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(200), gstin VARCHAR(20), address VARCHAR(255),
  city VARCHAR(100), state VARCHAR(100), pincode VARCHAR(10), upi_handle VARCHAR(255), bank_acc_name VARCHAR(200),
  bank_acc_no VARCHAR(50), bank_name VARCHAR(100), branch VARCHAR(100), ifsc_code VARCHAR(20), swift_code VARCHAR(20)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_customers (
  customer_id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(150), mobile VARCHAR(20),
  house_no VARCHAR(255), area VARCHAR(255), landmark VARCHAR(255), city VARCHAR(50), state VARCHAR(50),
  pin_code VARCHAR(10), address TEXT, type VARCHAR(30),
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  update_at DATETIME NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP, KEY (mobile)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_products (
  product_id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(200) NOT NULL, hsn_code VARCHAR(8),
  gst_rate TINYINT UNSIGNED, status TINYINT NOT NULL DEFAULT 1,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, update_at DATETIME NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_product_colors (
  color_id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(50), status TINYINT NOT NULL DEFAULT 1,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_complaints (
  complaint_id INT AUTO_INCREMENT PRIMARY KEY, case_id VARCHAR(20), customer_id INT NOT NULL,
  customer_name VARCHAR(150), customer_mobile VARCHAR(20), customer_address TEXT, pin_code VARCHAR(10),
  shop_name VARCHAR(150), shop_phone VARCHAR(20), complaint_by VARCHAR(20), customer_location TEXT, issue_details TEXT,
  product_id INT NOT NULL DEFAULT 0, product VARCHAR(255), product_color VARCHAR(50), preferred_time VARCHAR(50),
  warranty_status TINYINT(1) NOT NULL DEFAULT 0, purchase_date DATETIME NULL, complaint_images TEXT,
  customer_uploaded_img TEXT, technician_images TEXT, complaint_source VARCHAR(30), added_by VARCHAR(150),
  added_by_id INT NULL, send_customer_sms TINYINT(1) NOT NULL DEFAULT 0, status TINYINT NOT NULL DEFAULT 0,
  assign_to VARCHAR(150), assign_tech_id INT NULL, assign_notes TEXT, assign_date DATETIME NULL,
  resolve_by VARCHAR(150), resolve_tech_id INT NULL, resolve_notes TEXT, resolve_date DATETIME NULL,
  close_date DATETIME NULL, close_by VARCHAR(150), close_by_id INT NULL, close_comments TEXT,
  service_charge VARCHAR(50), spare_parts TEXT, date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  update_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,
  KEY (customer_mobile), KEY (date_at), KEY (status), KEY (assign_tech_id), KEY (case_id)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_complaint_logs (
  log_id INT AUTO_INCREMENT PRIMARY KEY, complaint_id INT NOT NULL, user_id INT, status VARCHAR(20),
  action_taken VARCHAR(255) NOT NULL, assignee_name VARCHAR(150), assignee_id INT NULL, action_notes TEXT,
  image_url TEXT, date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (complaint_id)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_sms_logs (
  log_id INT AUTO_INCREMENT PRIMARY KEY, complaint_id INT, complaint_logid INT, mobile VARCHAR(20),
  case_type VARCHAR(20), status VARCHAR(20), response_data TEXT,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (complaint_id, complaint_logid)
) DEFAULT CHARSET = utf8mb4;

-- user_id comes from TableSchemas.GetEditLockSchema (the user taking the lock).
CREATE TABLE IF NOT EXISTS tbl_edit_locks (
  lock_uid INT AUTO_INCREMENT PRIMARY KEY, entity_id VARCHAR(50) NOT NULL, lock_module VARCHAR(30) NOT NULL,
  user_id INT NOT NULL, lock_status TINYINT NOT NULL DEFAULT 1,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (entity_id, lock_module)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_product_reviews (
  review_id INT AUTO_INCREMENT PRIMARY KEY, product_id INT, complaint_id INT,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (product_id), KEY (complaint_id)
) DEFAULT CHARSET = utf8mb4;
-- The review written by UCReviewForm.
ALTER TABLE tbl_product_reviews ADD COLUMN IF NOT EXISTS customer_name VARCHAR(150),
  ADD COLUMN IF NOT EXISTS customer_mobile VARCHAR(20), ADD COLUMN IF NOT EXISTS rating TINYINT,
  ADD COLUMN IF NOT EXISTS review TEXT, ADD COLUMN IF NOT EXISTS user_id INT;

CREATE TABLE IF NOT EXISTS tbl_returns (
  return_id INT AUTO_INCREMENT PRIMARY KEY, customer_name VARCHAR(150), customer_phone VARCHAR(20),
  order_id VARCHAR(50), product_id INT NULL, return_source VARCHAR(50), product_damage TINYINT NOT NULL DEFAULT 0,
  status TINYINT NOT NULL DEFAULT 0, return_date DATETIME NULL, reason TEXT, return_images TEXT, user_id INT,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) DEFAULT CHARSET = utf8mb4;

-- Deleting a forum deletes its members and messages (HelperFunctions: "will delete all forum messages and users").
CREATE TABLE IF NOT EXISTS tbl_forums (
  forum_id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100) NOT NULL,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_forum_users (
  id INT AUTO_INCREMENT PRIMARY KEY, forum_id INT NOT NULL, user_id INT NOT NULL, KEY (user_id),
  FOREIGN KEY (forum_id) REFERENCES tbl_forums (forum_id) ON DELETE CASCADE
) DEFAULT CHARSET = utf8mb4;

-- One row per receiver, the sender's own copy included; message ids are read as long (BIGINT).
CREATE TABLE IF NOT EXISTS tbl_forum_messages (
  message_id BIGINT AUTO_INCREMENT PRIMARY KEY, forum_id INT NOT NULL, sender_id INT, receiver_id INT,
  message TEXT, message_type VARCHAR(10) NOT NULL DEFAULT 'text', image_url TEXT, file_url TEXT, audio_url TEXT,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (forum_id, receiver_id),
  FOREIGN KEY (forum_id) REFERENCES tbl_forums (forum_id) ON DELETE CASCADE
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_forum_reads (
  read_id BIGINT AUTO_INCREMENT PRIMARY KEY, message_id BIGINT NOT NULL, user_id INT NOT NULL,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (message_id, user_id),
  FOREIGN KEY (message_id) REFERENCES tbl_forum_messages (message_id) ON DELETE CASCADE
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_chats (
  message_id BIGINT AUTO_INCREMENT PRIMARY KEY, sender_id INT NOT NULL, receiver_id INT NOT NULL,
  message TEXT, message_type VARCHAR(10) NOT NULL DEFAULT 'text', image_url TEXT, file_url TEXT, audio_url TEXT,
  read_status TINYINT NOT NULL DEFAULT 0, date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (sender_id, receiver_id, message_id), KEY (receiver_id, read_status)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_system_notifs (
  notif_id INT AUTO_INCREMENT PRIMARY KEY, user_id INT, user_name VARCHAR(150), user_type VARCHAR(30),
  calling_function VARCHAR(150), message TEXT, date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) DEFAULT CHARSET = utf8mb4;

-- Deleting a shopkeeper deletes its invoices (UCParties), and an invoice its items and payments.
CREATE TABLE IF NOT EXISTS tbl_parties (
  party_id INT AUTO_INCREMENT PRIMARY KEY, party_uid INT NOT NULL, name VARCHAR(200), address VARCHAR(255),
  city VARCHAR(100), state VARCHAR(100), pincode VARCHAR(10), market_name VARCHAR(150), party_tally_id VARCHAR(50),
  gstin VARCHAR(20), sales_person VARCHAR(150), visit_day VARCHAR(20), email VARCHAR(190), mobile VARCHAR(20),
  contact_details TEXT, status TINYINT NOT NULL DEFAULT 1, date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_invoices (
  invoice_id INT AUTO_INCREMENT PRIMARY KEY, invoice_no VARCHAR(30), order_no VARCHAR(30), party_id INT,
  party_name VARCHAR(200), party_mobile VARCHAR(20), invoice_date DATE, grand_total DECIMAL(12,2) NOT NULL DEFAULT 0,
  status VARCHAR(20) NOT NULL DEFAULT 'Billed', payment_status VARCHAR(20) NOT NULL DEFAULT 'Pending',
  sms_sent TINYINT NOT NULL DEFAULT 0, date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FOREIGN KEY (party_id) REFERENCES tbl_parties (party_id) ON DELETE CASCADE
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_invoice_items (
  item_id INT AUTO_INCREMENT PRIMARY KEY, invoice_id INT NOT NULL, product_id INT NULL,
  product_name VARCHAR(200) NOT NULL, hsn_code VARCHAR(8), quantity INT NOT NULL DEFAULT 0,
  unit_price DECIMAL(12,2) NOT NULL DEFAULT 0, discount_rate DECIMAL(5,2) NOT NULL DEFAULT 0,
  gst_rate INT NOT NULL DEFAULT 0, gst_amount DECIMAL(12,2) NOT NULL DEFAULT 0,
  amount_excl_gst DECIMAL(12,2) NOT NULL DEFAULT 0, total_amount DECIMAL(12,2) NOT NULL DEFAULT 0,
  FOREIGN KEY (invoice_id) REFERENCES tbl_invoices (invoice_id) ON DELETE CASCADE
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_invoice_payments (
  payment_id INT AUTO_INCREMENT PRIMARY KEY, invoice_id INT NOT NULL, payment_method VARCHAR(20),
  transaction_ref VARCHAR(100), amount DECIMAL(12,2) NOT NULL DEFAULT 0, currency CHAR(3) NOT NULL DEFAULT 'INR',
  remarks TEXT, status VARCHAR(20), created_by VARCHAR(150), date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  FOREIGN KEY (invoice_id) REFERENCES tbl_invoices (invoice_id) ON DELETE CASCADE
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_activity_logs (
  log_id BIGINT AUTO_INCREMENT PRIMARY KEY, user_id INT, user_name VARCHAR(150), action_type VARCHAR(20),
  module_name VARCHAR(30), entity_id INT NULL, message VARCHAR(500),
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, KEY (date_at)
) DEFAULT CHARSET = utf8mb4;

-- Delivery visits and godown movements entered on the CRM's add screens; JSON lists are kept as text.
CREATE TABLE IF NOT EXISTS tbl_deliveries (
  delivery_id BIGINT AUTO_INCREMENT PRIMARY KEY, add_by VARCHAR(150), customer_name VARCHAR(200), mobile VARCHAR(20),
  email VARCHAR(190), shop_no VARCHAR(150), pin_code VARCHAR(10), address TEXT, status VARCHAR(30),
  meeting_conversation TEXT, order_details TEXT, payment_detail TEXT, image TEXT,
  date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, update_at DATETIME NULL, KEY (add_by)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_godown (
  godown_id BIGINT AUTO_INCREMENT PRIMARY KEY, seller_name VARCHAR(200), customer_name VARCHAR(200),
  godowner_name VARCHAR(150), godown_type VARCHAR(10), status TINYINT NOT NULL DEFAULT 1, product_detail TEXT,
  customer_detail TEXT, invoice VARCHAR(50), date_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  update_at DATETIME NULL, KEY (godowner_name)
) DEFAULT CHARSET = utf8mb4;

-- Rows needed to start and log in (passwords are compared as stored, in plain text).
INSERT IGNORE INTO tbl_users (user_id, first_name, last_name, email, mobile, password, user_type, status, user_modules, pc_use_status) VALUES
  (1, 'Admin', 'User', 'admin@zenritia.local', '9000000001', 'Admin@123', 'Admin', 1, '{"user_mgmt":1,"show_mst_edit":1}', 1),
  (2, 'Sub', 'Admin', 'subadmin@zenritia.local', '9000000002', 'SubAdmin@123', 'Sub Admin', 1, '{"user_mgmt":0,"show_mst_edit":0}', 0),
  (3, 'Tech', 'One', 'tech@zenritia.local', '9000000003', 'Tech@123', 'Technician', 1, '{"user_mgmt":0,"show_mst_edit":0}', 0);

INSERT IGNORE INTO tbl_app_settings (id, win_version) VALUES (1, '1.2.3');

INSERT IGNORE INTO tbl_mmpl_data (id, name, gstin, address, city, state, pincode, upi_handle, bank_acc_name,
  bank_acc_no, bank_name, branch, ifsc_code, swift_code) VALUES
  (1, 'MMPL Demo Pvt Ltd', '09AAACM1234A1Z5', 'Plot 12, Sector 63', 'Noida', 'Uttar Pradesh', '201301',
   'upi://pay?pa=mmpl@upi&pn=MMPL%20Demo&cu=INR', 'MMPL Demo Pvt Ltd', '000123456789', 'Demo Bank', 'Noida Sector 63',
   'DEMO0000123', 'DEMOINBB');

-- Forums 1-3 cannot be deleted from the CRM; complaints post to "Technician Forum".
INSERT IGNORE INTO tbl_forums (forum_id, name) VALUES (1, 'General Forum'), (2, 'Admin Forum'), (3, 'Technician Forum');
INSERT IGNORE INTO tbl_forum_users (id, forum_id, user_id) VALUES
  (1, 1, 1), (2, 1, 2), (3, 1, 3), (4, 2, 1), (5, 2, 2), (6, 3, 1), (7, 3, 2), (8, 3, 3);

INSERT IGNORE INTO tbl_products (product_id, name, hsn_code, gst_rate, status) VALUES (1, 'RO WATER PURIFIER', '8421', 18, 1);
INSERT IGNORE INTO tbl_product_colors (color_id, name, status) VALUES (1, 'White', 1);

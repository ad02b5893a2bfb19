-- The local SQLite file ..\wdata\zenritia.db beside the programs' folders: the CRM creates it at
-- its start and writes the logged-in account; TeldaZo only reads it.
CREATE TABLE IF NOT EXISTS app_settings (Key TEXT PRIMARY KEY, Value TEXT);
CREATE TABLE IF NOT EXISTS sys_users (email TEXT, password TEXT);

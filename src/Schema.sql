-- The tables of a library file (*.vkd) at DB version 8, for the SQLite stand-in of the Access engine
-- (stubs/OleDb.cs). Every library (vendor library, own library, export template) is made from this one script,
-- so that its tables read back with the same column types (import merges tables of two libraries):
--   sqlite3 FILE < Schema.sql
-- Numeric columns have integer affinity (read as Int32, Jet's Long); names compare without case, as in Jet.
--
-- A new library also needs its DB_Version marker row in T_Model_Info (dev_type_id 99999999), one of:
--   vendor library (Quatato.vkd):
--     INSERT INTO T_Model_Info(mfr_name,mfr_id,dev_type_name,dev_type_id,model_name,model_id,ctrlTyp,version,ioNum,irNum,relayNum,rs232Num,rs422Num,rs485Num,source,create_date,input_mode,protocol_type)
--       VALUES('Quatato',1,'DB_Version',99999999,'',3,'QUATATO',8,0,0,0,0,0,0,'','','','');
--   own library (MyLib.vkd) and export template (temp), the row DatabaseConvert.ConvertDB writes:
--     the same with ctrlTyp 'IO/RELAY/IR/UART' instead of 'QUATATO'.

CREATE TABLE T_Model_Info (
  mfr_name      NTEXT COLLATE NOCASE,
  mfr_id        INT,
  dev_type_name NTEXT COLLATE NOCASE,
  dev_type_id   INT,
  model_name    NTEXT COLLATE NOCASE,
  model_id      INT,
  ctrlTyp       NTEXT COLLATE NOCASE,
  version       INT,
  ioNum         INT,
  irNum         INT,
  relayNum      INT,
  rs232Num      INT,
  rs422Num      INT,
  rs485Num      INT DEFAULT 0,
  source        TEXT(50) COLLATE NOCASE,
  create_date   TEXT(50),
  input_mode    TEXT(50),
  protocol_type TEXT(50)
);

-- exactly these two columns: export copies the vendor library's table with "select *"
CREATE TABLE T_Action_Info (
  action_id   INT,
  action_name TEXT(70) COLLATE NOCASE
);

CREATE TABLE T_DevCfg (
  cfgIndex    TEXT(50),
  devCfg      NTEXT,
  advancedCfg NTEXT
);

CREATE TABLE T_DataSheet (
  ModelID      INTEGER PRIMARY KEY AUTOINCREMENT,
  action_index TEXT(50),
  db_Version   INT,
  version      TEXT(50) COLLATE NOCASE,
  Dev_Des      NTEXT,
  Dev_Note     NTEXT,
  ver_Sequence INT
);

CREATE TABLE T_IOAction (
  id             INTEGER PRIMARY KEY AUTOINCREMENT,
  action_index   TEXT(50),
  action_id      INT,
  action_name    TEXT(70) COLLATE NOCASE,
  action_cmd     NTEXT,
  action_cfg     NTEXT,
  action_type    TEXT(50),
  return_message NTEXT,
  tested         INT,
  action_param   NTEXT,
  group_name     NTEXT,
  misc           NTEXT
);

CREATE TABLE T_IRAction (
  id             INTEGER PRIMARY KEY AUTOINCREMENT,
  action_index   TEXT(50),
  action_id      INT,
  action_name    TEXT(70) COLLATE NOCASE,
  action_cmd     NTEXT,
  action_cfg     NTEXT,
  action_type    TEXT(50),
  return_message NTEXT,
  tested         INT,
  action_param   NTEXT,
  group_name     NTEXT,
  misc           NTEXT
);

CREATE TABLE T_RelayAction (
  id             INTEGER PRIMARY KEY AUTOINCREMENT,
  action_index   TEXT(50),
  action_id      INT,
  action_name    TEXT(70) COLLATE NOCASE,
  action_cmd     NTEXT,
  action_cfg     NTEXT,
  action_type    TEXT(50),
  return_message NTEXT,
  tested         INT,
  action_param   NTEXT,
  group_name     NTEXT,
  misc           NTEXT
);

CREATE TABLE T_UARTAction (
  id             INTEGER PRIMARY KEY AUTOINCREMENT,
  action_index   TEXT(50),
  action_id      INT,
  action_name    TEXT(70) COLLATE NOCASE,
  action_cmd     NTEXT,
  action_cfg     NTEXT,
  action_type    TEXT(50),
  return_message NTEXT,
  tested         INT,
  action_param   NTEXT,
  group_name     NTEXT,
  misc           NTEXT
);

CREATE TABLE T_LANAction (
  id             INTEGER PRIMARY KEY AUTOINCREMENT,
  action_index   TEXT(50),
  action_id      INT,
  action_name    TEXT(70) COLLATE NOCASE,
  action_cmd     NTEXT,
  action_cfg     NTEXT,
  action_type    TEXT(50),
  return_message NTEXT,
  tested         INT,
  action_param   NTEXT,
  group_name     NTEXT,
  misc           NTEXT
);

CREATE INDEX IX_Model_Info_ids ON T_Model_Info(mfr_id, dev_type_id, model_id, version);
CREATE INDEX IX_DevCfg_cfgIndex ON T_DevCfg(cfgIndex);
CREATE INDEX IX_DataSheet_action_index ON T_DataSheet(action_index);
CREATE INDEX IX_IOAction_action_index ON T_IOAction(action_index);
CREATE INDEX IX_IRAction_action_index ON T_IRAction(action_index);
CREATE INDEX IX_RelayAction_action_index ON T_RelayAction(action_index);
CREATE INDEX IX_UARTAction_action_index ON T_UARTAction(action_index);
CREATE INDEX IX_LANAction_action_index ON T_LANAction(action_index);

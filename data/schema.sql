-- Creates the program's database when its file is missing (the SQLite stand-in for the Access
-- database runs this script). Declared types keep the .NET types Access gave the program:
--   INTEGER PRIMARY KEY AUTOINCREMENT  AutoNumber  Int32
--   INT                                Long        Int32
--   TINYINT                            Byte        Byte
--   BIT                                Yes/No      Boolean
--   DOUBLE                             Double      Double
--   DATETIME                           Date        DateTime (stored as 'yyyy-MM-dd HH:mm:ss')
--   TEXT COLLATE NOCASE                Text        String, compared without case as in Access
-- oper_time is text yyyyMMddHHmmss, compared as text.

CREATE TABLE pos_info (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    posNo TEXT COLLATE NOCASE,
    strIP TEXT COLLATE NOCASE,
    Port INT,
    addTime DATETIME,
    updateTime DATETIME
);

CREATE TABLE item_info (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    plu_code TEXT COLLATE NOCASE,
    sub_code TEXT COLLATE NOCASE,
    group_no TEXT COLLATE NOCASE,
    plu_name TEXT COLLATE NOCASE,
    sale_price DOUBLE DEFAULT 0,
    second_price DOUBLE DEFAULT 0,
    sell_by_days INT DEFAULT 0,
    by_count TINYINT DEFAULT 0,
    lableNo TEXT COLLATE NOCASE,
    attach_no TEXT COLLATE NOCASE,
    bChgPrice BIT DEFAULT 0,
    bDiscount BIT DEFAULT 0,
    status TINYINT DEFAULT 0,
    ini_tare DOUBLE DEFAULT 0,
    addTime DATETIME,
    updateTime DATETIME
);

CREATE TABLE class_info (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    class_no TEXT COLLATE NOCASE,
    class_name TEXT COLLATE NOCASE,
    parent_code TEXT COLLATE NOCASE,
    addTime DATETIME,
    updateTime DATETIME
);

CREATE TABLE attach_table (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    keyID TEXT COLLATE NOCASE,
    attach_field1 TEXT COLLATE NOCASE,
    attach_field2 TEXT COLLATE NOCASE,
    attach_field3 TEXT COLLATE NOCASE,
    attach_field4 TEXT COLLATE NOCASE,
    addTime DATETIME,
    updateTime DATETIME
);

CREATE TABLE hotkey_class_info (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    posNo TEXT COLLATE NOCASE,
    class_no TEXT COLLATE NOCASE,
    class_name TEXT COLLATE NOCASE,
    addTime DATETIME,
    updateTime DATETIME
);

CREATE TABLE hotkey_info (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    posNo TEXT COLLATE NOCASE,
    class_no TEXT COLLATE NOCASE,
    item_no TEXT COLLATE NOCASE,
    iIndex INT DEFAULT 0,
    addTime DATETIME,
    updateTime DATETIME
);

CREATE TABLE coderule_table (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    code TEXT COLLATE NOCASE,
    codeRule TEXT COLLATE NOCASE,
    addTime DATETIME,
    updateTime DATETIME
);

CREATE TABLE labcode_table (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    label_no TEXT COLLATE NOCASE,
    code_no TEXT COLLATE NOCASE,
    addTime DATETIME,
    updateTime DATETIME
);

-- is_recognize_ok and is_top hold 0 or 1 and are summed into counts and rates, so they are
-- numbers (Byte), not Yes/No.
CREATE TABLE weight_notes (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    note_mid INT,
    posNo TEXT COLLATE NOCASE,
    item_code TEXT COLLATE NOCASE,
    item_name TEXT COLLATE NOCASE,
    sale_price DOUBLE DEFAULT 0,
    sale_weight DOUBLE DEFAULT 0,
    sale_count DOUBLE DEFAULT 0,
    sale_money DOUBLE DEFAULT 0,
    bar_code TEXT COLLATE NOCASE,
    oper_code TEXT COLLATE NOCASE,
    oper_time TEXT COLLATE NOCASE,
    ini_weight DOUBLE DEFAULT 0,
    tare_weight DOUBLE DEFAULT 0,
    ai_sid TEXT COLLATE NOCASE,
    is_recognize_ok TINYINT DEFAULT 0,
    is_top TINYINT DEFAULT 0,
    item_tare DOUBLE DEFAULT 0,
    addTime DATETIME,
    updateTime DATETIME
);

CREATE TABLE parameter_table (
    posNo TEXT COLLATE NOCASE,
    keyID TEXT COLLATE NOCASE,
    keyValue TEXT COLLATE NOCASE
);

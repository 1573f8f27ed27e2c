/*
 * Stand-in for the database of the Eve, the home-automation server that WhiteHorn uploads
 * projects to (the device itself is not rebuilt). Firebird 3, dialect 3, for isql-fb; the
 * database is created by create-eve-db.sh at RES.DEFAULT_DB_PATH.
 *
 * Only the device tables and the columns that WhiteHorn reads and writes are here
 * (Data/Eve.cs RetrieveData, WhiteHornForm.ExportBHData.cs, WhiteHornForm.LoadAndSave.cs CreateTables,
 * SaveComponentsData, SaveKonnexComponentsData, WhiteHornForm.Handlers.cs CleanBHData). The WH_*
 * tables are created by the program's CreateTables on the first upload or load.
 *
 * PRM_ADDRESS (the component SID) is INTEGER: ExportBHData keys a Hashtable on the value read
 * back and looks it up with the int SID. Text that the code writes as string parameters and
 * reads back as string is VARCHAR or BLOB SUB_TYPE TEXT; data written as UTF-8 bytes is
 * BLOB SUB_TYPE 0, as in the WH_* tables. The inserts without a column list fix the column order.
 */
SET SQL DIALECT 3;

/* Its presence marks a device database: RetrieveData then reads without PROJECT_ID, and
   CreateTables checks COMPONENTS_JALROVEX.PRM_HISTORY. No column of it is read. */
CREATE TABLE EVE_UPDATE (
	UPDATE_ID INTEGER NOT NULL,
	CONSTRAINT PK_EVE_UPDATE PRIMARY KEY (UPDATE_ID)
);

/* Device login (USR_NAME, USR_PWS -> USR_LEVEL: 1 admin, 2 master, 4 standard), users list
   (joined with WH_USER_INTERFACE.USR_NAME VARCHAR(16)), user insert/update on upload.
   USR_DESCR as CreateTables adds it; USR_STATUS is set to 1 on insert when present. */
CREATE TABLE USERS (
	USR_NAME VARCHAR(16) CHARACTER SET UTF8 NOT NULL COLLATE UTF8,
	USR_PWS VARCHAR(60) CHARACTER SET UTF8 COLLATE UTF8,
	USR_LEVEL INTEGER NOT NULL,
	USR_DESCR VARCHAR(60) CHARACTER SET UTF8 COLLATE UTF8,
	USR_STATUS SMALLINT DEFAULT 1,
	CONSTRAINT PK_USERS PRIMARY KEY (USR_NAME)
);

/* Components of every bus but KNX: insert values (SID, type, setting, config, data, blob).
   Rows at or above CyneDex.Component.MAX_SID_VALUE (10000) belong to the device. */
CREATE TABLE EVE_PARAMETERS (
	PRM_ADDRESS INTEGER NOT NULL,
	PRM_TYPE VARCHAR(32) CHARACTER SET UTF8 COLLATE UTF8,
	PRM_SETTING BLOB SUB_TYPE TEXT CHARACTER SET UTF8,
	PRM_CONFIG BLOB SUB_TYPE TEXT CHARACTER SET UTF8,
	PRM_DATA BLOB SUB_TYPE TEXT CHARACTER SET UTF8,
	PRM_BLOB BLOB SUB_TYPE 0,
	CONSTRAINT PK_EVE_PARAMETERS PRIMARY KEY (PRM_ADDRESS)
);

/* KNX components: insert values (SID, type, name, config, data, history '0'/'1', null).
   The seventh column is only ever given null; its name is not in the code. */
CREATE TABLE COMPONENTS_JALROVEX (
	PRM_ADDRESS INTEGER NOT NULL,
	PRM_TYPE VARCHAR(32) CHARACTER SET UTF8 COLLATE UTF8,
	PRM_NAME VARCHAR(255) CHARACTER SET UTF8 COLLATE UTF8,
	PRM_CONFIG BLOB SUB_TYPE TEXT CHARACTER SET UTF8,
	PRM_DATA BLOB SUB_TYPE TEXT CHARACTER SET UTF8,
	PRM_HISTORY CHAR(1) DEFAULT '0',
	PRM_BLOB BLOB SUB_TYPE 0,
	CONSTRAINT PK_COMPONENTS_JALROVEX PRIMARY KEY (PRM_ADDRESS)
);

/* KNX group addresses of the components: insert values (address, DPT, name, flags). */
CREATE TABLE COMPONENTS_EIB (
	PRM_ADDRESS VARCHAR(16) CHARACTER SET UTF8 NOT NULL COLLATE UTF8,
	PRM_TYPE VARCHAR(32) CHARACTER SET UTF8 COLLATE UTF8,
	PRM_NAME VARCHAR(255) CHARACTER SET UTF8 COLLATE UTF8,
	PRM_FLAGS VARCHAR(16) CHARACTER SET UTF8 COLLATE UTF8,
	CONSTRAINT PK_COMPONENTS_EIB PRIMARY KEY (PRM_ADDRESS)
);

/* Cron lines of the timed events (EVENT_PROC 'eve_event', EVENT_ID from 101); the device
   keeps EVENT_ID up to 100. */
CREATE TABLE EVE_SCHEDULER (
	EVENT_ID INTEGER NOT NULL,
	EVENT_RULE VARCHAR(255) CHARACTER SET UTF8 COLLATE UTF8,
	EVENT_PROC VARCHAR(64) CHARACTER SET UTF8 COLLATE UTF8,
	EVENT_ARGS VARCHAR(1024) CHARACTER SET UTF8 COLLATE UTF8,
	CONSTRAINT PK_EVE_SCHEDULER PRIMARY KEY (EVENT_ID)
);

/* Interface built for each user (BHData XML as UTF-8 bytes): insert values (user, data). */
CREATE TABLE USERS_SCENARIES (
	USR_NAME VARCHAR(16) CHARACTER SET UTF8 NOT NULL COLLATE UTF8,
	USR_DATA BLOB SUB_TYPE 0,
	CONSTRAINT PK_USERS_SCENARIES PRIMARY KEY (USR_NAME)
);

/* Emptied when a project with another GUID replaces the one on the device. No column of it
   is read. */
CREATE TABLE HISTORY_PARAMETERS (
	PRM_ADDRESS INTEGER NOT NULL
);

/* Emptied below MAX_SID_VALUE on such a replacement. */
CREATE TABLE COMPONENTS_JALROVEX_GLOBALS (
	PRM_ADDRESS INTEGER NOT NULL,
	CONSTRAINT PK_COMPONENTS_JALROVEX_GLOBALS PRIMARY KEY (PRM_ADDRESS)
);

/* Emptied but for EVENT_ID 0 on such a replacement. */
CREATE TABLE BH_SCHEDULER (
	EVENT_ID INTEGER NOT NULL,
	CONSTRAINT PK_BH_SCHEDULER PRIMARY KEY (EVENT_ID)
);

/* The device's administrator, with the login that a new project gives its admin
   (WhiteHornForm.Handlers.cs btnNew_Click: admin / password, level USER_LEVEL.ADMIN). */
INSERT INTO USERS (USR_NAME, USR_PWS, USR_LEVEL, USR_DESCR, USR_STATUS) VALUES ('admin', 'password', 1, 'Administrator', 1);

COMMIT;

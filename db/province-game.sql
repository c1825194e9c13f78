-- The database of the program, for MariaDB in sql_mode=ORACLE (db/start-db.sh loads it).
-- One table for each table that the TableIntf classes of the parts define, with the names,
-- types and widths of their FieldParams (int as INT, so that the client reads it back as an
-- integer; where several classes define one table, the union of their columns); the
-- <table>_Mivetor sequence that TableIntf.GetSequnceName and DatabaseUtils.GetTableNewID use
-- for each; and the first rows the program needs.
-- Running it again changes nothing that is already there.
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS T_AgeGroup (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Order INT,
  F_Code VARCHAR2(4),
  F_Name VARCHAR2(40),
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_BeginDate DATE,
  F_EndDate DATE
);
CREATE TABLE IF NOT EXISTS T_ApproveOrg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_OrgID INT,
  F_Order INT,
  F_Code VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_ShortName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Athlete (
  F_ID INT NOT NULL PRIMARY KEY,
  F_YearID INT,
  F_AthleteDataID INT,
  F_Code VARCHAR2(18),
  F_Name VARCHAR2(40),
  F_Gender INT,
  F_GenderName VARCHAR2(255),
  F_Birthday DATE,
  F_NationID INT,
  F_NationName VARCHAR2(255),
  F_Height INT,
  F_Weight INT,
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_GrantDept VARCHAR2(40),
  F_Address VARCHAR2(100),
  F_Guardian VARCHAR2(20),
  F_Link VARCHAR2(40),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_School VARCHAR2(60),
  F_Education INT,
  F_EducationName VARCHAR2(255),
  F_StudentID VARCHAR2(20),
  F_TrainingOrgID INT,
  F_TrainingOrgName VARCHAR2(255),
  F_JoinDate DATE,
  F_Bone INT,
  F_SportID INT,
  F_SportName VARCHAR2(255),
  F_Coach VARCHAR2(40),
  F_TechRank INT,
  F_TechRankName VARCHAR2(255),
  F_ApplyOrgID INT,
  F_ApplyOrgName VARCHAR2(255),
  F_RegOrgID INT,
  F_RegOrgName VARCHAR2(255),
  F_OldOrgID INT,
  F_OldOrgName VARCHAR2(255),
  F_ApproveOrgID INT,
  F_ApproveOrgName VARCHAR2(255),
  F_FirstYear INT,
  F_AgreementBDate DATE,
  F_AgreementEDate DATE,
  F_Content1 VARCHAR2(100),
  F_Content2 VARCHAR2(100),
  F_IDPhoto BLOB,
  F_Photo BLOB,
  F_RFCode VARCHAR2(255),
  F_RFDate DATE,
  F_GameID INT,
  F_CountyCode INT,
  F_RegCode VARCHAR2(20),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_RegAthleteID INT,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_Bib INT DEFAULT 0,
  F_Description VARCHAR2(8),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_ApplyOperatorID INT,
  F_ApproveOperatorID INT,
  F_ApplyOperatorName VARCHAR2(255),
  F_ApproveOperatorName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_AthleteData (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(18),
  F_Name VARCHAR2(20),
  F_Gender INT,
  F_GenderName INT,
  F_Birthday DATE,
  F_NationID INT,
  F_NationName VARCHAR2(255),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_IDPhoto BLOB,
  F_Photo BLOB,
  F_FirstYear INT,
  F_LastYear INT
);
CREATE TABLE IF NOT EXISTS T_Authority (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(5),
  F_Name VARCHAR2(40),
  F_AuthorityTypeID INT,
  F_AuthorityTypeCode VARCHAR2(255),
  F_AuthorityTypeName VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_AuthorityType (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(2),
  F_Name VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_Breaking (
  F_ID INT NOT NULL PRIMARY KEY,
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_EventItemID VARCHAR2(255),
  F_EventItemName VARCHAR2(40),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(40),
  F_Name VARCHAR2(100),
  F_Date DATE,
  F_Result VARCHAR2(20),
  F_Order VARCHAR2(255),
  F_RecordTypeID INT,
  F_RecordTypeName VARCHAR2(255),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_OldResult VARCHAR2(20),
  F_Keeper VARCHAR2(60),
  F_RecordName VARCHAR2(20),
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_Flag VARCHAR2(255),
  F_FlagName VARCHAR2(255),
  F_Remark VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_BreakingConfig (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_RecordTypeID INT,
  F_RecordTypeName VARCHAR2(255),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_Gold INT,
  F_Silver INT,
  F_Bronze INT,
  F_Score INT,
  F_Prop1 INT,
  F_Prop1Name VARCHAR2(255),
  F_Gold1 INT,
  F_Silver1 INT,
  F_Bronze1 INT,
  F_Score1 INT,
  F_Multi1 INT,
  F_Multi1Name VARCHAR2(255),
  F_Prop2 INT,
  F_Prop2Name VARCHAR2(255),
  F_Gold2 INT,
  F_Silver2 INT,
  F_Bronze2 INT,
  F_Score2 INT,
  F_Multi2 INT,
  F_Multi2Name VARCHAR2(255),
  F_Prop3 INT,
  F_Prop3Name VARCHAR2(255),
  F_Gold3 INT,
  F_Silver3 INT,
  F_Bronze3 INT,
  F_Score3 INT,
  F_Multi3 INT,
  F_Multi3Name VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_BreakingConfigItem (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemName VARCHAR2(255),
  F_RecordTypeID INT,
  F_RecordTypeName VARCHAR2(255),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_Gold INT,
  F_Silver INT,
  F_Bronze INT,
  F_Score INT,
  F_Prop1 INT,
  F_Gold1 INT,
  F_Silver1 INT,
  F_Bronze1 INT,
  F_Score1 INT,
  F_Multi1 INT,
  F_Prop2 INT,
  F_Gold2 INT,
  F_Silver2 INT,
  F_Bronze2 INT,
  F_Score2 INT,
  F_Multi2 INT,
  F_Prop3 INT,
  F_Gold3 INT,
  F_Silver3 INT,
  F_Bronze3 INT,
  F_Score3 INT,
  F_Multi3 INT,
  F_Prop1Name VARCHAR2(255),
  F_Multi1Name VARCHAR2(255),
  F_Prop2Name VARCHAR2(255),
  F_Multi2Name VARCHAR2(255),
  F_Prop3Name VARCHAR2(255),
  F_Multi3Name VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_BreakingMember (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_AthleteID INT,
  F_Name VARCHAR2(40),
  F_Code VARCHAR2(8),
  F_Gender VARCHAR2(255),
  F_GenderName VARCHAR2(10),
  F_Birthday DATE,
  F_BreakingID INT
);
CREATE TABLE IF NOT EXISTS T_Competitor (
  F_ID INT NOT NULL PRIMARY KEY,
  F_ScheduleItemID INT,
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_PriorResult VARCHAR2(255),
  F_Result VARCHAR2(255),
  F_ResultDIFF VARCHAR2(20),
  F_Score VARCHAR2(20),
  F_ScoreDIFF VARCHAR2(20),
  F_Total VARCHAR2(20),
  F_TotalDIFF VARCHAR2(20),
  F_Return VARCHAR2(255),
  F_Rank INT,
  F_RankOrder INT,
  F_StartRemark VARCHAR2(10),
  F_ResultRemark VARCHAR2(10),
  F_Remark VARCHAR2(10),
  F_Promotion VARCHAR2(10),
  F_Group INT,
  F_GroupOrder INT,
  F_GroupResultDIFF VARCHAR2(20),
  F_GroupScoreDIFF VARCHAR2(20),
  F_GroupTotalDIFF VARCHAR2(20),
  F_GroupRank INT,
  F_GroupRankOrder INT,
  F_GroupRemark VARCHAR2(10),
  F_GroupReturn VARCHAR2(10),
  F_ProtocolName VARCHAR2(255),
  F_AthleteName VARCHAR2(255),
  F_EntryResult VARCHAR2(255),
  F_AthleteID INT,
  F_Height INT,
  F_Weight INT,
  F_Birthday DATE,
  F_Weigh1 VARCHAR2(255),
  F_Weigh2 VARCHAR2(255),
  F_Section VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_CompetitorDuel (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Section INT,
  F_Round INT,
  F_Order INT,
  F_MatchName VARCHAR2(20),
  F_Time VARCHAR2(5),
  F_Place VARCHAR2(20),
  F_Result VARCHAR2(20),
  F_Remark VARCHAR2(20),
  F_CompetitorAID INT,
  F_CompetitorAName VARCHAR2(255),
  F_ResultA VARCHAR2(20),
  F_ScoreA FLOAT,
  F_ReturnA INT,
  F_ReturnAName VARCHAR2(255),
  F_RemarkA VARCHAR2(20),
  F_CompetitorBID INT,
  F_CompetitorBName VARCHAR2(255),
  F_ResultB VARCHAR2(20),
  F_ScoreB FLOAT,
  F_ReturnB INT,
  F_ReturnBName VARCHAR2(255),
  F_RemarkB VARCHAR2(20),
  F_ScheduleItemID INT
);
CREATE TABLE IF NOT EXISTS T_CompetitorItem (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_CompetitorID INT,
  F_Name VARCHAR2(255),
  F_Result VARCHAR2(100),
  F_DIFF VARCHAR2(20),
  F_Rank INT,
  F_RankOrder INT
);
CREATE TABLE IF NOT EXISTS T_CompetitorMember (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Position VARCHAR2(20),
  F_AthleteID INT,
  F_Name VARCHAR2(255),
  F_ProtocolName VARCHAR2(255),
  F_Gender INT,
  F_GenderName VARCHAR2(255),
  F_Birthday DATE,
  F_Height INT,
  F_Weight INT,
  F_Code VARCHAR2(255),
  F_Bib INT,
  F_CompetitorID INT
);
CREATE TABLE IF NOT EXISTS T_CountyBefore (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Order INT,
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_Description VARCHAR2(100)
);
CREATE TABLE IF NOT EXISTS T_CountyBeforeRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_CountyBreaking (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemName VARCHAR2(255),
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_RecordTypeID INT,
  F_RecordTypeName INT,
  F_BreakingType INT,
  F_BreakingTypeName INT,
  F_RecordName VARCHAR2(20),
  F_Date DATE,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_BreakingID INT
);
CREATE TABLE IF NOT EXISTS T_CountyDayRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_ScheduleID INT,
  F_ScheduleName VARCHAR2(255),
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_CountyEventRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_CountyGame (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Order INT,
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_Description VARCHAR2(100)
);
CREATE TABLE IF NOT EXISTS T_CountyGameRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_CountyRanking (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemName VARCHAR2(255),
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_Rank INT,
  F_Date DATE,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_RankingID INT
);
CREATE TABLE IF NOT EXISTS T_CountyRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_CountyID INT,
  F_CountyName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_Delegation (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Order INT,
  F_Code VARCHAR2(3),
  F_Name VARCHAR2(40),
  F_ShortName VARCHAR2(40),
  F_OrgID INT,
  F_OrgName VARCHAR2(40),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_Flag INT,
  F_FlagName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_DelegationBefore (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_Description VARCHAR2(100)
);
CREATE TABLE IF NOT EXISTS T_DelegationBeforeRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_DelegationBreaking (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemName VARCHAR2(255),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_RecordTypeID INT,
  F_RecordTypeName INT,
  F_BreakingType INT,
  F_BreakingTypeName INT,
  F_RecordName VARCHAR2(20),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_Date DATE,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_BreakingID INT
);
CREATE TABLE IF NOT EXISTS T_DelegationDayRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_ScheduleID INT,
  F_ScheduleName VARCHAR2(255),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT,
  F_DiffGold FLOAT,
  F_DiffSilver FLOAT,
  F_DiffBronze FLOAT,
  F_DiffMedal FLOAT,
  F_DiffScore FLOAT
);
CREATE TABLE IF NOT EXISTS T_DelegationEventRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_DelegationGame (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_Description VARCHAR2(100)
);
CREATE TABLE IF NOT EXISTS T_DelegationGameRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_DelegationMember (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Code VARCHAR2(18),
  F_Name VARCHAR2(40),
  F_Gender INT,
  F_GenderName VARCHAR2(255),
  F_Birthday DATE,
  F_NationID INT,
  F_NationName VARCHAR2(255),
  F_GrantDept VARCHAR2(40),
  F_Address VARCHAR2(255),
  F_Link VARCHAR2(255),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_MemberTypeID INT,
  F_MemberTypeName VARCHAR2(255),
  F_IDPhoto BLOB,
  F_Photo BLOB,
  F_Description VARCHAR2(8),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_ApplyOperatorID INT,
  F_ApproveOperatorID INT,
  F_ApplyOperatorName VARCHAR2(255),
  F_ApproveOperatorName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_DelegationRanking (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemName VARCHAR2(255),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_Rank INT,
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_Date DATE,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_RankingID INT
);
CREATE TABLE IF NOT EXISTS T_DelegationRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_DiffusionJpeg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SubscriberID INT,
  F_SubscriberName VARCHAR2(255),
  F_JpegFileID INT,
  F_JpegFileName VARCHAR2(255),
  F_Name VARCHAR2(100),
  F_KeyID INT,
  F_FileName VARCHAR2(255),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_Description VARCHAR2(200),
  F_Date DATE,
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_DiffusionReport (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SubscriberID INT,
  F_SubscriberName VARCHAR2(255),
  F_ReportFileID INT,
  F_ReportFileName VARCHAR2(255),
  F_Name VARCHAR2(100),
  F_KeyID INT,
  F_XmlFileName VARCHAR2(255),
  F_PdfFileName VARCHAR2(255),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_Description VARCHAR2(200),
  F_Date DATE,
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_DiffusionXml (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SubscriberID INT,
  F_SubscriberName VARCHAR2(255),
  F_XmlFileID INT,
  F_Name VARCHAR2(255),
  F_FileName VARCHAR2(255),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_Description VARCHAR2(200),
  F_Date DATE,
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_District (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(6),
  F_Name VARCHAR2(40),
  F_ShortName VARCHAR2(20),
  F_ShortCode VARCHAR2(3),
  F_ParentID INT,
  F_ParentCode VARCHAR2(255),
  F_ParentName VARCHAR2(40),
  F_Level INT,
  F_LevelName VARCHAR2(10),
  F_Flag INT,
  F_FlagName VARCHAR2(10)
);
CREATE TABLE IF NOT EXISTS T_Entry (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Name VARCHAR2(60),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(40),
  F_EventID INT,
  F_EventName VARCHAR2(40),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(40),
  F_EventItemID VARCHAR2(255),
  F_EventItemName VARCHAR2(60),
  F_Result VARCHAR2(20),
  F_Description VARCHAR2(200),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_ApplyOperatorID INT,
  F_ApplyOperatorName VARCHAR2(40),
  F_ApproveOperatorID INT,
  F_ApproveOperatorName VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_EntryMember (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_AthleteID INT,
  F_EntryID INT,
  F_Position VARCHAR2(20),
  -- An entry's members go with it (the entry deletes of GameEntryImpl delete the entry alone).
  FOREIGN KEY (F_EntryID) REFERENCES T_Entry (F_ID) ON DELETE CASCADE
);
CREATE TABLE IF NOT EXISTS T_Event (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Order INT,
  F_Code VARCHAR2(2),
  F_Name VARCHAR2(20),
  F_SportID INT,
  F_Symbol BLOB,
  F_Title VARCHAR2(100),
  F_OpenDate DATE,
  F_CloseDate DATE,
  F_Place VARCHAR2(60),
  F_MaxNum INT DEFAULT 0,
  F_MaxMember INT DEFAULT 0,
  F_MaxAthlete INT DEFAULT 0,
  F_MaxMale INT DEFAULT 0,
  F_MaxFemale INT DEFAULT 0,
  F_MaxTeamEntry INT DEFAULT 0,
  F_MaxTeamEntryInd INT DEFAULT 0,
  F_MaxTeamEntryGroup INT DEFAULT 0,
  F_MaxAthleteEntry INT DEFAULT 0,
  F_MaxAthleteEntryInd INT DEFAULT 0,
  F_MaxAthleteEntryGroup INT DEFAULT 0,
  F_MaxIndInTeam INT DEFAULT 0,
  F_MaxGroupInTeam INT DEFAULT 0,
  F_HostException INT DEFAULT 0,
  F_TeamApplySwitch NUMBER(1) DEFAULT 0,
  F_TeamAuditSwitch NUMBER(1) DEFAULT 0,
  F_TeamAdminSwitch NUMBER(1) DEFAULT 0,
  F_EntryByNameApplySwitch NUMBER(1) DEFAULT 0,
  F_EntryByNameAuditSwitch NUMBER(1) DEFAULT 0,
  F_EntryByNameAdminSwitch NUMBER(1) DEFAULT 0,
  F_EntryByEventApplySwitch NUMBER(1) DEFAULT 0,
  F_EntryByEventAuditSwitch NUMBER(1) DEFAULT 0,
  F_EntryByEventAdminSwitch NUMBER(1) DEFAULT 0,
  F_ResultGatherSwitch NUMBER(1) DEFAULT 0,
  F_ResultManageSwitch NUMBER(1) DEFAULT 0
);
CREATE TABLE IF NOT EXISTS T_EventItem (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Order INT,
  F_Code VARCHAR2(7),
  F_Name VARCHAR2(60),
  F_EventID INT,
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_SportItemID INT,
  F_SportItemCode VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_EventSub (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(60),
  F_EventItemID INT,
  F_SportItemID INT,
  F_SportItemCode VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_FileCatalog (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(255),
  F_Directory VARCHAR2(255),
  F_Params VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Game (
  F_ID INT NOT NULL PRIMARY KEY,
  F_YearID INT,
  F_Year INT,
  F_Code VARCHAR2(10),
  F_Name VARCHAR2(60),
  F_ShortName VARCHAR2(60),
  F_Primary VARCHAR2(60),
  F_Responsible VARCHAR2(60),
  F_Place VARCHAR2(60),
  F_Level INT,
  F_LevelName VARCHAR2(10),
  F_GameTypeID INT,
  F_GameTypeName VARCHAR2(255),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_OpenDate DATE,
  F_CloseDate DATE,
  F_Symbol BLOB,
  F_Mascot BLOB,
  F_Sponsor BLOB
);
CREATE TABLE IF NOT EXISTS T_GameConfig (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Order INT,
  F_Name VARCHAR2(60),
  F_Value VARCHAR2(60),
  F_Description VARCHAR2(100)
);
CREATE TABLE IF NOT EXISTS T_GameType (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(60)
);
CREATE TABLE IF NOT EXISTS T_JpegFile (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(400),
  F_Table VARCHAR2(200),
  F_KeyField VARCHAR2(40),
  F_FileField VARCHAR2(40),
  F_ImageField VARCHAR2(40),
  F_NameField VARCHAR2(40),
  F_Directory VARCHAR2(40),
  F_SQL BLOB,
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_MatchGroup (
  F_ID INT NOT NULL PRIMARY KEY,
  F_ScheduleItemID INT,
  F_Order INT,
  F_Remark VARCHAR2(10)
);
CREATE TABLE IF NOT EXISTS T_MatchReport (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_ScheduleItemID INT,
  F_Name VARCHAR2(255),
  F_Report BLOB,
  F_Template BLOB,
  F_ReportType INT,
  F_ReportTypeName VARCHAR2(255),
  F_Description VARCHAR2(2000),
  F_ControlState INT DEFAULT 0,
  F_ControlStateName VARCHAR2(255),
  F_OfficialState INT DEFAULT 0,
  F_OfficialStateName VARCHAR2(255),
  F_Diffusion INT,
  F_DiffusionName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_MemberType (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(10),
  F_Name VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_Nation (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_Operator (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(12),
  F_Name VARCHAR2(40),
  F_Password VARCHAR2(32),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_OrgID INT,
  F_OrgCode VARCHAR2(255),
  F_OrgName VARCHAR2(40),
  F_Flag INT
);
CREATE TABLE IF NOT EXISTS T_OperatorApproveOrg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_OperatorID INT,
  F_OperatorCode VARCHAR2(255),
  F_OperatorName VARCHAR2(255),
  F_RelationOrgID INT,
  F_GrantOrgID INT,
  F_GrantOrgCode VARCHAR2(255),
  F_GrantOrgName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_OperatorGame (
  F_ID INT NOT NULL PRIMARY KEY,
  F_OperatorID INT,
  F_OperatorName VARCHAR2(40),
  F_GameID INT,
  F_Code VARCHAR2(255),
  F_Name VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_OperatorRegOrg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_OperatorID INT,
  F_OperatorCode VARCHAR2(255),
  F_OperatorName VARCHAR2(255),
  F_RelationOrgID INT,
  F_GrantOrgID INT,
  F_GrantOrgCode VARCHAR2(255),
  F_GrantOrgName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_OperatorRole (
  F_ID INT NOT NULL PRIMARY KEY,
  F_RoleID INT,
  F_RoleCode VARCHAR2(2),
  F_RoleName VARCHAR2(40),
  F_OperatorID INT,
  F_OperatorCode VARCHAR2(5),
  F_OperatorName VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_OperatorSport (
  F_ID INT NOT NULL PRIMARY KEY,
  F_OperatorID INT,
  F_OperatorCode VARCHAR2(255),
  F_OperatorName VARCHAR2(255),
  F_SportID INT,
  F_SportCode VARCHAR2(255),
  F_SportName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_OperatorYearStat (
  F_ID INT NOT NULL PRIMARY KEY,
  F_OperatorID INT,
  F_OperatorCode VARCHAR2(255),
  F_YearStatID INT,
  F_YearStatName VARCHAR2(255),
  F_Year VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Org (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(9),
  F_Name VARCHAR2(40),
  F_ShortName VARCHAR2(20),
  F_DistrictID INT,
  F_DistrictCode VARCHAR2(255),
  F_DistrictName VARCHAR2(255),
  F_Level INT,
  F_LevelName VARCHAR2(255),
  F_Class INT,
  F_ClassName VARCHAR2(255),
  F_ParentID INT,
  F_ParentCode VARCHAR2(255),
  F_ParentName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_OrgApproveOrg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_OrgID INT,
  F_OrgCode VARCHAR2(255),
  F_OrgName VARCHAR2(255),
  F_RelationOrgID INT,
  F_GrantOrgID INT,
  F_GrantOrgCode VARCHAR2(255),
  F_GrantOrgName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_OrgRegOrg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_OrgID INT,
  F_OrgCode VARCHAR2(255),
  F_OrgName VARCHAR2(255),
  F_RelationOrgID INT,
  F_GrantOrgID INT,
  F_GrantOrgCode VARCHAR2(255),
  F_GrantOrgName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_OrgRole (
  F_ID INT NOT NULL PRIMARY KEY,
  F_RoleID INT,
  F_RoleCode VARCHAR2(2),
  F_RoleName VARCHAR2(40),
  F_OrgID INT,
  F_OrgCode VARCHAR2(5),
  F_OrgName VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_OrgSport (
  F_ID INT NOT NULL PRIMARY KEY,
  F_OrgID INT,
  F_OrgCode VARCHAR2(255),
  F_OrgName VARCHAR2(255),
  F_SportID INT,
  F_SportCode VARCHAR2(255),
  F_SportName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Protocol (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_AthleteID INT,
  F_Name VARCHAR2(255),
  F_Gender INT,
  F_GenderName VARCHAR2(255),
  F_Code VARCHAR2(255),
  F_OtherDelegationID INT,
  F_OtherDelegationName VARCHAR2(255),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_Remark VARCHAR2(255),
  F_EventName VARCHAR2(255),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_EventID INT
);
CREATE TABLE IF NOT EXISTS T_RankConfig (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_Rank INT,
  F_Gold INT,
  F_Silver INT,
  F_Bronze INT,
  F_Score INT,
  F_Prop1 INT,
  F_Prop1Name VARCHAR2(255),
  F_Gold1 INT,
  F_Silver1 INT,
  F_Bronze1 INT,
  F_Score1 INT,
  F_Multi1 INT,
  F_Multi1Name VARCHAR2(255),
  F_Prop2 INT,
  F_Prop2Name VARCHAR2(255),
  F_Gold2 INT,
  F_Silver2 INT,
  F_Bronze2 INT,
  F_Score2 INT,
  F_Multi2 INT,
  F_Multi2Name VARCHAR2(255),
  F_Prop3 INT,
  F_Prop3Name VARCHAR2(255),
  F_Gold3 INT,
  F_Silver3 INT,
  F_Bronze3 INT,
  F_Score3 INT,
  F_Multi3 INT,
  F_Multi3Name VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_RankConfigItem (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemName VARCHAR2(255),
  F_Rank INT,
  F_Gold INT,
  F_Silver INT,
  F_Bronze INT,
  F_Score INT,
  F_Prop1 INT,
  F_Gold1 INT,
  F_Silver1 INT,
  F_Bronze1 INT,
  F_Score1 INT,
  F_Multi1 INT,
  F_Prop2 INT,
  F_Gold2 INT,
  F_Silver2 INT,
  F_Bronze2 INT,
  F_Score2 INT,
  F_Multi2 INT,
  F_Prop3 INT,
  F_Gold3 INT,
  F_Silver3 INT,
  F_Bronze3 INT,
  F_Score3 INT,
  F_Multi3 INT,
  F_Prop1Name VARCHAR2(255),
  F_Multi1Name VARCHAR2(255),
  F_Prop2Name VARCHAR2(255),
  F_Multi2Name VARCHAR2(255),
  F_Prop3Name VARCHAR2(255),
  F_Multi3Name VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Ranking (
  F_ID INT NOT NULL PRIMARY KEY,
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemName VARCHAR2(255),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_Date DATE,
  F_Result VARCHAR2(255),
  F_Order INT,
  F_Rank INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_Remark VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_RankingMember (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_AthleteID INT,
  F_Name VARCHAR2(40),
  F_Code VARCHAR2(8),
  F_Gender VARCHAR2(255),
  F_GenderName VARCHAR2(10),
  F_Birthday DATE,
  F_RankingID INT
);
CREATE TABLE IF NOT EXISTS T_RealDFJpeg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SubscriberID INT,
  F_SubscriberName VARCHAR2(255),
  F_JpegFileID INT,
  F_JpegFileName VARCHAR2(255),
  F_KeyID INT,
  F_FileName VARCHAR2(255),
  F_Name VARCHAR2(100),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_Description VARCHAR2(200),
  F_Date DATE,
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_RealDFReport (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SubscriberID INT,
  F_Name VARCHAR2(100),
  F_SubscriberName VARCHAR2(255),
  F_ReportFileID INT,
  F_ReportFileName VARCHAR2(255),
  F_KeyID INT,
  F_XmlFileName VARCHAR2(255),
  F_PdfFileName VARCHAR2(255),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_Description VARCHAR2(200),
  F_Date DATE,
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_RealDFXml (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SubscriberID INT,
  F_SubscriberName VARCHAR2(255),
  F_XmlFileID INT,
  F_Name VARCHAR2(255),
  F_FileName VARCHAR2(255),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_Description VARCHAR2(200),
  F_Date DATE,
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_RecordType (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_RegAthlete (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(18),
  F_Name VARCHAR2(20),
  F_Gender INT,
  F_GenderName VARCHAR2(255),
  F_Birthday DATE,
  F_NationID INT,
  F_NationCode VARCHAR2(255),
  F_NationName VARCHAR2(255),
  F_Height INT,
  F_Weight INT,
  F_CountyID INT,
  F_CountyCode VARCHAR2(255),
  F_CountyName VARCHAR2(255),
  F_GrantDept VARCHAR2(40),
  F_Address VARCHAR2(60),
  F_Guardian VARCHAR2(20),
  F_Link VARCHAR2(40),
  F_RegCode VARCHAR2(20),
  F_Bone INT,
  F_SportID INT,
  F_SportCode VARCHAR2(255),
  F_SportName VARCHAR2(255),
  F_TechRank INT,
  F_TechRankName VARCHAR2(255),
  F_RegOrgID INT,
  F_RegOrgCode VARCHAR2(255),
  F_RegOrgName VARCHAR2(40),
  F_IDPhoto BLOB,
  F_Photo BLOB
);
CREATE TABLE IF NOT EXISTS T_RegOrg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_OrgID INT
);
CREATE TABLE IF NOT EXISTS T_ReportFile (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(400),
  F_Table VARCHAR2(200),
  F_KeyField VARCHAR2(40),
  F_FileField VARCHAR2(40),
  F_ReportField VARCHAR2(40),
  F_NameField VARCHAR2(40),
  F_Directory VARCHAR2(40),
  F_SQL BLOB,
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Role (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(2),
  F_Name VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_RoleAuthority (
  F_ID INT NOT NULL PRIMARY KEY,
  F_RoleID INT,
  F_RoleCode VARCHAR2(2),
  F_RoleName VARCHAR2(20),
  F_AuthorityID INT,
  F_AuthorityCode VARCHAR2(2),
  F_AuthorityName VARCHAR2(20),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Schedule (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Order INT,
  F_Name VARCHAR2(40),
  F_Date DATE,
  F_Medal INT,
  F_Flag INT,
  F_FlagName VARCHAR2(255),
  F_Mark INT,
  F_MarkName VARCHAR2(255),
  F_Stat INT,
  F_StatName VARCHAR2(255),
  F_StageID INT,
  F_StageName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_ScheduleEvent (
  F_ID INT NOT NULL PRIMARY KEY,
  F_ScheduleID INT,
  F_EventID INT,
  F_Code VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_Medal INT,
  F_Flag INT,
  F_Date DATE,
  F_Order INT
);
CREATE TABLE IF NOT EXISTS T_ScheduleItem (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(60),
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_EventSymbol BLOB,
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemCode VARCHAR2(255),
  F_EventItemName VARCHAR2(255),
  F_ScheduleEventID INT,
  F_Round INT,
  F_GoldPoint INT,
  F_GoldPointName VARCHAR2(255),
  F_VenueID INT,
  F_VenueName VARCHAR2(255),
  F_StartTime DATE,
  F_Date DATE,
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_Protect INT,
  F_ProtectName VARCHAR2(255),
  F_EventOrder INT,
  F_AgeGroupOrder INT,
  F_EventItemOrder INT
);
CREATE TABLE IF NOT EXISTS T_Sport (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Code VARCHAR2(10),
  F_Name VARCHAR2(60),
  F_Symbol BLOB
);
CREATE TABLE IF NOT EXISTS T_SportItem (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SportID INT,
  F_Order INT,
  F_Code VARCHAR2(10),
  F_Name VARCHAR2(60),
  F_Gender INT,
  F_GenderName VARCHAR2(255),
  F_MatchType INT,
  F_MatchTypeName VARCHAR2(255),
  F_MaxNum INT,
  F_MinNum INT,
  F_MaxMale INT,
  F_MinMale INT,
  F_MaxFemale INT,
  F_MinFemale INT,
  F_Section INT,
  F_Sort INT,
  F_ResultDec INT,
  F_ResultFormat INT
);
CREATE TABLE IF NOT EXISTS T_SportItemConfig (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_SportVenueConfigID INT,
  F_SportItemID INT,
  F_Code VARCHAR2(255),
  F_Name VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_SportScore (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SportItemID INT,
  F_Result VARCHAR2(20),
  F_Score INT
);
CREATE TABLE IF NOT EXISTS T_SportSub (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SportItemID INT,
  F_Order INT,
  F_Name VARCHAR2(60),
  F_SubSportItemID INT
);
CREATE TABLE IF NOT EXISTS T_SportTemplate (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_SportID INT,
  F_SportName VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_Template BLOB,
  F_ReportType INT,
  F_ReportTypeName VARCHAR2(255),
  F_Description VARCHAR2(200),
  F_Property INT,
  F_Param VARCHAR2(100),
  F_PropertyName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_SportTemplateConfig (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_SportVenueConfigID INT,
  F_SportTemplateID INT,
  F_Name VARCHAR2(255),
  F_ReportType INT,
  F_ReportTypeName VARCHAR2(255),
  F_Property INT,
  F_PropertyName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_SportVenueConfig (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(255),
  F_SportID INT,
  F_SportCode VARCHAR2(255),
  F_SportName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Stage (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Order INT,
  F_Name VARCHAR2(40),
  F_Start DATE,
  F_End DATE
);
CREATE TABLE IF NOT EXISTS T_SubscribeJpeg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SubscriberID INT,
  F_SubscriberName VARCHAR2(255),
  F_JpegFileID INT,
  F_Name VARCHAR2(255),
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Subscriber (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order VARCHAR2(255),
  F_Name VARCHAR2(40),
  F_URL VARCHAR2(100),
  F_User VARCHAR2(40),
  F_Password VARCHAR2(255),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_SubscribeReport (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SubscriberID INT,
  F_SubscriberName VARCHAR2(255),
  F_ReportFileID INT,
  F_Name VARCHAR2(255),
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_SubscribeXml (
  F_ID INT NOT NULL PRIMARY KEY,
  F_SubscriberID INT,
  FSubscriberName VARCHAR2(255),
  F_XmlFileID INT,
  F_Name VARCHAR2(255),
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_SysConfig (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(60),
  F_Value VARCHAR2(60),
  F_Description VARCHAR2(100)
);
CREATE TABLE IF NOT EXISTS T_TeamMember (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Code VARCHAR2(18),
  F_Name VARCHAR2(40),
  F_Gender INT,
  F_GenderName VARCHAR2(255),
  F_Birthday DATE,
  F_NationID INT,
  F_NationName VARCHAR2(255),
  F_GrantDept VARCHAR2(40),
  F_Address VARCHAR2(255),
  F_Link VARCHAR2(255),
  F_DelegationID INT,
  F_DelegationName VARCHAR2(255),
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_MemberTypeID INT,
  F_MemberTypeCode VARCHAR2(255),
  F_MemberTypeName VARCHAR2(255),
  F_IDPhoto BLOB,
  F_Photo BLOB,
  F_Description VARCHAR2(8),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_ApplyOperatorID INT,
  F_ApproveOperatorID INT,
  F_ApplyOperatorName VARCHAR2(255),
  F_ApproveOperatorName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_TriggerConfig (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_ModuleName VARCHAR2(40),
  F_Name VARCHAR2(40),
  F_MethodName VARCHAR2(40),
  F_Table VARCHAR2(40),
  F_Field VARCHAR2(40),
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_TriggerMonitor (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Name VARCHAR2(100),
  F_ModuleName VARCHAR2(200),
  F_MethodName VARCHAR2(100),
  F_TriggerConfigID INT,
  F_KeyValue VARCHAR2(255),
  F_Date DATE,
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255),
  F_Description VARCHAR2(200),
  F_SourceTable VARCHAR2(40),
  F_SourceField VARCHAR2(40),
  F_DestTable VARCHAR2(40),
  F_DestField VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_Venue (
  F_ID INT NOT NULL PRIMARY KEY,
  F_GameID INT,
  F_Code VARCHAR2(2),
  F_Name VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_Version (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Code VARCHAR2(40),
  F_Name VARCHAR2(40),
  F_Version INT
);
CREATE TABLE IF NOT EXISTS T_XmlFile (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(400),
  F_FileName VARCHAR2(40),
  F_Table VARCHAR2(200),
  F_Directory VARCHAR2(40),
  F_SQL BLOB,
  F_FileCatalogID INT,
  F_FileCatalogName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_Year (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Year INT,
  F_Begin DATE,
  F_End DATE,
  F_State INT DEFAULT 0,
  F_StateName VARCHAR2(255)
);
CREATE TABLE IF NOT EXISTS T_YearBeforeRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_YearOrgID INT,
  F_DelegationName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_YearByBefore (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_YearOrgID INT,
  F_YearOrgName VARCHAR2(255),
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_Description VARCHAR2(100)
);
CREATE TABLE IF NOT EXISTS T_YearByBreaking (
  F_ID INT NOT NULL PRIMARY KEY,
  F_YearGameID INT,
  F_GameID INT,
  F_GameName VARCHAR2(255),
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemName VARCHAR2(255),
  F_YearOrgID INT,
  F_OrgID INT,
  F_OrgName VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_RecordTypeID INT,
  F_RecordTypeName INT,
  F_BreakingType INT,
  F_BreakingTypeName INT,
  F_RecordName VARCHAR2(20),
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_Date DATE,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_BreakingID INT
);
CREATE TABLE IF NOT EXISTS T_YearByGame (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_YearOrgID INT,
  F_YearOrgName VARCHAR2(255),
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_Description VARCHAR2(100)
);
CREATE TABLE IF NOT EXISTS T_YearByRanking (
  F_ID INT NOT NULL PRIMARY KEY,
  F_YearGameID INT,
  F_GameID INT,
  F_GameName VARCHAR2(255),
  F_EventID INT,
  F_EventName VARCHAR2(255),
  F_AgeGroupID INT,
  F_AgeGroupName VARCHAR2(255),
  F_EventItemID INT,
  F_EventItemName VARCHAR2(255),
  F_YearOrgID INT,
  F_OrgID INT,
  F_OrgName VARCHAR2(255),
  F_Name VARCHAR2(255),
  F_Rank INT,
  F_Property INT,
  F_PropertyName VARCHAR2(255),
  F_Date DATE,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Score FLOAT,
  F_RankingID INT
);
CREATE TABLE IF NOT EXISTS T_YearGame (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_YearStatID INT,
  F_GameID INT,
  F_GameName VARCHAR2(60)
);
CREATE TABLE IF NOT EXISTS T_YearGameRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_YearOrgID INT,
  F_DelegationName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_YearOrg (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_YearStatID INT,
  F_OrgID INT,
  F_Name VARCHAR2(40)
);
CREATE TABLE IF NOT EXISTS T_YearRK (
  F_ID INT NOT NULL PRIMARY KEY,
  F_YearOrgID INT,
  F_YearOrgName VARCHAR2(255),
  F_Rank INT,
  F_GoldRank INT,
  F_GoldOrder INT,
  F_MedalRank INT,
  F_MedalOrder INT,
  F_ScoreRank INT,
  F_ScoreOrder INT,
  F_Gold FLOAT,
  F_Silver FLOAT,
  F_Bronze FLOAT,
  F_Medal FLOAT,
  F_Score FLOAT
);
CREATE TABLE IF NOT EXISTS T_YearStat (
  F_ID INT NOT NULL PRIMARY KEY,
  F_Order INT,
  F_Name VARCHAR2(100),
  F_YearID INT,
  F_Year INT
);

CREATE SEQUENCE IF NOT EXISTS T_AgeGroup_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_ApproveOrg_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Athlete_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_AthleteData_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Authority_Mivetor START WITH 129;
CREATE SEQUENCE IF NOT EXISTS T_AuthorityType_Mivetor START WITH 15;
CREATE SEQUENCE IF NOT EXISTS T_Breaking_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_BreakingConfig_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_BreakingConfigItem_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_BreakingMember_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Competitor_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CompetitorDuel_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CompetitorItem_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CompetitorMember_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CountyBefore_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CountyBeforeRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CountyBreaking_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CountyDayRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CountyEventRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CountyGame_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CountyGameRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CountyRanking_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_CountyRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Delegation_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationBefore_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationBeforeRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationBreaking_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationDayRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationEventRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationGame_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationGameRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationMember_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationRanking_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DelegationRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DiffusionJpeg_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DiffusionReport_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_DiffusionXml_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_District_Mivetor START WITH 6;
CREATE SEQUENCE IF NOT EXISTS T_Entry_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_EntryMember_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Event_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_EventItem_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_EventSub_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_FileCatalog_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Game_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_GameConfig_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_GameType_Mivetor START WITH 3;
CREATE SEQUENCE IF NOT EXISTS T_JpegFile_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_MatchGroup_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_MatchReport_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_MemberType_Mivetor START WITH 5;
CREATE SEQUENCE IF NOT EXISTS T_Nation_Mivetor START WITH 57;
CREATE SEQUENCE IF NOT EXISTS T_Operator_Mivetor START WITH 2;
CREATE SEQUENCE IF NOT EXISTS T_OperatorApproveOrg_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_OperatorGame_Mivetor START WITH 2;
CREATE SEQUENCE IF NOT EXISTS T_OperatorRegOrg_Mivetor START WITH 4;
CREATE SEQUENCE IF NOT EXISTS T_OperatorRole_Mivetor START WITH 2;
CREATE SEQUENCE IF NOT EXISTS T_OperatorSport_Mivetor START WITH 3;
CREATE SEQUENCE IF NOT EXISTS T_OperatorYearStat_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Org_Mivetor START WITH 4;
CREATE SEQUENCE IF NOT EXISTS T_OrgApproveOrg_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_OrgRegOrg_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_OrgRole_Mivetor START WITH 2;
CREATE SEQUENCE IF NOT EXISTS T_OrgSport_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Protocol_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_RankConfig_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_RankConfigItem_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Ranking_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_RankingMember_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_RealDFJpeg_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_RealDFReport_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_RealDFXml_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_RecordType_Mivetor START WITH 3;
CREATE SEQUENCE IF NOT EXISTS T_RegAthlete_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_RegOrg_Mivetor START WITH 4;
CREATE SEQUENCE IF NOT EXISTS T_ReportFile_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Role_Mivetor START WITH 2;
CREATE SEQUENCE IF NOT EXISTS T_RoleAuthority_Mivetor START WITH 129;
CREATE SEQUENCE IF NOT EXISTS T_Schedule_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_ScheduleEvent_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_ScheduleItem_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Sport_Mivetor START WITH 3;
CREATE SEQUENCE IF NOT EXISTS T_SportItem_Mivetor START WITH 5;
CREATE SEQUENCE IF NOT EXISTS T_SportItemConfig_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_SportScore_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_SportSub_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_SportTemplate_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_SportTemplateConfig_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_SportVenueConfig_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Stage_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_SubscribeJpeg_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Subscriber_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_SubscribeReport_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_SubscribeXml_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_SysConfig_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_TeamMember_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_TriggerConfig_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_TriggerMonitor_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Venue_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Version_Mivetor START WITH 4;
CREATE SEQUENCE IF NOT EXISTS T_XmlFile_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_Year_Mivetor START WITH 2;
CREATE SEQUENCE IF NOT EXISTS T_YearBeforeRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_YearByBefore_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_YearByBreaking_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_YearByGame_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_YearByRanking_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_YearGame_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_YearGameRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_YearOrg_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_YearRK_Mivetor START WITH 1;
CREATE SEQUENCE IF NOT EXISTS T_YearStat_Mivetor START WITH 1;

-- Oracle's TO_NUMBER, which the given SQL calls (to_number(to_char(<date>, 'yyyymmdd'))) and
-- MariaDB's Oracle mode lacks.
DELIMITER //
CREATE OR REPLACE FUNCTION TO_NUMBER(AValue VARCHAR2) RETURN DOUBLE DETERMINISTIC
AS
BEGIN
  RETURN AValue;
END;
//
DELIMITER ;

-- The organisation the administrator belongs to (T_Operator joins T_Org) and its district (the
-- organisation list joins T_District): a province-level district (level 1) with the system flag
-- (DistrictFlag.Local = 1), which makes its organisation the administration that
-- OrgIntf.GetAdministrationInfo looks for (the athlete screens read it first).
INSERT IGNORE INTO T_District (F_ID, F_Code, F_Name, F_ShortName, F_Level, F_Flag) VALUES (1, '000000', '本省', '本省', 1, 1);
INSERT IGNORE INTO T_Org (F_ID, F_Code, F_Name, F_ShortName, F_DistrictID, F_Level, F_Class) VALUES (1, '000000', '系统管理', '系统管理', 1, 1, 0);
-- The administrator: code admin, password admin, stored as OperatorIntf.CheckPassword compares
-- it (lowercase MD5 hex, MD5Cryptography.GetMD5_32); state 0 = in service, flag 0 = password
-- already changed.
INSERT IGNORE INTO T_Operator (F_ID, F_Code, F_Name, F_Password, F_State, F_OrgID, F_Flag) VALUES (1, 'admin', '系统管理员', md5('admin'), 0, 1, 0);
-- The version the program logs in with (Program.Main: VersionInfo Code and Number).
INSERT IGNORE INTO T_Version (F_ID, F_Order, F_Code, F_Name, F_Version) VALUES (1, 1, 'Province.Game.MIVETOR', '年度赛事竞赛报名系统', 100);
-- The game management (043) and the entry administration (044) programs log in with their own.
INSERT IGNORE INTO T_Version (F_ID, F_Order, F_Code, F_Name, F_Version) VALUES (2, 2, 'Province.Game.Manage.MIVETOR', '年度赛事管理系统', 100);
INSERT IGNORE INTO T_Version (F_ID, F_Order, F_Code, F_Name, F_Version) VALUES (3, 3, 'Province.Game.Entry.MIVETOR', '年度赛事人员注册管理系统', 100);
-- The game with ID 0: under the main module of the program every child module works on game 0, and
-- the entry statistics take their total line (合计) from this row. The game lists (GameIntf) join
-- its year and game type (rows below), so that the management and entry programs list it. Its
-- values are such as 赛事 > 新建 writes (RSS_GameEditForm): a code of the full width, level 2 (省级)
-- and property 1 (综合) as list positions, and the year's dates.
INSERT IGNORE INTO T_Year (F_ID, F_Year, F_State) VALUES (1, 2026, 0);
INSERT IGNORE INTO T_Game (F_ID, F_YearID, F_Code, F_Name, F_ShortName, F_Primary, F_Responsible, F_Place, F_Level, F_GameTypeID, F_Property, F_OpenDate, F_CloseDate)
  VALUES (0, 1, '0000000000', '年度赛事', '年度赛事', '本省体育局', '本省体育局', '本省', 2, 1, 1, DATE '2026-01-01', DATE '2026-12-31');
-- One authority type per subsystem (the two-digit prefix of its codes), and every code that
-- GrantCode.InitGrantCode assigns.
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (1, '01', '公共信息子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (2, '02', '统计数据子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (3, '03', '基础数据子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (4, '04', '报名审核子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (5, '05', '筹办工作');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (6, '06', '运动员和代表团员报名子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (7, '07', '赛程编排子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (8, '08', '比赛组采集子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (9, '09', '比赛结果子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (10, '10', '奖牌系统子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (11, '11', '排名统计子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (12, '12', '分发文件模块子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (13, '13', '记录表子系统');
INSERT IGNORE INTO T_AuthorityType (F_ID, F_Code, F_Name) VALUES (14, '14', '年度统计模块');
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (1, '01001', '权限类别', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (2, '01002', '工作权限', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (3, '01003', '工作角色', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (4, '01004', '角色权限', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (5, '01005', '组织机构', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (6, '01006', '机构角色', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (7, '01007', '操作人员', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (8, '01008', '人员角色', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (9, '01009', '软件版本', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (10, '01010', '系统参数', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (11, '01011', '注册机构权限', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (12, '01012', '审批机构权限', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (13, '01013', '运动项目权限', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (14, '01014', '注册机构权限', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (15, '01015', '审批机构权限', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (16, '01016', '运动项目权限', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (17, '01017', 'OrgDFRType', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (18, '01018', 'OperatorDFRType', 1);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (19, '02001', 'ReportCatalog', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (20, '02002', 'ReportType', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (21, '02003', 'ReportTemplate', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (22, '02004', 'ReportItem', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (23, '02005', 'DataReportType', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (24, '02006', 'DataReport', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (25, '02007', 'DataTemplate', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (26, '02008', '项目模板', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (27, '02009', '模板配置', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (28, '02010', '模板配置', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (29, '02011', '小项配置', 2);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (30, '03001', '行政区划', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (31, '03002', '民族', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (32, '03003', '记录类型', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (33, '03004', '大项', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (34, '03005', '小项', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (35, '03006', '分项', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (36, '03007', '分数体系', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (37, '03008', '比赛分类', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (38, '03009', '团员类型', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (39, '03010', 'JudgeType', 3);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (40, '04001', '注册单位', 4);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (41, '04002', '审批机构', 4);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (42, '04003', '在册名单', 4);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (43, '05001', '年度', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (44, '05002', '赛事', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (45, '05003', '比赛场馆', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (46, '05004', '代表团', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (47, '05005', '比赛项目', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (48, '05006', '年龄组', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (49, '05007', '比赛小项', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (50, '05008', '项目名次配分', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (51, '05009', '小项名次配分', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (52, '05010', '项目破纪录配分', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (53, '05011', '小项破纪录计牌计分', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (54, '05012', '赛事配置', 5);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (55, '06001', '运动员', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (56, '06002', 'Athlete_Audit', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (57, '06003', 'Athlete_Query', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (58, '06004', 'Athlete_Admin', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (59, '06005', '队部人员', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (60, '06006', 'TeamMember_Audit', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (61, '06007', 'TeamMember_Query', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (62, '06008', 'TeamMember_Admin', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (63, '06009', '团部人员', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (64, '06010', 'DelegationMember_Audit', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (65, '06011', 'DelegationMember_Query', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (66, '06012', 'DelegationMember_Admin', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (67, '06013', '参赛报项', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (68, '06014', 'Entry_Audit', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (69, '06015', 'Entry_Query', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (70, '06016', 'Entry_Admin', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (71, '06017', '协议运动员', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (72, '06018', '分代表团、分项目、分性别的运动员人数', 6);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (73, '07001', '赛程阶段', 7);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (74, '07002', '竞赛日程', 7);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (75, '07003', '分项日程', 7);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (76, '07004', '详细日程', 7);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (77, '08001', '对阵成绩', 8);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (78, '08002', '现场报表', 8);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (79, '09001', '名次', 9);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (80, '09002', '破纪录', 9);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (81, '10001', '代表团名次牌分', 10);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (82, '10002', '代表团破纪录牌分', 10);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (83, '10003', '代表团赛前牌分', 10);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (84, '10004', '代表团奖惩牌分', 10);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (85, '10005', '区县名次牌分', 10);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (86, '10006', '区县破纪录牌分', 10);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (87, '10007', '区县赛前牌分', 10);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (88, '10008', '区县奖惩牌分', 10);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (89, '11001', '代表团赛前排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (90, '11002', '代表团赛事排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (91, '11003', '代表团综合排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (92, '11004', '代表团单项排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (93, '11005', '代表团日排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (94, '11006', '代表区县赛前排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (95, '11007', '代表区县赛事排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (96, '11008', '代表区县综合排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (97, '11009', '代表区县单项排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (98, '11010', '代表区县日排行榜', 11);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (99, '12001', '订阅文档', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (100, '12002', '数据文档', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (101, '12003', '图像文档', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (102, '12004', '报表文档', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (103, '12005', '订阅者', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (104, '12006', '数据订单', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (105, '12007', '图像订单', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (106, '12008', '报表订单', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (107, '12009', '数据订单', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (108, '12010', '图像订单', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (109, '12011', '报表订单', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (110, '12012', '数据文档', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (111, '12013', '图像文档', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (112, '12014', '报表文档', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (113, '12015', '触发器配置', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (114, '12016', '触发器监控', 12);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (115, '13001', 'DFRChapter', 13);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (116, '13002', 'DFRCatalog', 13);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (117, '13003', 'DFRType', 13);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (118, '13004', 'DFReport', 13);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (119, '14001', '年度统计', 14);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (120, '14002', '统计单位', 14);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (121, '14003', '统计赛事', 14);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (122, '14004', '赛前牌分', 14);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (123, '14005', '奖惩牌分', 14);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (124, '14006', '名次牌分', 14);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (125, '14007', '破纪录牌分', 14);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (126, '14008', '赛前排行榜', 14);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (127, '14009', '赛事排行榜', 14);
INSERT IGNORE INTO T_Authority (F_ID, F_Code, F_Name, F_AuthorityTypeID) VALUES (128, '14010', '综合排行榜', 14);
-- The administrator role, with write state (AuthorityState.Write = 1) on every authority;
-- the organisation may give it, and the administrator holds it.
INSERT IGNORE INTO T_Role (F_ID, F_Code, F_Name) VALUES (1, '01', '系统管理员');
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (1, 1, 1, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (2, 1, 2, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (3, 1, 3, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (4, 1, 4, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (5, 1, 5, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (6, 1, 6, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (7, 1, 7, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (8, 1, 8, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (9, 1, 9, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (10, 1, 10, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (11, 1, 11, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (12, 1, 12, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (13, 1, 13, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (14, 1, 14, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (15, 1, 15, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (16, 1, 16, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (17, 1, 17, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (18, 1, 18, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (19, 1, 19, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (20, 1, 20, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (21, 1, 21, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (22, 1, 22, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (23, 1, 23, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (24, 1, 24, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (25, 1, 25, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (26, 1, 26, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (27, 1, 27, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (28, 1, 28, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (29, 1, 29, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (30, 1, 30, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (31, 1, 31, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (32, 1, 32, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (33, 1, 33, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (34, 1, 34, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (35, 1, 35, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (36, 1, 36, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (37, 1, 37, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (38, 1, 38, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (39, 1, 39, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (40, 1, 40, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (41, 1, 41, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (42, 1, 42, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (43, 1, 43, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (44, 1, 44, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (45, 1, 45, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (46, 1, 46, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (47, 1, 47, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (48, 1, 48, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (49, 1, 49, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (50, 1, 50, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (51, 1, 51, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (52, 1, 52, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (53, 1, 53, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (54, 1, 54, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (55, 1, 55, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (56, 1, 56, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (57, 1, 57, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (58, 1, 58, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (59, 1, 59, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (60, 1, 60, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (61, 1, 61, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (62, 1, 62, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (63, 1, 63, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (64, 1, 64, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (65, 1, 65, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (66, 1, 66, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (67, 1, 67, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (68, 1, 68, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (69, 1, 69, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (70, 1, 70, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (71, 1, 71, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (72, 1, 72, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (73, 1, 73, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (74, 1, 74, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (75, 1, 75, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (76, 1, 76, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (77, 1, 77, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (78, 1, 78, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (79, 1, 79, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (80, 1, 80, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (81, 1, 81, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (82, 1, 82, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (83, 1, 83, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (84, 1, 84, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (85, 1, 85, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (86, 1, 86, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (87, 1, 87, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (88, 1, 88, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (89, 1, 89, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (90, 1, 90, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (91, 1, 91, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (92, 1, 92, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (93, 1, 93, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (94, 1, 94, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (95, 1, 95, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (96, 1, 96, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (97, 1, 97, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (98, 1, 98, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (99, 1, 99, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (100, 1, 100, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (101, 1, 101, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (102, 1, 102, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (103, 1, 103, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (104, 1, 104, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (105, 1, 105, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (106, 1, 106, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (107, 1, 107, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (108, 1, 108, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (109, 1, 109, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (110, 1, 110, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (111, 1, 111, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (112, 1, 112, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (113, 1, 113, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (114, 1, 114, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (115, 1, 115, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (116, 1, 116, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (117, 1, 117, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (118, 1, 118, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (119, 1, 119, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (120, 1, 120, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (121, 1, 121, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (122, 1, 122, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (123, 1, 123, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (124, 1, 124, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (125, 1, 125, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (126, 1, 126, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (127, 1, 127, 1);
INSERT IGNORE INTO T_RoleAuthority (F_ID, F_RoleID, F_AuthorityID, F_State) VALUES (128, 1, 128, 1);
INSERT IGNORE INTO T_OrgRole (F_ID, F_RoleID, F_OrgID) VALUES (1, 1, 1);
INSERT IGNORE INTO T_OperatorRole (F_ID, F_RoleID, F_OperatorID) VALUES (1, 1, 1);
-- The nations, in the order and with the codes of the ID card (GB 3304, NationsConst), by the names
-- with 族 that the card reads look up (DelegationMemberEditForm, TeamMemberEditForm, AthleteEditForm).
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (1, 1, '汉族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (2, 2, '蒙古族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (3, 3, '回族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (4, 4, '藏族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (5, 5, '维吾尔族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (6, 6, '苗族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (7, 7, '彝族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (8, 8, '壮族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (9, 9, '布依族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (10, 10, '朝鲜族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (11, 11, '满族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (12, 12, '侗族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (13, 13, '瑶族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (14, 14, '白族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (15, 15, '土家族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (16, 16, '哈尼族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (17, 17, '哈萨克族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (18, 18, '傣族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (19, 19, '黎族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (20, 20, '傈僳族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (21, 21, '佤族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (22, 22, '畲族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (23, 23, '高山族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (24, 24, '拉祜族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (25, 25, '水族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (26, 26, '东乡族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (27, 27, '纳西族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (28, 28, '景颇族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (29, 29, '柯尔克孜族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (30, 30, '土族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (31, 31, '达斡尔族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (32, 32, '仫佬族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (33, 33, '羌族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (34, 34, '布朗族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (35, 35, '撒拉族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (36, 36, '毛南族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (37, 37, '仡佬族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (38, 38, '锡伯族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (39, 39, '阿昌族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (40, 40, '普米族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (41, 41, '塔吉克族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (42, 42, '怒族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (43, 43, '乌孜别克族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (44, 44, '俄罗斯族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (45, 45, '鄂温克族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (46, 46, '德昂族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (47, 47, '保安族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (48, 48, '裕固族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (49, 49, '京族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (50, 50, '塔塔尔族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (51, 51, '独龙族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (52, 52, '鄂伦春族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (53, 53, '赫哲族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (54, 54, '门巴族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (55, 55, '珞巴族');
INSERT IGNORE INTO T_Nation (F_ID, F_Order, F_Name) VALUES (56, 56, '基诺族');
-- Reference rows the game management and entry jobs pick from and that no screen of the programs
-- manages. Cities and counties of the province (level 2 and 3, flag 0 = other; the county lists
-- take the codes below the administration's district code).
INSERT IGNORE INTO T_District (F_ID, F_Code, F_Name, F_ShortName, F_ShortCode, F_ParentID, F_Level, F_Flag) VALUES (2, '000100', '一市', '一市', '01', 1, 2, 0);
INSERT IGNORE INTO T_District (F_ID, F_Code, F_Name, F_ShortName, F_ShortCode, F_ParentID, F_Level, F_Flag) VALUES (3, '000101', '一市一区', '一区', '011', 2, 3, 0);
INSERT IGNORE INTO T_District (F_ID, F_Code, F_Name, F_ShortName, F_ShortCode, F_ParentID, F_Level, F_Flag) VALUES (4, '000200', '二市', '二市', '02', 1, 2, 0);
INSERT IGNORE INTO T_District (F_ID, F_Code, F_Name, F_ShortName, F_ShortCode, F_ParentID, F_Level, F_Flag) VALUES (5, '000201', '二市一区', '一区', '021', 4, 3, 0);
-- Organisations a delegation can stand for (OrgIntf.GetCommandText_ByDelegation: class 0 below an
-- organisation of a flag-1 district), each a registration organisation (T_RegOrg) granted to the
-- administrator (T_OperatorRegOrg), as DelegationIntf.GetCommandText_ByGrant_ByGameID asks; the
-- administrator's own organisation is one too.
INSERT IGNORE INTO T_Org (F_ID, F_Code, F_Name, F_ShortName, F_DistrictID, F_Level, F_Class, F_ParentID) VALUES (2, '000100', '一市体育局', '一市', 2, 2, 0, 1);
INSERT IGNORE INTO T_Org (F_ID, F_Code, F_Name, F_ShortName, F_DistrictID, F_Level, F_Class, F_ParentID) VALUES (3, '000200', '二市体育局', '二市', 4, 2, 0, 1);
INSERT IGNORE INTO T_RegOrg (F_ID, F_Order, F_OrgID) VALUES (1, 1, 1);
INSERT IGNORE INTO T_RegOrg (F_ID, F_Order, F_OrgID) VALUES (2, 2, 2);
INSERT IGNORE INTO T_RegOrg (F_ID, F_Order, F_OrgID) VALUES (3, 3, 3);
INSERT IGNORE INTO T_OperatorRegOrg (F_ID, F_OperatorID, F_RelationOrgID) VALUES (1, 1, 1);
INSERT IGNORE INTO T_OperatorRegOrg (F_ID, F_OperatorID, F_RelationOrgID) VALUES (2, 1, 2);
INSERT IGNORE INTO T_OperatorRegOrg (F_ID, F_OperatorID, F_RelationOrgID) VALUES (3, 1, 3);
-- The administrator may work on game 0 (GameRootModuleWin.GetAllowGame).
INSERT IGNORE INTO T_OperatorGame (F_ID, F_OperatorID, F_GameID) VALUES (1, 1, 0);
-- Member types (职务) of delegation members.
INSERT IGNORE INTO T_MemberType (F_ID, F_Code, F_Name) VALUES (1, '01', '团长');
INSERT IGNORE INTO T_MemberType (F_ID, F_Code, F_Name) VALUES (2, '02', '副团长');
INSERT IGNORE INTO T_MemberType (F_ID, F_Code, F_Name) VALUES (3, '03', '秘书长');
INSERT IGNORE INTO T_MemberType (F_ID, F_Code, F_Name) VALUES (4, '04', '工作人员');
-- Sports (an event is a sport of the game; its two-character code heads the age group and item
-- codes) and their items (gender 0 female, 1 male; match type 1 individual: one member, of the
-- item's gender, as the entry form reads the limits), granted to the
-- administrator (T_OperatorSport, which the athlete and entry jobs check).
INSERT IGNORE INTO T_Sport (F_ID, F_Order, F_Code, F_Name) VALUES (1, 1, '01', '田径');
INSERT IGNORE INTO T_Sport (F_ID, F_Order, F_Code, F_Name) VALUES (2, 2, '02', '游泳');
INSERT IGNORE INTO T_SportItem (F_ID, F_SportID, F_Order, F_Code, F_Name, F_Gender, F_MatchType, F_MaxNum, F_MinNum, F_MaxMale, F_MinMale, F_MaxFemale, F_MinFemale) VALUES (1, 1, 1, '01001', '男子100米', 1, 1, 1, 1, 1, 1, 0, 0);
INSERT IGNORE INTO T_SportItem (F_ID, F_SportID, F_Order, F_Code, F_Name, F_Gender, F_MatchType, F_MaxNum, F_MinNum, F_MaxMale, F_MinMale, F_MaxFemale, F_MinFemale) VALUES (2, 1, 2, '01002', '女子100米', 0, 1, 1, 1, 0, 0, 1, 1);
INSERT IGNORE INTO T_SportItem (F_ID, F_SportID, F_Order, F_Code, F_Name, F_Gender, F_MatchType, F_MaxNum, F_MinNum, F_MaxMale, F_MinMale, F_MaxFemale, F_MinFemale) VALUES (3, 2, 1, '02001', '男子50米自由泳', 1, 1, 1, 1, 1, 1, 0, 0);
INSERT IGNORE INTO T_SportItem (F_ID, F_SportID, F_Order, F_Code, F_Name, F_Gender, F_MatchType, F_MaxNum, F_MinNum, F_MaxMale, F_MinMale, F_MaxFemale, F_MinFemale) VALUES (4, 2, 2, '02002', '女子50米自由泳', 0, 1, 1, 1, 0, 0, 1, 1);
INSERT IGNORE INTO T_OperatorSport (F_ID, F_OperatorID, F_SportID) VALUES (1, 1, 1);
INSERT IGNORE INTO T_OperatorSport (F_ID, F_OperatorID, F_SportID) VALUES (2, 1, 2);
-- Game types (the game edit form) and record types (the breaking configs).
INSERT IGNORE INTO T_GameType (F_ID, F_Order, F_Name) VALUES (1, 1, '综合运动会');
INSERT IGNORE INTO T_GameType (F_ID, F_Order, F_Name) VALUES (2, 2, '单项比赛');
INSERT IGNORE INTO T_RecordType (F_ID, F_Order, F_Name) VALUES (1, 1, '全国纪录');
INSERT IGNORE INTO T_RecordType (F_ID, F_Order, F_Name) VALUES (2, 2, '全省纪录');

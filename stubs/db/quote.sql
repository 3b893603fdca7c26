-- Stand-in for a Jet quote file (.vnx): its tables as SQLite reads them through stubs/OleDb, and a
-- sample quote. Column types name the Jet type (TEXT for Text and Memo, SHORT, LONG, DOUBLE,
-- CURRENCY, YESNO, DATETIME); text compares without case, as in Jet.
CREATE TABLE CO (CO_NUM TEXT COLLATE NOCASE, ID TEXT COLLATE NOCASE, CO_SEQ LONG, SEQ LONG, QUOTE_DATE DATETIME,
  SALESPERSON TEXT COLLATE NOCASE, TERMS TEXT COLLATE NOCASE, PRICELIST_NAME TEXT COLLATE NOCASE,
  CUST_PO_REV TEXT COLLATE NOCASE, CONTRACT_NO_REV TEXT COLLATE NOCASE, DISCOUNT_SCHEME TEXT COLLATE NOCASE,
  CUSTOMER TEXT COLLATE NOCASE, CUST_PO TEXT COLLATE NOCASE, CONTRACT_NO TEXT COLLATE NOCASE,
  CHAR1 TEXT COLLATE NOCASE, CHAR2 TEXT COLLATE NOCASE, CHAR3 TEXT COLLATE NOCASE, CHAR4 TEXT COLLATE NOCASE,
  CUST_NOTES TEXT COLLATE NOCASE, CURP_QUOTE_PRICE CURRENCY, DISCOUNT_PERCENT DOUBLE, DATE1 DATETIME, LOGI1 SHORT,
  INTE1 LONG, INTE2 LONG, CONTRACT_LANG_ID LONG, SERIALPLATE_LANG1_ID LONG, SERIALPLATE_LANG2_ID LONG);
CREATE TABLE ADDRESSES (CUST_SEQ LONG, NAME TEXT COLLATE NOCASE, ADDRESS1 TEXT COLLATE NOCASE, ADDRESS2 TEXT COLLATE NOCASE,
  ADDRESS3 TEXT COLLATE NOCASE, ADDRESS4 TEXT COLLATE NOCASE, CITY TEXT COLLATE NOCASE, STATE TEXT COLLATE NOCASE,
  ZIP TEXT COLLATE NOCASE, COUNTRY TEXT COLLATE NOCASE, CONTACT TEXT COLLATE NOCASE);
CREATE TABLE CUSTOMER (CUSTOMER TEXT COLLATE NOCASE, NAME TEXT COLLATE NOCASE, ADDRESS1 TEXT COLLATE NOCASE,
  ADDRESS2 TEXT COLLATE NOCASE, ADDRESS3 TEXT COLLATE NOCASE, ADDRESS4 TEXT COLLATE NOCASE, CITY TEXT COLLATE NOCASE,
  STATE TEXT COLLATE NOCASE, ZIP TEXT COLLATE NOCASE, COUNTRY TEXT COLLATE NOCASE, CONTACT TEXT COLLATE NOCASE);
CREATE TABLE CO_LINE (LINE_NO LONG, PRODUCT SHORT, DESCRIPTION TEXT COLLATE NOCASE, QTY LONG, U_M TEXT COLLATE NOCASE,
  CONFIG_VERSION TEXT COLLATE NOCASE, SIZEOCX_VERSION TEXT COLLATE NOCASE, SIZEDB_VERSION TEXT COLLATE NOCASE,
  PRICEOCX_VERSION TEXT COLLATE NOCASE, PRICEDB_VERSION TEXT COLLATE NOCASE, CONFIG_STATUS TEXT COLLATE NOCASE,
  GULI TEXT COLLATE NOCASE, CURP_EXT_PRICE CURRENCY, CURP_PRICE DOUBLE, CHAR4 TEXT COLLATE NOCASE, INTE1 LONG, INTE2 LONG,
  LINE_STATUS SHORT, SIZING_NOTES TEXT COLLATE NOCASE, SELECTION_NOTES TEXT COLLATE NOCASE, DATE2 DATETIME,
  CUST_NOTES TEXT COLLATE NOCASE, AE_TECH_LVL SHORT, LOGI2 SHORT, REF_LINE LONG, CO_NUM TEXT COLLATE NOCASE);
CREATE TABLE CONFIG (LINE LONG, PARAMTAG LONG, PARAMNAME TEXT COLLATE NOCASE, PARAMVALUE TEXT COLLATE NOCASE,
  DECI1 DOUBLE, INTE2 SHORT);
CREATE TABLE CO_LINE_REV_HEADER (LINE LONG, LINESUF TEXT COLLATE NOCASE, REVISION SHORT, REV_INDEX SHORT,
  REV_INDEX_DATE DATETIME, REV_DATE DATETIME, REV_USER TEXT COLLATE NOCASE, REV_DESC TEXT COLLATE NOCASE);
CREATE TABLE CO_LINE_REV_DETAIL (LINE LONG, LINESUF TEXT COLLATE NOCASE, REVISION LONG, REVISION_SEQ LONG, PARAMTAG LONG,
  PROPERTY_NAME TEXT COLLATE NOCASE, OLD_VALUE TEXT COLLATE NOCASE, NEW_VALUE TEXT COLLATE NOCASE);
CREATE TABLE FACTORY_NOTES (FACTORY_NOTE_ID LONG, CATEGORY_ID LONG, REFERENCE TEXT COLLATE NOCASE,
  TITLE TEXT COLLATE NOCASE, DESCRIPTION TEXT COLLATE NOCASE, LIST_PRICE CURRENCY);
CREATE TABLE CO_LINE_FN (LINE_NO LONG, FACTORY_NOTE_ID LONG, REFERENCE TEXT COLLATE NOCASE);
CREATE TABLE QUOTE_TRS_HEADER (TRS_ID LONG, CONFIGURATOR_ID LONG, CONFIGURATOR_SUBTYPE_ID LONG, TRS_APPLICATION_ID LONG,
  AGENCY_ID LONG, TRS_APPLICATION_REF TEXT COLLATE NOCASE, AGENCY_REF TEXT COLLATE NOCASE);
CREATE TABLE QUOTE_TRS_DETAIL (TRS_ID LONG, LINE_NO LONG, MODEL_ID LONG, MODEL_REF TEXT COLLATE NOCASE, TRS_OK YESNO);
CREATE TABLE QUOTE_ITP_HEADER (ITP_ID LONG, ITP_TYPE_ID SHORT, CONFIGURATOR_ID LONG, ITP_DESIGNATION TEXT COLLATE NOCASE,
  ITP_TITLE TEXT COLLATE NOCASE, ITP_ORG1_NAME TEXT COLLATE NOCASE, ITP_ORG2_NAME TEXT COLLATE NOCASE,
  ITP_ORG3_NAME TEXT COLLATE NOCASE, ITP_ORG1_CONTACT TEXT COLLATE NOCASE, ITP_ORG2_CONTACT TEXT COLLATE NOCASE,
  ITP_ORG3_CONTACT TEXT COLLATE NOCASE, ITP_ORG1_SCHEDULE TEXT COLLATE NOCASE, ITP_ORG2_SCHEDULE TEXT COLLATE NOCASE,
  ITP_ORG3_SCHEDULE TEXT COLLATE NOCASE, ITP_COMMENT TEXT COLLATE NOCASE, ITP_PARTIAL_INSPECT TEXT COLLATE NOCASE,
  ITP_PERCENT_INSPECT TEXT COLLATE NOCASE, ITP_FINAL_INSPECT TEXT COLLATE NOCASE, ITP_RELEASE_NOTE TEXT COLLATE NOCASE,
  ITP_REVISION TEXT COLLATE NOCASE, IS_REGULATIONVALID YESNO, IS_RAWPARTVALID YESNO);
CREATE TABLE QUOTE_ITP_DETAIL (ITP_ID LONG, ITP_OPTION_ID LONG);
CREATE TABLE QUOTE_ITP_OPTIONWH (ITP_ID LONG, ITP_OPTION_ID SHORT, ITP_TO_DOCUMENT YESNO, ITP_TO_RECORD YESNO,
  ITP_PERCENTAGE TEXT COLLATE NOCASE, REVISION TEXT COLLATE NOCASE, ITP_ORG1_WH TEXT COLLATE NOCASE,
  ITP_ORG2_WH TEXT COLLATE NOCASE, ITP_ORG3_WH TEXT COLLATE NOCASE, ITP_PROCEDURE TEXT COLLATE NOCASE,
  ACCEPT_CRITERIA TEXT COLLATE NOCASE, SAMPLING_PLAN TEXT COLLATE NOCASE);
CREATE TABLE QUOTE_ITP_CUSTOM_OPTION (ITP_ID LONG, ITP_OPTION_ID LONG, ITP_CATEGORY_ID LONG, ITP_SUBCATEGORY_ID LONG,
  ITP_SUBCATEGORYUI_ID LONG, ITP_REQUIREMENT_ID LONG, ITP_REQUIREMENT TEXT COLLATE NOCASE, ITP_STANDARD TEXT COLLATE NOCASE);
CREATE TABLE DISC_TEMPLATE (T_NAME TEXT COLLATE NOCASE, T_DESCRIPTION TEXT COLLATE NOCASE, T_ACTIVE YESNO);
CREATE TABLE DISC_DETAIL (T_NAME TEXT COLLATE NOCASE, T_DISCOUNT_LEVEL TEXT COLLATE NOCASE,
  T_FILTER_COMPONENT TEXT COLLATE NOCASE, T_FILTER_VALUE TEXT COLLATE NOCASE, T_DISCOUNT_PERCENT DOUBLE);
CREATE TABLE TAG (LINE_NO LONG, CO_NUM TEXT COLLATE NOCASE, CO_SEQ LONG, TAG_NUM TEXT COLLATE NOCASE,
  SERIAL_NUM TEXT COLLATE NOCASE, CHAR1 TEXT COLLATE NOCASE, CHAR2 TEXT COLLATE NOCASE);
CREATE TABLE CO_LINE_VALIDATION_DETAIL (VALIDATION_ID LONG, LINE LONG, NODE_STATUS_END TEXT COLLATE NOCASE,
  SIZING_CALC_CHANGE TEXT COLLATE NOCASE, SIZING_MSG_CHANGE TEXT COLLATE NOCASE, ACT_CALC_CHANGE TEXT COLLATE NOCASE,
  ACT_MSG_CHANGE TEXT COLLATE NOCASE, LIST_PRICE_START TEXT COLLATE NOCASE, LIST_PRICE_END TEXT COLLATE NOCASE,
  LEAD_TIME_START TEXT COLLATE NOCASE, LEAD_TIME_END TEXT COLLATE NOCASE, CONFIG_VERSION_START TEXT COLLATE NOCASE);
CREATE TABLE CO_LINE_CHARGE_GROUP (LINE_NO LONG, UNIT_NO LONG, CHARGE_GROUP_ID LONG, CHARGE_GROUP_SEQ LONG,
  CHARGE_GROUP_DESC TEXT COLLATE NOCASE, LIST_PRICE CURRENCY, CN_FACTOR DOUBLE, GUIDELINE_PRICE CURRENCY,
  DISCOUNT_PCT DOUBLE, NET_PRICE CURRENCY);
CREATE TABLE CO_LINE_CHARGE (LINE_NO LONG, UNIT_NO LONG, CHARGE_GROUP_ID LONG, CHARGE_ID LONG,
  CHARGE_DESC TEXT COLLATE NOCASE, LIST_PRICE CURRENCY);
-- Jet keeps a database's user-defined properties (DAO's Containers("Databases").Documents("UserDefined"))
-- in its system tables; the stand-in keeps them here.
CREATE TABLE MSysUserDefined (NAME TEXT COLLATE NOCASE, VALUE TEXT COLLATE NOCASE);

-- The sample quote
INSERT INTO MSysUserDefined VALUES ('Version', '4.01.7');
INSERT INTO CO (CO_NUM, ID, CO_SEQ, SEQ, QUOTE_DATE, SALESPERSON, TERMS, PRICELIST_NAME, CUST_PO_REV, CONTRACT_NO_REV,
  DISCOUNT_SCHEME, CUSTOMER, CUST_PO, CONTRACT_NO, CHAR1, CHAR2, CHAR3, CHAR4, CUST_NOTES, CURP_QUOTE_PRICE,
  DISCOUNT_PERCENT, DATE1, LOGI1, INTE1, INTE2, CONTRACT_LANG_ID, SERIALPLATE_LANG1_ID, SERIALPLATE_LANG2_ID)
  VALUES ('PRG00001', '00000000', 0, 0, '2026-03-02 00:00:00', 'J. Smith', 'Net 30', 'LIST2026', 'A', 'B',
  'STANDARD', 'ACME01', 'PO-4711', 'C-100', 'North plant', 'Unit 4', '', 'EUR', 'Deliver by May', 10500,
  0, '2026-03-01 00:00:00', 0, 0, 4500123, 0, 0, 0);
INSERT INTO ADDRESSES VALUES (1, 'Acme Chemicals', '1 Works Road', 'Building 7', '', '', 'Leeds', 'West Yorkshire', 'LS1 1AA', 'GB', 'P. Jones');
INSERT INTO ADDRESSES VALUES (3, 'Acme Chemicals Site', '2 Dock Lane', '', '', '', 'Hull', '', 'HU1 1AA', 'GB', 'R. Brown');
INSERT INTO CUSTOMER VALUES ('ACME01', 'Acme Chemicals', '1 Works Road', 'Building 7', '', '', 'Leeds', 'West Yorkshire', 'LS1 1AA', 'GB', 'P. Jones');
INSERT INTO CO_LINE (LINE_NO, PRODUCT, DESCRIPTION, QTY, U_M, CONFIG_VERSION, CONFIG_STATUS, CURP_EXT_PRICE, CURP_PRICE,
  CHAR4, INTE1, INTE2, LINE_STATUS, SIZING_NOTES, SELECTION_NOTES, DATE2, CUST_NOTES, AE_TECH_LVL, LOGI2, REF_LINE, CO_NUM) VALUES
  (1, 1, 'Globe control valve 2"', 2, 'EA', '4.01', 'Complete', 7000, 3500, '11111111111111111111', 10, 0, 1,
   'Sized for 50 m3/h', 'Selected by sizing', '2026-03-02 00:00:00', '', 2, 0, 0, 'PRG00001'),
  (2, 2, 'Level controller', 1, 'EA', '4.01', 'Complete', 2500, 2500, '11111111111111111111', 20, 0, 1,
   '', '', '2026-03-02 00:00:00', '', 1, 1, 0, 'PRG00001'),
  (3, 10, 'Pressure regulator', 1, 'EA', '4.01', 'Complete', 1000, 1000, '11111111111111111111', 30, 0, 1,
   '', '', '2026-03-02 00:00:00', '', 1, 0, 0, 'PRG00001'),
  (4, 4, 'Actuator package', 1, 'EA', '4.01', 'Complete', 800, 800, '11111111111111111111', 40, 0, 1,
   '', '', '2026-03-02 00:00:00', '', 1, 0, 0, 'PRG00001'),
  (5, 32, 'Regulator station', 1, 'EA', '4.01', 'Complete', 2000, 2000, '11111111111111111111', 50, 0, 1,
   '', '', '2026-03-02 00:00:00', '', 1, 0, 0, 'PRG00001');
INSERT INTO CONFIG (LINE, PARAMTAG, PARAMNAME, PARAMVALUE, DECI1, INTE2) VALUES
  (1, 100, 'Parameters.ItemData.sValveTag', 'FV-101', 0, 0),
  (1, 101, 'Parameters.ItemData.sItem', '10', 0, 0),
  (1, 102, 'Parameters.Pricing.iFactory', '1', 0, 0),
  (1, 103, 'Parameters.GlobalParms.iLanguageID', '1', 0, 0),
  (1, 104, 'Parameters.GlobalParms.sPressureUOM', 'bar a', 0, 0),
  (1, 110, 'Parameters.Body.sBodyMaterial', 'WCB', 0, 1),
  (1, 111, 'Parameters.Body.iBodyMaterial', '12', 0, 0),
  (1, 112, 'Parameters.Specials.bBodyMaterial', '0', 0, 0),
  (1, 113, 'Parameters.Body.bGenericMaterial', '0', 0, 0),
  (1, 120, 'Parameters.Sizing.fTravel', '2.5', 0, 0),
  (1, 121, 'Parameters.Sizing.ValveActuator.ValveSelection.fRatedCv', '', 46.5, 2),
  (1, 130, 'Parameters.Specials.bcustomfluid', '-1', 0, 0),
  (1, 131, 'Parameters.Sizing.ServiceData.ServiceConditions.sFluidType', 'Liquid', 0, 0),
  (1, 132, 'Parameters.Sizing.ServiceData.ServiceConditions.sFluidName', 'Brine', 0, 0),
  (1, 133, 'Parameters.Specials.bPipeData', '0', 0, 0),
  (1, 134, 'Parameters.Sizing.ServiceData.PipeData.fInletSize', '2', 0, 0),
  (1, 135, 'Special.Solenoid.bMaxShutoff', '-1', 0, 0),
  (1, 136, 'Solenoid.svsMaxShutoff', '150 psi', 0, 0),
  (1, 51974, 'Parameters.FactoryData.QualityPlans.General.Painting.iPainting', '6', 0, 0),
  (1, 965217, 'Parameters.FactoryData.QualityPlans.General.Painting.sPainting', 'Epoxy two coats', 0, 0),
  (1, 965218, 'Painting.sProcedure', 'PP-100', 0, 0),
  (1, 965219, 'Painting.iPrep', '12', 0, 0),
  (1, 965220, 'Painting.sPrep', 'Blast SA 2.5', 0, 0),
  (1, 965221, 'Painting.iPaint', '34', 0, 0),
  (1, 965222, 'Painting.sPaint', 'Epoxy grey', 0, 0),
  (2, 100, 'Parameters.ItemData.sValveTag', 'LC-201', 0, 0),
  (2, 101, 'Parameters.ItemData.sItem', '20', 0, 0),
  (2, 102, 'Parameters.Pricing.iFactory', '1', 0, 0),
  (2, 200, 'ServiceLevel.sTag', 'LC-201', 0, 0),
  (2, 201, 'ServiceLevel.sItem', '20', 0, 0),
  (2, 210, 'ServiceLevel.bSpecialConstruction', '-1', 0, 0),
  (2, 211, 'ServiceLevel.svsConstruction', 'Welded cage', 0, 0),
  (2, 212, 'ServiceLevel.bSpecialMounting', '0', 0, 0),
  (2, 213, 'ServiceLevel.svsMounting', 'Side mounted', 0, 0),
  (3, 100, 'Parameters.ItemData.sValveTag', 'PCV-301', 0, 0),
  (3, 101, 'Parameters.ItemData.sItem', '30', 0, 0),
  (3, 102, 'Parameters.Pricing.iFactory', '1', 0, 0),
  (4, 100, 'Parameters.ItemData.sValveTag', 'XV-401', 0, 0),
  (4, 101, 'Parameters.ItemData.sItem', '40', 0, 0),
  (4, 102, 'Parameters.Pricing.iFactory', '1', 0, 0),
  (4, 400, 'Special.Actuator.bActuatorType', '-1', 0, 0),
  (4, 401, 'Parameters.Sizing.ValveActuator.Actuator.svsType', 'Double acting piston', 0, 0),
  (4, 402, 'Special.Actuator.bModel', '0', 0, 0),
  (4, 403, 'Parameters.Sizing.ValveActuator.Actuator.svsModel', 'DA-200', 0, 0),
  (5, 100, 'Parameters.ItemData.sValveTag', 'PRS-501', 0, 0),
  (5, 101, 'Parameters.ItemData.sItem', '50', 0, 0),
  (5, 102, 'Parameters.Pricing.iFactory', '1', 0, 0);
-- Checks before printing and lookups: services, contacts, NACE, positioner
INSERT INTO CONFIG (LINE, PARAMTAG, PARAMNAME, PARAMVALUE, DECI1, INTE2) VALUES
  (1, 0, 'Parameters.ItemData.sService', 'Cooling water', 0, 0), (2, 0, 'Parameters.ItemData.sService', 'Drum level', 0, 0),
  (3, 0, 'Parameters.ItemData.sService', 'Fuel gas', 0, 0),
  (1, 0, 'Parameters.HiddenParms.User', 'J. Smith', 0, 0), (1, 0, 'Parameters.HiddenParms.UserPhone', '+44 113 496 0000', 0, 0),
  (1, 0, 'Parameters.HiddenParms.UserLocation', 'Leeds', 0, 0), (2, 0, 'Parameters.HiddenParms.User', 'J. Smith', 0, 0),
  (2, 0, 'Parameters.HiddenParms.UserPhone', '+44 113 496 0000', 0, 0), (2, 0, 'Parameters.HiddenParms.UserLocation', 'Leeds', 0, 0),
  (1, 0, 'Parameters.Configuration.Valve.ConstructionDetails.iMaterialGroup', '2', 0, 0),
  (1, 0, 'Parameters.sNACEStandard', 'NACE MR0175 / ISO 15156', 0, 0), (1, 0, 'Special.Positioner.bModel', '-1', 0, 0);
INSERT INTO CO_LINE_VALIDATION_DETAIL VALUES (1, 1, 'Incomplete', '', '', '', '', '6900', '7000', '', '', '4.00'),
  (2, 1, 'Complete', 'Yes', '', '', '', '7000', '7000', '6 weeks', '6 weeks', '4.01'),
  (2, 2, 'Complete', '', '', '', '', '2500', '2500', '', '', '4.01');
-- Inspection and test plans: ITP-A (standard, lines 1 and 2) and ITP-B (special, line 3)
INSERT INTO CONFIG (LINE, PARAMTAG, PARAMNAME, PARAMVALUE, DECI1, INTE2) VALUES
  (1, 0, 'QualityPlans.sITP', 'ITP-A', 0, 0), (2, 0, 'QualityPlans.sITP', 'ITP-A', 0, 0), (3, 0, 'QualityPlans.sITP', 'ITP-B', 0, 0);
INSERT INTO QUOTE_ITP_HEADER VALUES (1, 1, 1, 'ITP-A', 'Valve ITP', 'Solreria', 'Acme Chemicals', 'Bureau Veritas', 'QA dept',
  'P. Jones', 'BV office', 'Weekly', 'On call', 'By request',
  'Solreria conducts all hydrostatic testing in the unpainted/uncoated condition. In accordance with the requirement of ASME B16-34 §7.4 the witness of a hydrostatic operation on a previously tested value may be painted or coated at this witness/hold point.œWitness notice 5 days',
  'Yes', '10', 'Yes', 'Yes', 'B', -1, -1),
  (2, 2, 10, 'ITP-B', 'Regulator ITP', 'Solreria', 'Acme Chemicals', '', 'QA dept', 'P. Jones', '', 'Weekly', 'On call', '',
  'Customer comment', 'No', '', 'Yes', 'Yes', 'A', -1, 0);
INSERT INTO QUOTE_ITP_DETAIL VALUES (1, 5), (1, 20), (1, 21), (1, 28), (2, 20), (2, 21), (2, 28);
INSERT INTO QUOTE_ITP_OPTIONWH VALUES (1, 5, -1, -1, '100', 'A', 'R', '', '', 'None', 'EN 10204 3.1', 'Each heat'),
  (1, 20, -1, -1, '100', 'A', 'H', 'W', '', 'PR-HT', 'No visible leakage', '100%'),
  (1, 21, 0, -1, '10', 'A', '', '', '', '-', 'Class IV', '100%'), (1, 28, 0, 0, '', 'A', '', '', '', '', '', ''),
  (1, 1001, -1, 0, '', 'A', 'W', '', '', 'Customer spec', 'Per customer', '100%'),
  (2, 20, -1, -1, '100', 'A', 'H', '', '', 'PR-HT', 'No visible leakage', '100%'),
  (2, 21, 0, 0, '', 'A', 'W', '', '', 'PR-SL', 'Class IV', '100%'), (2, 28, 0, 0, '', 'A', '', '', '', '', '', ''),
  (2, 1002, -1, 0, '', 'A', 'H', '', '', 'Spec 5', 'Per spec', '100%');
INSERT INTO QUOTE_ITP_CUSTOM_OPTION VALUES (1, 1001, 3, 22, 30, 0, 'Customer witness of shell test', 'Customer spec 12'),
  (2, 1002, 4, 24, 0, 0, 'Extra final check', 'Spec 5');
-- Price breakdown parameters of lines 1 to 4
INSERT INTO CONFIG (LINE, PARAMTAG, PARAMNAME, PARAMVALUE, DECI1, INTE2) VALUES
  (1, 0, 'Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup', 'Solreria GX', 0, 0),
  (1, 0, 'Parameters.Sizing.ValveActuator.ValveSelection.sModelNum', 'GX-21', 0, 0),
  (1, 0, 'Parameters.Pricing.Base.SubAssemblies.fBODListPrice', '2000', 0, 0),
  (1, 0, 'Parameters.Pricing.Base.SubAssemblies.fBODConsumerNet', '1400', 0, 0),
  (1, 0, 'Parameters.Pricing.Base.SubAssemblies.fBODDiscount', '10', 0, 0),
  (1, 0, 'Parameters.Pricing.Base.SubAssemblies.fBODFinalPrice', '1260', 0, 0),
  (1, 0, 'Parameters.Pricing.Base.fBODMultiplier', '0.7', 0, 0),
  (1, 0, 'Pricing.fBasePriceCharge', '150', 0, 0),
  (1, 0, 'Pricing.fOversizeEndCharge', '0', 0, 0),
  (1, 0, 'Pricing.fUndersizeEndCharge', '-1', 0, 0),
  (1, 0, 'Accessory1.iNetPrice', '500', 0, 0),
  (1, 0, 'Accessory1.sModel', 'Filter regulator', 0, 0),
  (1, 0, 'Pricing.fuserAccyDiscount', '20', 0, 0),
  (1, 0, 'Parameters.Pricing.Base.Adders.fAdder1ConsumerNet', '75', 0, 0),
  (1, 0, 'Parameters.Pricing.Base.Adders.sAdder1', 'Tagging', 0, 0),
  (1, 0, 'Parameters.Pricing.Base.Adders.fAdder1Discount', '0', 0, 0),
  (1, 0, 'Pricing.fAdder1FinalPrice', '75', 0, 0),
  (2, 0, 'ServiceLevel.sModel', 'LV-300', 0, 0),
  (2, 0, 'Pricing.Levels.fBaseListPrice', '900', 0, 0),
  (2, 0, 'Pricing.Levels.fBaseConsumerNet', '720', 0, 0),
  (2, 0, 'Pricing.Levels.fBaseDiscount', '10', 0, 0),
  (2, 0, 'Pricing.Levels.fBaseFinalPrice', '648', 0, 0),
  (2, 0, 'Parameters.Pricing.Base.fBaseMultiplier', '0.8', 0, 0),
  (2, 0, 'Pricing.Levels.fPirmeInstrumentListPrice', '400', 0, 0),
  (2, 0, 'Pricing.Levels.fPrimeInstrumentConsumerNet', '320', 0, 0),
  (2, 0, 'Pricing.Levels.fPrimeInstrumentDiscount', '10', 0, 0),
  (2, 0, 'Pricing.Levels.fPrimeInstrumentFinalPrice', '288', 0, 0),
  (2, 0, 'Parameters.Pricing.Base.fPirmeInstrumentMultiplier', '0.8', 0, 0),
  (2, 0, 'Pricing.Base.Protection.fListPrice', '300', 0, 0),
  (2, 0, 'Pricing.Base.Protection.fConsumerNet', '240', 0, 0),
  (2, 0, 'Pricing.Base.Protection.fDiscount', '10', 0, 0),
  (2, 0, 'Pricing.Base.Protection.fFinalPrice', '216', 0, 0),
  (2, 0, 'Parameters.Pricing.Base.fProtectionMultiplier', '0.8', 0, 0),
  (2, 0, 'Pricing.Base.Compliance.fListPrice', '100', 0, 0),
  (2, 0, 'Pricing.Base.Compliance.fConsumerNet', '80', 0, 0),
  (2, 0, 'Pricing.Base.Compliance.fDiscount', '5', 0, 0),
  (2, 0, 'Pricing.Base.Compliance.fFinalPrice', '76', 0, 0),
  (2, 0, 'Parameters.Pricing.Base.fComplianceMultiplier', '0.8', 0, 0),
  (2, 0, 'Pricing.fComplianceCharge', '-1', 0, 0),
  (3, 0, 'Parameters.Sizing.ValveActuator.ValveSelection.sModelNum', 'RG-10', 0, 0),
  (3, 0, 'Parameters.Pricing.Base.SubAssemblies.fBODListPrice', '1200', 0, 0),
  (3, 0, 'Parameters.Pricing.Base.SubAssemblies.fBODConsumerNet', '960', 0, 0),
  (3, 0, 'Parameters.Pricing.Base.SubAssemblies.fBODDiscount', '15', 0, 0),
  (3, 0, 'Parameters.Pricing.Base.SubAssemblies.fBODFinalPrice', '816', 0, 0),
  (3, 0, 'Parameters.Pricing.Base.fBODMultiplier', '0.8', 0, 0),
  (3, 0, 'Pricing.fBasePriceCharge', '0', 0, 0),
  (3, 0, 'Pricing.fComplianceCharge', '-1', 0, 0),
  (4, 0, 'Parameters.Sizing.ValveActuator.Actuator.sModel', 'DA-100', 0, 0),
  (4, 0, 'Parameters.Sizing.ValveActuator.Actuator.sSize', '2', 0, 0),
  (4, 0, 'Parameters.Pricing.Base.SubAssemblies.fACTListPrice', '700', 0, 0),
  (4, 0, 'Parameters.Pricing.Base.SubAssemblies.fACTConsumerNet', '560', 0, 0),
  (4, 0, 'Parameters.Pricing.Base.SubAssemblies.fACTDiscount', '10', 0, 0),
  (4, 0, 'Parameters.Pricing.Base.SubAssemblies.fACTFinalPrice', '504', 0, 0),
  (4, 0, 'Parameters.Pricing.Base.fACTMultiplier', '0.8', 0, 0),
  (4, 0, 'Pricing.fActuatorCharge', '120', 0, 0),
  (4, 0, 'Pricing.fActuatorMountCharge', '', 0, 0);
-- Charge groups and charges of line 5 (product 32): units 1 (upstream) and 2 (downstream)
INSERT INTO CO_LINE_CHARGE_GROUP VALUES (5, 1, 1, 1, 'Regulator Body', 1500, 0.8, 1200, 10, 1080),
  (5, 1, 2, 2, 'Regulator Accessories', 0, 0.8, 0, 0, 0), (5, 2, 3, 1, 'Regulator Body', -1, 0.8, 0, 0, 0);
INSERT INTO CO_LINE_CHARGE VALUES (5, 1, 1, 11, 'Regulator Base Charge', 1500), (5, 1, 1, 12, 'Throttle Plate Style Adder', -1),
  (5, 1, 1, 13, 'Diaphragm Material Adder', 0), (5, 1, 2, 21, 'Pilot Charge', 250), (5, 2, 3, 31, 'Regulator Base Charge', 900);
INSERT INTO DISC_TEMPLATE VALUES ('STANDARD', 'Standard discounts', -1), ('RETIRED', 'Retired template', 0);
INSERT INTO DISC_DETAIL VALUES ('STANDARD', '1', 'Body', 'Globe', 12.5), ('STANDARD', '2', 'Actuator', 'Piston', 5),
  ('RETIRED', '1', 'Body', 'Globe', 50);
INSERT INTO CO_LINE_REV_HEADER VALUES (1, 'A', 1, 1, '2026-01-10 00:00:00', '2026-01-10 00:00:00', 'jsmith', 'First issue'),
  (1, 'A', 2, 3, '2026-02-15 00:00:00', '2026-02-16 00:00:00', 'jsmith', 'Resized');
INSERT INTO CO_LINE_REV_DETAIL VALUES (1, 'A', 1, 1, 110, 'Body material', 'WCC', 'WCB'),
  (1, 'A', 2, 1, 121, 'Rated Cv', '40', '46.5'), (1, 'A', 2, 2, 111, 'Body material code', '11', '12');
INSERT INTO FACTORY_NOTES VALUES (1, 1, 'SYS01', 'Seat leakage', 'Seat leakage class IV', 0),
  (2, 2, 'UN-1', 'Customer tagging', 'Stainless steel tag on every valve', 125.5);
INSERT INTO CO_LINE_FN VALUES (1, 1, 'SYS01'), (1, 2, 'UN-1');
INSERT INTO QUOTE_TRS_HEADER VALUES (1, 1, 0, 5, 7, 'ATEX zone 1', 'PTB');
INSERT INTO QUOTE_TRS_DETAIL VALUES (1, 1, 42, 'MODEL-42', -1);
INSERT INTO TAG VALUES (1, 'PRG00001', 0, '10', 'FV-101B', 'S-1002', '20'), (1, 'PRG00001', 0, '2', 'FV-101A', 'S-1001', '10'),
  (2, 'PRG00001', 0, '1', 'LC-201', 'S-2001', ''), (3, 'PRG00001', 0, '1', 'PCV-301', 'S-3001', ''),
  (4, 'PRG00001', 0, '1', 'XV-401', 'S-4001', ''), (5, 'PRG00001', 0, '1', 'PRS-501', 'S-5001', '');

-- Staging database that the ERP integration reads (MyConnectionString_02), here on MariaDB.
CREATE DATABASE IF NOT EXISTS PDA_IntermediateDb CHARACTER SET latin1;
USE PDA_IntermediateDb;

-- Sales orders (Ins_OrdenVen_Sap): header, lines; DocEntry from SQ_ORDR_SAP.
CREATE SEQUENCE SQ_ORDR_SAP START WITH 1 INCREMENT BY 1;
CREATE TABLE ORDR (
  DocEntry INT NOT NULL,
  DocNum VARCHAR(20),
  DocDate DATETIME,
  DocDueDate DATETIME,
  CardCode VARCHAR(20),
  CardName VARCHAR(100),
  NumAtCard VARCHAR(100),
  Series INT,
  VatSum DECIMAL(19,6),
  DiscPrcnt DECIMAL(19,6),
  DiscSum DECIMAL(19,6),
  DocTotal DECIMAL(19,6),
  SlpCode INT,
  U_NCF VARCHAR(20),
  U_Tipo_NCF VARCHAR(50),
  U_TIPO_FACTURA VARCHAR(20),
  companyDB VARCHAR(20),
  isIns TINYINT,
  Comments VARCHAR(254),
  Address VARCHAR(254),
  PRIMARY KEY (DocEntry)
);
CREATE TABLE RDR1 (
  DocEntry INT NOT NULL,
  LineNum INT NOT NULL,
  ItemCode VARCHAR(20),
  Dscription VARCHAR(100),
  Quantity DECIMAL(19,6),
  Price DECIMAL(19,6),
  DiscPrcnt DECIMAL(19,6),
  LineTotal DECIMAL(19,6),
  WhsCode VARCHAR(20),
  TaxCode VARCHAR(20),
  companyDB VARCHAR(20),
  UomCode VARCHAR(20),
  PRIMARY KEY (DocEntry, LineNum)
);

-- Quotes (Ins_Coti_Sap): same layout as the orders; DocEntry from SQ_OQUT_SAP.
CREATE SEQUENCE SQ_OQUT_SAP START WITH 1 INCREMENT BY 1;
CREATE TABLE OQUT LIKE ORDR;
CREATE TABLE QUT1 LIKE RDR1;

-- Receipts (Ins_ReciboIngreso_Sap): header, payment lines (RCT2), invoices paid (RCT3).
CREATE TABLE ORCT (
  DocEntry INT NOT NULL,
  DocDate DATETIME,
  CardCode VARCHAR(20),
  CardName VARCHAR(100),
  Series INT,
  companyDB VARCHAR(20),
  CollectorCode VARCHAR(20),
  CollectorName VARCHAR(100),
  DocTotal DECIMAL(19,6),
  PRIMARY KEY (DocEntry)
);
CREATE TABLE RCT2 (
  DocNum INT NOT NULL,
  LineID INT NOT NULL,
  PaymentSum DECIMAL(19,6),
  PaymentType INT,
  CreditCard INT,
  CreditCardNumber VARCHAR(50),
  VoucherNum VARCHAR(50),
  Bank VARCHAR(100),
  CollectorCode VARCHAR(20),
  PRIMARY KEY (DocNum, LineID)
);
CREATE TABLE RCT3 (
  DocNum INT NOT NULL,
  DocEntry VARCHAR(20) NOT NULL,
  SumApplied DECIMAL(19,6),
  CollectorCode VARCHAR(20),
  PRIMARY KEY (DocNum, DocEntry)
);

-- Salesperson cash-up (Ins_Cuadre_Sap): one row per payment line; DocEntry from SQ_CASHBALANCE_SAP.
CREATE SEQUENCE SQ_CASHBALANCE_SAP START WITH 1 INCREMENT BY 1;
CREATE TABLE CashBalance (
  DocEntry INT NOT NULL,
  DocNum VARCHAR(20),
  DocDate DATETIME,
  CardCode VARCHAR(20),
  CardName VARCHAR(100),
  VoucherNum VARCHAR(50),
  Bank VARCHAR(100),
  companyDB VARCHAR(20),
  CollectorCode VARCHAR(20),
  CollectorName VARCHAR(100),
  CashSum DECIMAL(19,6),
  CreditSum DECIMAL(19,6),
  CheckSum DECIMAL(19,6),
  TrsfrSum DECIMAL(19,6),
  Series INT,
  CreditCard INT,
  CreditCardNumber VARCHAR(50),
  PRIMARY KEY (DocEntry)
);

-- One row per staged document for the ERP integration to run. ObjType: 17 order, 23 quote,
-- 24 receipt, -24 cash-up. The calls give: DocEntry, DocNum (0 for receipts), ObjType,
-- companyDB, a fixed "0", attempts (0), user, last attempt time, response message (''),
-- status (0), error text (''), salesperson.
CREATE TABLE DB_RUN (
  DocEntry INT NOT NULL,
  DocNum VARCHAR(20),
  ObjType VARCHAR(10) NOT NULL,
  companyDB VARCHAR(20),
  IVA VARCHAR(20),
  CantidadIntentos INT,
  Usuario VARCHAR(20),
  FechaUltimoIntento DATETIME,
  MensajeRespuesta VARCHAR(254),
  Status INT,
  RemSAP_ERROR VARCHAR(254),
  Vendedor VARCHAR(20),
  PRIMARY KEY (DocEntry, ObjType)
);

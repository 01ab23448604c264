-- MEDICARE schema: the tables and columns that CalraVo.ClaimStatus.Synchronize.Console reads and writes.
-- Run it in the MEDICARE database (CREATE DATABASE MEDICARE; then sqlcmd -d MEDICARE -i MEDICARE.sql).
-- The SQL Server stand-in (stubs/SqlServerStandIn) creates its tables by running this same script.
-- Values that eClaims sends as text (series, dates of receipt, process dates, payment fields) are kept
-- as text; AsOf is a DATE because ReadClaims compares it with CONVERT(DATE, GETDATE()).

-- Transmitted claims: one row per claim series; the console reads the series, the control number
-- (its first six characters, dashes removed, are the hospital code) and the transmission date.
CREATE TABLE tbMedElectronicClaims (
    ClaimSeriesLhio NVARCHAR(20) NOT NULL PRIMARY KEY,
    TransmissionControlNumber NVARCHAR(30) NOT NULL,
    TransmissionDate NVARCHAR(30) NULL
);

-- Latest status of each claim series (SaveClaimStatus inserts, then updates).
CREATE TABLE tbMedElectronicClaimStatus (
    ClaimSeriesLhio NVARCHAR(20) NOT NULL PRIMARY KEY,
    Status NVARCHAR(50) NULL,
    AsOf DATE NULL,
    AsOfTime NVARCHAR(20) NULL,
    UserId NVARCHAR(50) NULL,
    ClaimDateReceived NVARCHAR(30) NULL,
    ClaimDateRefile NVARCHAR(30) NULL
);

-- Trail of an IN PROCESS claim: one row per stage and date.
CREATE TABLE tbMedElectronicClaimStatus_Process (
    ClaimSeriesLhio NVARCHAR(20) NOT NULL,
    ProcessStage NVARCHAR(100) NULL,
    ProcessDate NVARCHAR(30) NULL
);

-- Defects of a RETURN claim: one row per requirement, or one with an empty requirement.
CREATE TABLE tbMedElectronicClaimStatus_Return (
    ClaimSeriesLhio NVARCHAR(20) NOT NULL,
    Deficiency NVARCHAR(500) NULL,
    Requirement NVARCHAR(500) NULL
);

-- Reasons of a DENIED claim.
CREATE TABLE tbMedElectronicClaimStatus_Denied (
    ClaimSeriesLhio NVARCHAR(20) NOT NULL,
    Reason NVARCHAR(500) NULL
);

-- Payee rows of a WITH CHEQUE / WITH VOUCHER / VOUCHERING claim (each stored once).
CREATE TABLE tbMedElectronicClaimStatus_Payment (
    ClaimSeriesLhio NVARCHAR(20) NOT NULL,
    ClaimPayeeName NVARCHAR(200) NULL,
    TotalClaimAmountPaid NVARCHAR(30) NULL,
    VoucherNo NVARCHAR(50) NULL,
    VoucherDate NVARCHAR(30) NULL,
    CheckNo NVARCHAR(50) NULL,
    CheckDate NVARCHAR(30) NULL,
    CheckAmount NVARCHAR(30) NULL,
    ClaimAmount NVARCHAR(30) NULL
);

-- eClaims settings of each hospital; the count export stamps LastClaimCountUploadDate.
CREATE TABLE tbMedEClaimsSettings (
    HospitalCode NVARCHAR(10) NOT NULL PRIMARY KEY,
    LastClaimCountUploadDate DATETIME NULL
);

-- The host ERP's tables, with only the columns that the program's SQL uses, in SQL Server's types.
-- Dates are kept as text 'yyyy-MM-dd HH:mm:ss', as the stand-in passes date parameters.
CREATE TABLE adr__Ewid (
    adr_Id INT NOT NULL PRIMARY KEY,
    adr_IdObiektu INT NOT NULL,
    adr_TypAdresu INT NOT NULL,
    adr_Symbol NVARCHAR(20) NOT NULL DEFAULT '',
    adr_Nazwa NVARCHAR(50) NOT NULL DEFAULT '',
    adr_NazwaPelna NVARCHAR(255) NOT NULL DEFAULT '',
    adr_Telefon NVARCHAR(35) NULL,
    adr_Faks NVARCHAR(35) NULL,
    adr_Kod NVARCHAR(8) NULL,
    adr_Skrytka NVARCHAR(10) NULL,
    adr_NrDomu NVARCHAR(10) NULL,
    adr_NrLokalu NVARCHAR(10) NULL,
    adr_Poczta NVARCHAR(40) NULL
);
CREATE TABLE tw_Parametr (
    twp_Id INT NOT NULL PRIMARY KEY,
    twp_Nazwa1 NVARCHAR(50) NOT NULL DEFAULT '',
    twp_Nazwa2 NVARCHAR(50) NOT NULL DEFAULT '',
    twp_Nazwa3 NVARCHAR(50) NOT NULL DEFAULT '',
    twp_Nazwa4 NVARCHAR(50) NOT NULL DEFAULT '',
    twp_Nazwa5 NVARCHAR(50) NOT NULL DEFAULT '',
    twp_Nazwa6 NVARCHAR(50) NOT NULL DEFAULT '',
    twp_Nazwa7 NVARCHAR(50) NOT NULL DEFAULT '',
    twp_Nazwa8 NVARCHAR(50) NOT NULL DEFAULT ''
);
INSERT INTO tw_Parametr (twp_Id) VALUES (1);
CREATE TABLE pw_Pole (
    pwp_Id INT NOT NULL PRIMARY KEY,
    pwp_TypObiektu INT NOT NULL,
    pwp_Pole NVARCHAR(50) NOT NULL,
    pwp_Nazwa NVARCHAR(50) NOT NULL,
    pwp_Typ INT NOT NULL
);
CREATE TABLE pw_Dane (
    pwd_Id INT NOT NULL PRIMARY KEY,
    pwd_TypObiektu INT NOT NULL,
    pwd_IdObiektu INT NOT NULL,
    pwd_Tekst01 NVARCHAR(255) NULL,
    pwd_Tekst02 NVARCHAR(255) NULL,
    pwd_Liczba01 INT NULL,
    pwd_Liczba02 INT NULL,
    pwd_Kwota01 MONEY NULL,
    pwd_Kwota02 MONEY NULL
);
CREATE TABLE sl_GrupaTw (
    grt_Id INT NOT NULL PRIMARY KEY,
    grt_Nazwa NVARCHAR(50) NOT NULL
);
CREATE TABLE sl_CechaTw (
    ctw_Id INT NOT NULL PRIMARY KEY,
    ctw_Nazwa NVARCHAR(50) NOT NULL
);
CREATE TABLE sl_StawkaVAT (
    vat_Id INT NOT NULL PRIMARY KEY,
    vat_Symbol NVARCHAR(5) NOT NULL
);
CREATE TABLE kh__Kontrahent (
    kh_Id INT NOT NULL PRIMARY KEY,
    kh_Symbol NVARCHAR(20) NOT NULL
);
CREATE TABLE tw__Towar (
    tw_Id INT NOT NULL PRIMARY KEY,
    tw_Rodzaj INT NOT NULL DEFAULT 1,
    tw_Symbol NVARCHAR(20) NOT NULL,
    tw_Nazwa NVARCHAR(50) NOT NULL,
    tw_Uwagi NVARCHAR(255) NOT NULL DEFAULT '',
    tw_Opis NVARCHAR(255) NOT NULL DEFAULT '',
    tw_PKWiU NVARCHAR(20) NOT NULL DEFAULT '',
    tw_JednMiary NVARCHAR(10) NOT NULL DEFAULT 'szt.',
    tw_JednMiarySprz NVARCHAR(10) NOT NULL DEFAULT 'szt.',
    tw_JednMiaryZak NVARCHAR(10) NOT NULL DEFAULT 'szt.',
    tw_IdGrupa INT NULL,
    tw_IdVatSp INT NULL,
    tw_IdPodstDostawca INT NULL,
    tw_DostSymbol NVARCHAR(20) NOT NULL DEFAULT '',
    tw_MasaBrutto DECIMAL(19,4) NOT NULL DEFAULT 0,
    tw_MasaNetto DECIMAL(19,4) NOT NULL DEFAULT 0,
    tw_Pole1 NVARCHAR(50) NOT NULL DEFAULT '',
    tw_Pole2 NVARCHAR(50) NOT NULL DEFAULT '',
    tw_Pole3 NVARCHAR(50) NOT NULL DEFAULT '',
    tw_Pole4 NVARCHAR(50) NOT NULL DEFAULT '',
    tw_Pole5 NVARCHAR(50) NOT NULL DEFAULT '',
    tw_Pole6 NVARCHAR(50) NOT NULL DEFAULT '',
    tw_Pole7 NVARCHAR(50) NOT NULL DEFAULT '',
    tw_Pole8 NVARCHAR(50) NOT NULL DEFAULT ''
);
CREATE TABLE tw_Stan (
    st_TowId INT NOT NULL,
    st_MagId INT NOT NULL,
    st_Stan DECIMAL(19,4) NOT NULL DEFAULT 0,
    st_StanMin DECIMAL(19,4) NOT NULL DEFAULT 0,
    st_StanRez DECIMAL(19,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (st_TowId, st_MagId)
);
CREATE TABLE tw_CechaTw (
    cht_Id INT NOT NULL PRIMARY KEY,
    cht_IdTowar INT NOT NULL,
    cht_IdCecha INT NOT NULL
);
CREATE TABLE tw_Zdjecie (
    zd_Id INT NOT NULL PRIMARY KEY,
    zd_IdTowar INT NOT NULL,
    zd_Zdjecie VARBINARY NULL,
    zd_Glowne BIT NOT NULL DEFAULT 0
);
CREATE TABLE dok__Dokument (
    dok_Id INT NOT NULL PRIMARY KEY,
    dok_Typ INT NOT NULL,
    dok_Podtyp INT NOT NULL DEFAULT 0,
    dok_NrPelny NVARCHAR(30) NOT NULL DEFAULT '',
    dok_DataWyst DATETIME NOT NULL
);
CREATE TABLE dok_Pozycja (
    ob_Id INT NOT NULL PRIMARY KEY,
    ob_DokHanId INT NOT NULL,
    ob_TowId INT NOT NULL,
    ob_Ilosc DECIMAL(19,4) NOT NULL DEFAULT 0,
    ob_WartNetto DECIMAL(19,4) NOT NULL DEFAULT 0
);

-- =====================================================================
-- SKEMA DATABASE GALSANO (PostgreSQL)
-- Dijalankan oleh DatabaseHelper.InitializeDatabase() setiap aplikasi start,
-- jadi setiap perintah di sini harus aman diulang (idempotent).
-- Nama tabel/kolom tanpa tanda kutip: PostgreSQL menyimpannya huruf kecil.
-- Flag (Is_Active, Is_Header, Is_PPN, ...) bertipe INTEGER 0/1 karena
-- query aplikasi membandingkannya dengan angka (Is_Active = 1).
-- Kolom baru untuk database lama: tambahkan di CREATE TABLE dan juga
-- sebagai ALTER TABLE ... ADD COLUMN IF NOT EXISTS di bagian bawah.
-- =====================================================================

-- ---------------------------------------------------------------------
-- LISENSI, PENGGUNA, LOG, PENGATURAN
-- ---------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS App_License (
    LicenseID         SERIAL PRIMARY KEY,
    Serial_Key        TEXT,
    Max_Devices       INTEGER DEFAULT 1,
    App_Expired       TIMESTAMP,
    Maintenance_Until TIMESTAMP,
    Jenis_Lisensi     VARCHAR(50),
    Web_Password      VARCHAR(255),
    Nama_Toko         VARCHAR(255),
    Nama_Owner        VARCHAR(255),
    No_HP             VARCHAR(50),
    Last_Opened       TIMESTAMP DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS App_Devices (
    DeviceID       SERIAL PRIMARY KEY,
    Hardware_ID    VARCHAR(100) UNIQUE NOT NULL,
    Computer_Name  VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS Users (
    UserID   SERIAL PRIMARY KEY,
    Nama     VARCHAR(150),
    Username VARCHAR(100) UNIQUE NOT NULL,
    Password VARCHAR(255),           -- teks biasa, sama seperti Frm_User_Baru menyimpannya
    Role     VARCHAR(20) DEFAULT 'KASIR'   -- ADMIN, APOTEKER, KASIR
);

CREATE TABLE IF NOT EXISTS SystemLogs (
    LogID      SERIAL PRIMARY KEY,
    Tanggal    TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
    UserID     INTEGER,
    NamaUser   VARCHAR(150),
    Aksi       VARCHAR(50),
    Modul      VARCHAR(100),
    Keterangan TEXT
);

CREATE TABLE IF NOT EXISTS SettingToko (
    SettingID   SERIAL PRIMARY KEY,
    NamaToko    VARCHAR(255),
    Alamat      TEXT,
    Telepon     VARCHAR(50),
    FooterStruk TEXT,
    Email       VARCHAR(150),
    Website     VARCHAR(150),
    Instagram   VARCHAR(150),
    Facebook    VARCHAR(150),
    Tiktok      VARCHAR(150),
    LogoPath    VARCHAR(255) DEFAULT 'DEFAULT'
);

CREATE TABLE IF NOT EXISTS Setting_Akun (
    Jenis_Transaksi VARCHAR(100) PRIMARY KEY,   -- ON CONFLICT (Jenis_Transaksi)
    Kode_Akun       VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS Setting_Harga (
    SettingHargaID SERIAL PRIMARY KEY,
    Golongan_Obat  VARCHAR(255),
    Margin_Ecer    NUMERIC DEFAULT 0,
    Margin_Resep   NUMERIC DEFAULT 0
);

CREATE TABLE IF NOT EXISTS SettingPajak (
    PajakID    SERIAL PRIMARY KEY,
    NamaPajak  VARCHAR(100),
    Persentase NUMERIC,
    Is_Active  INTEGER DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Setting_Kasir_Pref (
    PrefID          INT PRIMARY KEY,
    AutoPPN         INTEGER DEFAULT 1,
    AutoPembulatan  INTEGER DEFAULT 1,
    ModeResep       INTEGER DEFAULT 0,
    NilaiPembulatan INTEGER DEFAULT 100
);

CREATE TABLE IF NOT EXISTS SettingExpired (
    SettingExpiredID SERIAL PRIMARY KEY,
    BatasBulan       INTEGER DEFAULT 6,
    Is_Active        INTEGER DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Card_Settings (
    SettingKey VARCHAR(100) PRIMARY KEY,
    ValStr     TEXT,
    ValX       INT DEFAULT 0,
    ValY       INT DEFAULT 0,
    ValSize    INT DEFAULT 12,
    ValColor   VARCHAR(20) DEFAULT '#FFFFFF',
    IsActive   INT DEFAULT 1
);

-- ---------------------------------------------------------------------
-- MASTER DATA
-- ---------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS Kategori (
    KategoriID    SERIAL PRIMARY KEY,
    Nama_Kategori VARCHAR(255) UNIQUE NOT NULL
);

CREATE TABLE IF NOT EXISTS Golongan (
    GolonganID    SERIAL PRIMARY KEY,
    Nama_Golongan VARCHAR(255) UNIQUE NOT NULL,
    Is_Active     INTEGER DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Kemasan (
    KemasanID    SERIAL PRIMARY KEY,
    Nama_Kemasan VARCHAR(255) UNIQUE NOT NULL
);

CREATE TABLE IF NOT EXISTS Sediaan (
    SediaanID    SERIAL PRIMARY KEY,
    Nama_Sediaan VARCHAR(255) UNIQUE NOT NULL
);

CREATE TABLE IF NOT EXISTS Pabrikan (
    PabrikanID    SERIAL PRIMARY KEY,
    Nama_Pabrikan VARCHAR(255) UNIQUE NOT NULL
);

CREATE TABLE IF NOT EXISTS Items (
    ItemID              SERIAL PRIMARY KEY,
    Kode_Barang         VARCHAR(100) UNIQUE NOT NULL,   -- ON CONFLICT (Kode_Barang)
    Barcode_SKU         VARCHAR(100),
    Nama_Barang         VARCHAR(255),
    Kategori            VARCHAR(255),
    Golongan_Obat       VARCHAR(255) DEFAULT '-',
    Lokasi_Rak          VARCHAR(100),
    Pabrikan            VARCHAR(255),
    Nama_Generik        VARCHAR(255),
    Dosis               VARCHAR(100),
    Bentuk_Sediaan      VARCHAR(100),
    Kemasan_Beli        VARCHAR(100),
    Kemasan_Jual        VARCHAR(100),
    Konversi            INTEGER DEFAULT 1,       -- dibaca dengan int.Parse di Frm_MasterBarang
    Stok_Minimal        NUMERIC DEFAULT 0,
    Stok_Awal           NUMERIC DEFAULT 0,
    Stok_Total          NUMERIC DEFAULT 0,
    Harga_Modal_Average NUMERIC DEFAULT 0,
    Modal_LastPrice     NUMERIC DEFAULT 0,
    Harga_Jual_Ecer     NUMERIC DEFAULT 0,
    Harga_Jual_Besar    NUMERIC DEFAULT 0,
    Harga_Jual_Resep    NUMERIC DEFAULT 0,
    Is_Active           INTEGER DEFAULT 1,
    Is_Konsinyasi       INTEGER DEFAULT 0
);
CREATE INDEX IF NOT EXISTS idx_items_barcode ON Items (Barcode_SKU);

-- Katalog obat referensi untuk Frm_TransferBarang (diisi dari luar aplikasi).
CREATE TABLE IF NOT EXISTS Item_Referensi (
    RefID       SERIAL PRIMARY KEY,
    Kode_Barang VARCHAR(100),
    Nama_Barang VARCHAR(255),
    Jenis       VARCHAR(100),
    Golongan    VARCHAR(100),
    Satuan      VARCHAR(100),
    Harga_Beli  NUMERIC DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Item_Batches (
    BatchID           SERIAL PRIMARY KEY,
    ItemID            INTEGER,
    No_Batch          VARCHAR(100),                 -- '-' untuk barang tanpa nomor batch
    Tanggal_Expired   DATE,
    Stok_Sisa_Batch   NUMERIC DEFAULT 0,
    Harga_Beli_Faktur NUMERIC DEFAULT 0,
    UNIQUE (ItemID, No_Batch)                       -- ON CONFLICT (ItemID, No_Batch)
);

CREATE TABLE IF NOT EXISTS KartuStok (
    KartuStokID SERIAL PRIMARY KEY,
    LogID       INTEGER GENERATED ALWAYS AS (KartuStokID) STORED,  -- urutan input (ORDER BY LogID)
    ItemID      INTEGER,
    Tanggal     TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
    Tipe_Mutasi VARCHAR(50),
    Qty_Masuk   NUMERIC DEFAULT 0,
    Qty_Keluar  NUMERIC DEFAULT 0,
    Qty_Jual    NUMERIC DEFAULT 0,
    Keterangan  TEXT,
    UserID      INTEGER
);
CREATE INDEX IF NOT EXISTS idx_kartustok_item ON KartuStok (ItemID, Tanggal);

CREATE TABLE IF NOT EXISTS STOK_SALDO (
    StokSaldoID SERIAL PRIMARY KEY,
    Kode_Barang VARCHAR(100),
    Bulan       INTEGER,
    Tahun       INTEGER,
    Saldo_Awal  NUMERIC DEFAULT 0,
    Saldo_Akhir NUMERIC DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Suppliers (
    SupplierID    SERIAL PRIMARY KEY,
    Kode_Supplier VARCHAR(50),
    Nama_Supplier VARCHAR(255),
    Kontak_Person VARCHAR(150),
    No_Telepon    VARCHAR(50),
    Alamat        TEXT,
    No_Izin_PBF   VARCHAR(100),
    NPWP          VARCHAR(100),
    Bank          VARCHAR(100),
    No_Rekening   VARCHAR(100),
    Atas_Nama     VARCHAR(150),
    Termin_Hari   INTEGER DEFAULT 0,
    Is_Active     INTEGER DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Customers (
    CustomerID      SERIAL PRIMARY KEY,
    Kode_Pelanggan  VARCHAR(50),
    Nama_Pelanggan  VARCHAR(255),
    No_KTP          VARCHAR(50),
    NPWP            VARCHAR(100),
    PIC             VARCHAR(150),
    Tanggal_Lahir   DATE,
    No_Telepon      VARCHAR(50),
    Alamat          TEXT,
    Is_Member       INTEGER DEFAULT 0,
    Term_Of_Payment INTEGER DEFAULT 0,
    Credit_Limit    NUMERIC DEFAULT 0,
    Jenis_Pelanggan VARCHAR(50),
    Is_Active       INTEGER DEFAULT 1
);

CREATE TABLE IF NOT EXISTS BankAccounts (
    BankID      SERIAL PRIMARY KEY,
    Nama_Bank   VARCHAR(150),
    No_Rekening VARCHAR(100),
    Atas_Nama   VARCHAR(150),
    Kode_Akun   VARCHAR(50),
    Peruntukan  VARCHAR(50) DEFAULT 'KEDUANYA',
    Is_Active   INTEGER DEFAULT 1
);

-- ---------------------------------------------------------------------
-- AKUNTANSI
-- ---------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS COA (
    -- Kolom pertama sama dengan CREATE TABLE di Frm_LaporanBukuBesar.
    Kode_Akun     VARCHAR PRIMARY KEY,
    Nama_Akun     VARCHAR,
    Kategori      VARCHAR,
    Tipe_Akun     VARCHAR DEFAULT '-',   -- 'Kas & Bank', 'PENDAPATAN', 'BIAYA', ...
    Is_Header     INTEGER DEFAULT 0,
    Parent_Kode   VARCHAR(50),
    Saldo_Normal  VARCHAR(20),           -- DEBET/DB atau KREDIT/KR
    Pos_Laporan   VARCHAR(20),           -- NERACA atau LR
    Keterangan    TEXT,
    Is_Active     INTEGER DEFAULT 1,
    Saldo_Awal    NUMERIC DEFAULT 0,
    Saldo_Current NUMERIC DEFAULT 0
);

CREATE TABLE IF NOT EXISTS BukuBesar (
    -- Kolom sama dengan CREATE TABLE di Frm_LaporanBukuBesar, ditambah kunci ID.
    ID         SERIAL PRIMARY KEY,
    Tanggal    TIMESTAMP,
    NoBukti    VARCHAR,
    Kode_Akun  VARCHAR DEFAULT '-',
    Debit      NUMERIC DEFAULT 0,
    Kredit     NUMERIC DEFAULT 0,
    Keterangan TEXT,
    -- Satu baris per akun per bukti: ON CONFLICT (NoBukti, Kode_Akun) di
    -- pembelian, penjualan, retur, pelunasan dan tutup kasir.
    UNIQUE (NoBukti, Kode_Akun)
);
CREATE INDEX IF NOT EXISTS idx_bukubesar_akun ON BukuBesar (Kode_Akun, Tanggal);

CREATE TABLE IF NOT EXISTS CashBook (
    CashID          SERIAL PRIMARY KEY,
    NomorBukti      VARCHAR(100),
    Tanggal         TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
    Tipe            VARCHAR(10),           -- IN / OUT
    Nominal         NUMERIC DEFAULT 0,
    Keterangan      TEXT,
    Kategori        VARCHAR(150),
    UserID          INTEGER,
    Kode_Akun_Kas   VARCHAR(50),
    Kode_Akun_Lawan VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS SaldoCOA (
    NoBukti     VARCHAR(100) PRIMARY KEY,
    Tanggal     TIMESTAMP,
    Keterangan  TEXT,
    TotalDebet  NUMERIC,
    TotalKredit NUMERIC
);

CREATE TABLE IF NOT EXISTS SaldoCOADetail (
    SADetailID SERIAL PRIMARY KEY,
    NoBukti    VARCHAR(100),
    Kode_Akun  VARCHAR(50),
    Debet      NUMERIC,
    Kredit     NUMERIC
);

-- ---------------------------------------------------------------------
-- SALDO AWAL PERSEDIAAN, STOK OPNAME
-- ---------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS SaldoAwal (
    SAID      SERIAL PRIMARY KEY,
    NoBukti   VARCHAR(100) UNIQUE,
    Tanggal   TIMESTAMP,
    TotalAset NUMERIC,
    UserID    INTEGER DEFAULT 1
);

CREATE TABLE IF NOT EXISTS SaldoAwalDetail (
    SADetailID      SERIAL PRIMARY KEY,
    NoBukti         VARCHAR(100),
    ItemID          INTEGER,
    No_Batch        VARCHAR(100),
    Tanggal_Expired DATE,
    Qty             NUMERIC,
    HPP_Satuan      NUMERIC,
    Subtotal        NUMERIC
);

CREATE TABLE IF NOT EXISTS StockOpname (
    OpnameID   SERIAL PRIMARY KEY,
    No_Opname  VARCHAR(100),
    Tanggal    DATE,
    Keterangan TEXT,
    Status     VARCHAR(20),                -- DRAFT / POSTED
    UserID     INTEGER
);

CREATE TABLE IF NOT EXISTS StockOpnameDetails (
    DetailID        SERIAL PRIMARY KEY,
    OpnameID        INTEGER,
    ItemID          INTEGER,
    Stok_Sistem     NUMERIC DEFAULT 0,
    Stok_Fisik      NUMERIC DEFAULT 0,
    Selisih         NUMERIC DEFAULT 0,
    HPP_Satuan      NUMERIC DEFAULT 0,
    Nominal_Selisih NUMERIC DEFAULT 0,
    Catatan         TEXT
);

-- ---------------------------------------------------------------------
-- PENJUALAN, RETUR PENJUALAN, PIUTANG, SHIFT KASIR
-- ---------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS Transactions (
    TransactionID SERIAL PRIMARY KEY,
    InvoiceNo     VARCHAR(100),
    Tanggal       TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
    UserID        INTEGER,
    CustomerID    INTEGER,
    Total_Belanja NUMERIC DEFAULT 0,
    Metode_Bayar  VARCHAR(50),
    Status        VARCHAR(20),             -- COMPLETED / HOLD
    Ref_EDC       VARCHAR(100),
    Is_Resep      INTEGER DEFAULT 0,
    No_Resep      VARCHAR(100),
    Nama_Dokter   VARCHAR(150),
    Nama_Pasien   VARCHAR(150),
    Tuslah        NUMERIC DEFAULT 0,
    Embalase      NUMERIC DEFAULT 0,
    Diskon_Global NUMERIC DEFAULT 0,
    PPN_Nominal   NUMERIC DEFAULT 0,
    Pembulatan    NUMERIC DEFAULT 0,
    Is_Posted_Kas INTEGER DEFAULT 0,
    NSFP          VARCHAR(100)
);
CREATE INDEX IF NOT EXISTS idx_transactions_invoice ON Transactions (InvoiceNo);
CREATE INDEX IF NOT EXISTS idx_transactions_tanggal ON Transactions (Tanggal);

CREATE TABLE IF NOT EXISTS TransactionDetails (
    DetailID         SERIAL PRIMARY KEY,
    TransactionID    INTEGER,
    ItemID           INTEGER,
    Qty_Pcs          NUMERIC DEFAULT 0,
    Harga_Satuan_Pcs NUMERIC DEFAULT 0,
    Subtotal         NUMERIC DEFAULT 0,
    Modal_HPP_Satuan NUMERIC DEFAULT 0,
    Satuan           VARCHAR(100),
    Qty_UI           NUMERIC,
    Satuan_UI        VARCHAR(100),
    Harga_UI         NUMERIC,
    Konversi_UI      NUMERIC,
    Is_PPN           INTEGER DEFAULT 0,
    PPN_Nominal      NUMERIC DEFAULT 0
);
CREATE INDEX IF NOT EXISTS idx_transactiondetails_trx ON TransactionDetails (TransactionID);

CREATE TABLE IF NOT EXISTS SalesReturns (
    ReturID       SERIAL PRIMARY KEY,
    No_Retur      VARCHAR(100),
    TransactionID INTEGER,
    Tanggal_Retur TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
    Total_Refund  NUMERIC DEFAULT 0,
    Alasan        TEXT,
    UserID        INTEGER,
    Is_Posted_Kas INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS SalesReturnDetails (
    DetailID        SERIAL PRIMARY KEY,
    ReturID         INTEGER,
    ItemID          INTEGER,
    Qty_Retur       NUMERIC DEFAULT 0,
    Harga_Satuan    NUMERIC DEFAULT 0,
    Subtotal_Refund NUMERIC DEFAULT 0,
    PPN_Refund      NUMERIC DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Piutang (
    PiutangID        SERIAL PRIMARY KEY,
    TransactionID    INTEGER,
    InvoiceNo        VARCHAR(100),
    CustomerID       INTEGER,
    Tanggal_Hutang   TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
    Jatuh_Tempo      DATE,
    Total_Piutang    NUMERIC DEFAULT 0,
    Terbayar         NUMERIC DEFAULT 0,
    Sisa_Piutang     NUMERIC DEFAULT 0,
    Status           VARCHAR(20) DEFAULT 'BELUM LUNAS',
    Keterangan       TEXT,
    Is_Posted_Kas_DP INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS PiutangPaymentDetails (
    PaymentID     SERIAL PRIMARY KEY,
    PiutangID     INTEGER,
    No_Bukti      VARCHAR(100),
    Tanggal_Bayar TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
    Nominal       NUMERIC DEFAULT 0,
    Kode_Akun     VARCHAR(50),
    Keterangan    TEXT,
    UserID        INTEGER
);

CREATE TABLE IF NOT EXISTS SOA_History (
    SOA_ID        SERIAL PRIMARY KEY,
    CustomerID    INTEGER,
    No_SOA        VARCHAR(100),
    Tanggal_SOA   DATE,
    Batas_Tanggal DATE,
    Total_Tagihan NUMERIC DEFAULT 0,
    Periode_Bulan INTEGER,
    Periode_Tahun INTEGER,
    Created_At    TIMESTAMP DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS ShiftKasir (
    ShiftID    SERIAL PRIMARY KEY,
    UserID     INTEGER,
    WaktuBuka  TIMESTAMP,
    WaktuTutup TIMESTAMP,
    ModalAwal  NUMERIC DEFAULT 0,
    Status     VARCHAR(20) DEFAULT 'OPEN'
);

-- ---------------------------------------------------------------------
-- PEMBELIAN, RETUR PEMBELIAN, HUTANG, SURAT PESANAN
-- ---------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS Purchases (
    FakturID        SERIAL PRIMARY KEY,
    No_Faktur       VARCHAR(100),
    No_Faktur_Pajak VARCHAR(100),
    Tanggal_Faktur  DATE,
    Supplier_Nama   VARCHAR(255),
    Metode_Bayar    VARCHAR(50),
    Lama_Tempo      VARCHAR(50),             -- teks pilihan: "1 Bulan", "Custom", ...
    Jatuh_Tempo     DATE,
    Subtotal_DPP    NUMERIC DEFAULT 0,
    Diskon_Global   NUMERIC DEFAULT 0,
    PPN_Nominal     NUMERIC DEFAULT 0,
    Biaya_Lain      NUMERIC DEFAULT 0,
    Grand_Total     NUMERIC DEFAULT 0,
    Status_Faktur   VARCHAR(20),           -- DRAFT / POSTED
    Sudah_Dibayar   NUMERIC DEFAULT 0,
    Status_Lunas    VARCHAR(20),           -- LUNAS / BELUM
    Ref_PO          VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS PurchaseDetails (
    DetailID           SERIAL PRIMARY KEY,
    FakturID           INTEGER,
    ItemID             INTEGER,
    Kemasan_Beli       VARCHAR(100),
    Konversi           NUMERIC DEFAULT 1,
    No_Batch           VARCHAR(100),
    Tanggal_Expired    DATE,
    Qty_Box            NUMERIC DEFAULT 0,
    Harga_Box          NUMERIC DEFAULT 0,
    Diskon_Item_Persen NUMERIC DEFAULT 0,
    Netto_Item         NUMERIC DEFAULT 0,
    Is_PPN             INTEGER DEFAULT 0,
    PPN_Nominal        NUMERIC DEFAULT 0,
    Is_Bonus           INTEGER DEFAULT 0,
    HPP_Landed_Cost    NUMERIC DEFAULT 0
);
CREATE INDEX IF NOT EXISTS idx_purchasedetails_faktur ON PurchaseDetails (FakturID);

CREATE TABLE IF NOT EXISTS PurchaseReturns (
    ReturID           SERIAL PRIMARY KEY,
    No_Retur          VARCHAR(100),
    FakturID          INTEGER,
    Tanggal_Retur     TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
    Total_Nilai_Retur NUMERIC DEFAULT 0,
    Alasan            TEXT,
    UserID            INTEGER
);

CREATE TABLE IF NOT EXISTS PurchaseReturnDetails (
    DetailID       SERIAL PRIMARY KEY,
    ReturID        INTEGER,
    ItemID         INTEGER,
    Qty_Retur_Box  NUMERIC DEFAULT 0,
    Harga_Box      NUMERIC DEFAULT 0,
    Subtotal_Retur NUMERIC DEFAULT 0,
    Alasan         TEXT,
    PPN_Refund     NUMERIC DEFAULT 0,
    Satuan_Retur   VARCHAR(50),
    Konversi       NUMERIC DEFAULT 1
);

CREATE TABLE IF NOT EXISTS PaymentDetails (
    PaymentID      SERIAL PRIMARY KEY,
    No_Bukti       VARCHAR(100) UNIQUE NOT NULL,
    Tanggal_Bayar  TIMESTAMP NOT NULL,
    FakturID       INTEGER NOT NULL,
    Kode_Akun      VARCHAR(50) NOT NULL,
    Nominal_Bayar  NUMERIC NOT NULL,
    Penerima       VARCHAR(100),
    Metode_Bayar   VARCHAR(50),
    No_Invoice_PBF VARCHAR(100),
    No_Kwitansi    VARCHAR(100),
    Keterangan     TEXT,
    UserID         INTEGER DEFAULT 1
);

CREATE TABLE IF NOT EXISTS PurchaseOrders (
    POID          SERIAL PRIMARY KEY,
    No_PO         VARCHAR(100) UNIQUE,
    Tanggal_PO    DATE,
    Supplier_Nama VARCHAR(255),
    Status_PO     VARCHAR(50),             -- DRAFT / FINAL
    Total_Item    NUMERIC,
    UserID        INTEGER
);

CREATE TABLE IF NOT EXISTS PurchaseOrderDetails (
    DetailID     SERIAL PRIMARY KEY,
    POID         INTEGER,
    ItemID       INTEGER,
    Kemasan_Beli VARCHAR(100),
    Sisa_Stok    NUMERIC,
    Qty_Pesan    NUMERIC
);

-- ---------------------------------------------------------------------
-- KONSINYASI (BARANG TITIPAN)
-- ---------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS Konsinyasi (
    KonsinyasiID  SERIAL PRIMARY KEY,
    No_Bukti      VARCHAR(100),
    Tanggal       DATE,
    Supplier_Nama VARCHAR(255),
    Grand_Total   NUMERIC DEFAULT 0,
    Status        VARCHAR(20)              -- DRAFT / POSTED
);

CREATE TABLE IF NOT EXISTS KonsinyasiDetails (
    DetailID        SERIAL PRIMARY KEY,
    KonsinyasiID    INTEGER,
    ItemID          INTEGER,
    Kemasan         VARCHAR(100),
    Konversi        NUMERIC DEFAULT 1,
    No_Batch        VARCHAR(100),
    Tanggal_Expired DATE,
    Qty_Box         NUMERIC DEFAULT 0,
    Harga_Setor_Box NUMERIC DEFAULT 0,
    Subtotal        NUMERIC DEFAULT 0
);

CREATE TABLE IF NOT EXISTS KonsinyasiReturns (
    ReturID           SERIAL PRIMARY KEY,
    No_Retur          VARCHAR(100),
    KonsinyasiID      INTEGER,
    Tanggal_Retur     TIMESTAMP DEFAULT CURRENT_TIMESTAMP,
    Total_Nilai_Retur NUMERIC DEFAULT 0,
    Alasan            TEXT,
    UserID            INTEGER
);

CREATE TABLE IF NOT EXISTS KonsinyasiReturnDetails (
    DetailID        SERIAL PRIMARY KEY,
    ReturID         INTEGER,
    ItemID          INTEGER,
    Qty_Retur_Box   NUMERIC DEFAULT 0,
    Harga_Setor_Box NUMERIC DEFAULT 0,
    Subtotal_Retur  NUMERIC DEFAULT 0,
    Alasan          TEXT,
    Satuan_Retur    VARCHAR(50),
    Konversi        NUMERIC DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Hutang_Konsinyasi (
    HutangID      SERIAL PRIMARY KEY,
    Supplier_Nama VARCHAR(150) UNIQUE,     -- ON CONFLICT (Supplier_Nama)
    Total_Hutang  NUMERIC DEFAULT 0,
    Terbayar      NUMERIC DEFAULT 0,
    Sisa_Hutang   NUMERIC DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Payment_Konsinyasi (
    PaymentID     SERIAL PRIMARY KEY,
    No_Bukti      VARCHAR(100) UNIQUE,
    Tanggal       TIMESTAMP,
    Supplier_Nama VARCHAR(150),
    Kode_Akun     VARCHAR(50),
    Nominal_Bayar NUMERIC,
    Penerima      VARCHAR(100),
    Metode_Bayar  VARCHAR(50),
    No_Kwitansi   VARCHAR(100),
    Keterangan    TEXT,
    UserID        INTEGER DEFAULT 1
);

-- ---------------------------------------------------------------------
-- DATA AWAL YANG DIBUTUHKAN APLIKASI
-- ---------------------------------------------------------------------
-- Satu admin untuk login pertama (username admin / password admin), hanya
-- selama tabel Users masih kosong: admin yang diganti/dihapus tidak muncul lagi.
INSERT INTO Users (Nama, Username, Password, Role)
SELECT 'Administrator', 'admin', 'admin', 'ADMIN'
WHERE NOT EXISTS (SELECT 1 FROM Users);

-- Baris preferensi kasir yang selalu dibaca Frm_Penjualan (PrefID = 1).
INSERT INTO Setting_Kasir_Pref (PrefID, AutoPPN, AutoPembulatan, ModeResep, NilaiPembulatan)
VALUES (1, 1, 1, 0, 100)
ON CONFLICT (PrefID) DO NOTHING;

-- Katalog referensi obat umum yang disalin Frm_TransferBarang ke Items, hanya
-- selama tabel Item_Referensi masih kosong.
INSERT INTO Item_Referensi (Kode_Barang, Nama_Barang, Jenis, Golongan, Satuan, Harga_Beli)
SELECT * FROM (VALUES
    ('REF-001', 'AMOXICILLIN 500 MG', 'ANTIBIOTIK', 'KERAS', 'Strip', 8000),
    ('REF-002', 'AMLODIPINE 5 MG', 'ANTIHIPERTENSI', 'KERAS', 'Strip', 4500),
    ('REF-003', 'CETIRIZINE 10 MG', 'ANTIHISTAMIN', 'BEBAS TERBATAS', 'Strip', 3000),
    ('REF-004', 'CIPROFLOXACIN 500 MG', 'ANTIBIOTIK', 'KERAS', 'Strip', 7000),
    ('REF-005', 'IBUPROFEN 400 MG', 'ANALGESIK', 'BEBAS TERBATAS', 'Strip', 3500),
    ('REF-006', 'METFORMIN 500 MG', 'ANTIDIABETES', 'KERAS', 'Strip', 4000),
    ('REF-007', 'OBH SIRUP 100 ML', 'OBAT BATUK', 'BEBAS TERBATAS', 'Botol', 9000),
    ('REF-008', 'OMEPRAZOLE 20 MG', 'SALURAN CERNA', 'KERAS', 'Strip', 6000),
    ('REF-009', 'PARACETAMOL 500 MG', 'ANALGESIK', 'BEBAS', 'Strip', 2000),
    ('REF-010', 'VITAMIN C 500 MG', 'VITAMIN', 'BEBAS', 'Strip', 2500)
) AS v
WHERE NOT EXISTS (SELECT 1 FROM Item_Referensi);

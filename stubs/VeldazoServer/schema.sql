-- Stand-in database of the wholesaler's Veldazo site (PostgreSQL 15), for the stand-in server beside it.
-- Holds the tables the Trade Desktop's SQL names, the T-SQL shims that SQL needs, and sample rows.

CREATE TABLE DatabaseManager (
    Oid serial PRIMARY KEY,
    Name text NOT NULL,
    TradeDesktopVersionNumber integer NOT NULL,
    QuantityDecimalPlaces integer NOT NULL DEFAULT 2,
    PriceDecimalPlaces integer NOT NULL DEFAULT 3
);

CREATE TABLE Entity (
    Oid serial PRIMARY KEY,
    Description text NOT NULL
);

CREATE TABLE V7Tax (
    Oid serial PRIMARY KEY,
    Code text NOT NULL,
    Description text,
    Rate numeric NOT NULL DEFAULT 0,
    Active boolean NOT NULL DEFAULT true
);

CREATE TABLE Account (
    Oid serial PRIMARY KEY,
    MainEntity integer NOT NULL REFERENCES Entity,
    Description text
);

CREATE TABLE ReceivableAccount (
    Oid integer PRIMARY KEY REFERENCES Account,
    TradeTax integer REFERENCES V7Tax,
    TradePriceDiscount numeric NOT NULL DEFAULT 0,
    TradeLastInvoiceNo integer NOT NULL DEFAULT 0,
    TradeInvoiceFooterMessage text,
    TradeQuoteFooterMessage text,
    TradeStatementFooterMessage text,
    TradeTopCount integer NOT NULL DEFAULT 0
);

CREATE TABLE SecurityUser (
    Oid serial PRIMARY KEY,
    Code text NOT NULL UNIQUE,
    Password text NOT NULL,
    ReceivableAccount integer REFERENCES ReceivableAccount,
    TradeDesktopAccountRole boolean NOT NULL DEFAULT false
);

CREATE TABLE SecurityCrud (
    Oid serial PRIMARY KEY,
    SecurityUser integer NOT NULL REFERENCES SecurityUser,
    TableName text NOT NULL,
    CanCreate boolean NOT NULL DEFAULT false,
    CanRead boolean NOT NULL DEFAULT false,
    CanUpdate boolean NOT NULL DEFAULT false,
    CanDelete boolean NOT NULL DEFAULT false
);

CREATE TABLE StockType (
    Oid serial PRIMARY KEY,
    Code text NOT NULL,
    Description text
);

CREATE TABLE Stock (
    Oid serial PRIMARY KEY,
    Code text NOT NULL,
    AlternateCode text,
    PowerbaseCode text,
    FullDescription text,
    UnitDescription text,
    StockType integer REFERENCES StockType,
    SellingPrice numeric NOT NULL DEFAULT 0,
    LifeCycle integer NOT NULL DEFAULT 1,
    ObsoleteDate timestamp
);

CREATE TABLE StockBarcode (
    Oid serial PRIMARY KEY,
    Stock integer NOT NULL REFERENCES Stock,
    Code text NOT NULL
);

CREATE TABLE TradeStock (
    Oid serial PRIMARY KEY,
    ReceivableAccount integer NOT NULL REFERENCES ReceivableAccount,
    Code text NOT NULL,
    Description text,
    UnitDescription text,
    CostPrice numeric NOT NULL DEFAULT 0,
    SellingPrice numeric NOT NULL DEFAULT 0
);

CREATE TABLE TradeClient (
    Oid serial PRIMARY KEY,
    ReceivableAccount integer NOT NULL REFERENCES ReceivableAccount,
    Code text NOT NULL,
    Name text,
    Active boolean NOT NULL DEFAULT true,
    PostalAddress text,
    ActualAddress text,
    WorkPhone text,
    HomePhone text,
    MobilePhone text,
    EmailAddress text,
    InvoiceDiscount numeric NOT NULL DEFAULT 0,
    InvoiceMarkup numeric NOT NULL DEFAULT 0,
    InternalNotes text
);

CREATE TABLE TradeInvoice (
    Oid serial PRIMARY KEY,
    ReceivableAccount integer NOT NULL REFERENCES ReceivableAccount,
    TradeClient integer NOT NULL REFERENCES TradeClient,
    Code text,
    Type integer NOT NULL DEFAULT 2,
    Status integer NOT NULL DEFAULT 1,
    Active boolean NOT NULL DEFAULT true,
    InvoiceDate timestamp,
    DueDate timestamp,
    ClientOrderNo text,
    ClientNotes text,
    InternalNotes text,
    OutstandingAmount numeric NOT NULL DEFAULT 0
);

CREATE TABLE TradeInvoiceLine (
    Oid serial PRIMARY KEY,
    TradeInvoice integer NOT NULL REFERENCES TradeInvoice ON DELETE CASCADE,
    Stock integer REFERENCES Stock,
    Code text,
    Description text,
    UnitDescription text,
    Quantity numeric NOT NULL DEFAULT 0,
    CostPrice numeric NOT NULL DEFAULT 0,
    Price numeric NOT NULL DEFAULT 0,
    DiscountPercent numeric NOT NULL DEFAULT 0,
    Tax integer REFERENCES V7Tax,
    ClientNotes text
);

CREATE TABLE PackingSlipLine (
    Oid serial PRIMARY KEY,
    ReceivableAccount integer NOT NULL REFERENCES ReceivableAccount,
    SalesOrderCode text,
    PackingSlipNo text,
    PackingSlipDate timestamp,
    ClientOrderNo text,
    Stock integer NOT NULL REFERENCES Stock,
    Quantity numeric NOT NULL,
    YourPrice numeric NOT NULL,
    Processed boolean NOT NULL DEFAULT false
);

-- T-SQL shims: what the client's SQL Server statements need beyond the server's text rewrites.

-- text + text concatenates, a NULL counting as '' (SQL Server's CONCAT_NULL_YIELDS_NULL OFF).
CREATE FUNCTION tsql_concat(a text, b text) RETURNS text
    LANGUAGE sql IMMUTABLE AS $$ SELECT coalesce(a, '') || coalesce(b, '') $$;

CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql_concat);

-- boolean = integer and boolean <> integer, so that bit tests like "Active = 1" work.
CREATE FUNCTION tsql_bool_eq_int(a boolean, b integer) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS $$ SELECT a = (b <> 0) $$;

CREATE FUNCTION tsql_bool_ne_int(a boolean, b integer) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS $$ SELECT a <> (b <> 0) $$;

CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql_bool_eq_int);

CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql_bool_ne_int);

-- GETDATE(): the local date and time now.
CREATE FUNCTION getdate() RETURNS timestamp
    LANGUAGE sql STABLE AS $$ SELECT localtimestamp $$;

-- DATEADD('day' | 'month', n, date); the server turns DATEADD(day, ...) into DATEADD('day', ...).
CREATE FUNCTION dateadd(part text, n integer, d timestamp) RETURNS timestamp
    LANGUAGE plpgsql IMMUTABLE AS $$
BEGIN
    CASE lower(part)
        WHEN 'day' THEN RETURN d + n * interval '1 day';
        WHEN 'month' THEN RETURN d + n * interval '1 month';
        ELSE RAISE EXCEPTION 'DATEADD: date part % is not supported', part;
    END CASE;
END
$$;

-- Sample rows. Logins: DEMO / demo and VIEWER / viewer (account 1), OTHER / other (account 2).

INSERT INTO DatabaseManager (Oid, Name, TradeDesktopVersionNumber, QuantityDecimalPlaces, PriceDecimalPlaces) VALUES
    (1, 'Veldazo Demo Wholesale', 440, 2, 3);

INSERT INTO Entity (Oid, Description) VALUES
    (1, 'Smith Electrical Ltd'),
    (2, 'Brown Sparks Contracting');

INSERT INTO V7Tax (Oid, Code, Description, Rate, Active) VALUES
    (1, 'GST', 'Goods and Services Tax 15%', 15, true),
    (2, 'ZERO', 'Zero rated', 0, true),
    (3, 'OLD', 'Old GST 12.5%', 12.5, false);

INSERT INTO Account (Oid, MainEntity, Description) VALUES
    (1, 1, 'Trade'),
    (2, 2, 'Trade');

INSERT INTO ReceivableAccount (Oid, TradeTax, TradePriceDiscount, TradeLastInvoiceNo, TradeInvoiceFooterMessage,
        TradeQuoteFooterMessage, TradeStatementFooterMessage, TradeTopCount) VALUES
    (1, 1, 10, 1000, 'Payment is due by the 20th of the month following invoice.',
        'This quote is valid for 30 days.', 'Please pay by direct credit to 01-0123-0456789-00.', 50),
    (2, 1, 5, 500, 'Thank you for your business.', 'Quote valid for 14 days.', 'Overdue accounts incur a 2% charge.', 0);

INSERT INTO SecurityUser (Oid, Code, Password, ReceivableAccount, TradeDesktopAccountRole) VALUES
    (1, 'DEMO', 'demo', 1, true),
    (2, 'VIEWER', 'viewer', 1, false),
    (3, 'OTHER', 'other', 2, true);

INSERT INTO SecurityCrud (SecurityUser, TableName, CanCreate, CanRead, CanUpdate, CanDelete) VALUES
    (1, 'TradeStock', true, true, true, true),
    (1, 'TradeClient', true, true, true, true),
    (1, 'TradeInvoice', true, true, true, true),
    (2, 'TradeStock', false, true, false, false),
    (2, 'TradeClient', false, true, false, false),
    (2, 'TradeInvoice', false, true, false, false),
    (3, 'TradeStock', true, true, true, true),
    (3, 'TradeClient', true, true, true, true),
    (3, 'TradeInvoice', true, true, true, true);

INSERT INTO StockType (Oid, Code, Description) VALUES
    (1, 'CAB', 'Cable'),
    (2, 'SWT', 'Switches and Outlets'),
    (3, 'LGT', 'Lighting');

INSERT INTO Stock (Oid, Code, AlternateCode, PowerbaseCode, FullDescription, UnitDescription, StockType, SellingPrice,
        LifeCycle, ObsoleteDate) VALUES
    (1, 'CAB1.5TPS', 'TPS15', 'PB10015', '1.5mm Twin and Earth TPS Cable 100m', 'Roll', 1, 89.50, 1, NULL),
    (2, 'CAB2.5TPS', 'TPS25', 'PB10025', '2.5mm Twin and Earth TPS Cable 100m', 'Roll', 1, 129.00, 1, NULL),
    (3, 'CAB4.0TPS', 'TPS40', 'PB10040', '4.0mm Twin and Earth TPS Cable 100m', 'Roll', 1, 199.00, 1, NULL),
    (4, 'CABFLEX3C', 'FLEX3', 'PB10103', '3 Core Flexible Cable 0.75mm, per metre', 'Metre', 1, 1.85, 1, NULL),
    (5, 'SW1G', 'SWITCH1', 'PB20001', 'Single Gang Light Switch White', 'Each', 2, 6.95, 1, NULL),
    (6, 'SW2G', 'SWITCH2', 'PB20002', 'Double Gang Light Switch White', 'Each', 2, 9.95, 1, NULL),
    (7, 'PS1G', 'OUTLET1', 'PB20011', 'Single Power Outlet 10A White', 'Each', 2, 8.50, 2, NULL),
    (8, 'PS2G', 'OUTLET2', 'PB20012', 'Double Power Outlet 10A White', 'Each', 2, 12.90, 1, NULL),
    (9, 'RCD40A', 'RCD40', 'PB20040', 'RCD Safety Switch 40A 30mA', 'Each', 2, 89.00, 1, NULL),
    (10, 'LED10W', 'LED10', 'PB30010', 'LED Downlight 10W Warm White', 'Each', 3, 24.90, 1, NULL),
    (11, 'LED13W', 'LED13', 'PB30013', 'LED Downlight 13W Cool White', 'Each', 3, 29.90, 1, NULL),
    (12, 'HAL50W', 'HAL50', 'PB30050', 'Halogen Downlight 50W 12V', 'Each', 3, 9.90, 1, now()::date - 200),
    (13, 'BATTEN4FT', 'BAT4', 'PB30104', 'Fluorescent Batten 4ft Twin "T8"', 'Each', 3, 49.00, 3, NULL);

INSERT INTO StockBarcode (Oid, Stock, Code) VALUES
    (1, 2, '9400001000252'),
    (2, 5, '9400001200015'),
    (3, 10, '9400001300105'),
    (4, 12, '9400001300501');

INSERT INTO TradeStock (Oid, ReceivableAccount, Code, Description, UnitDescription, CostPrice, SellingPrice) VALUES
    (1, 1, 'LABOUR', 'Electrician labour per hour', 'Hour', 0, 85.00),
    (2, 1, 'CALLOUT', 'Call out fee', 'Each', 0, 65.00),
    (3, 1, 'TESTTAG', 'Test and tag appliance', 'Each', 2.00, 12.50),
    (4, 1, 'SUNDRY', 'Sundry fixings and materials', 'Each', 5.00, 15.00),
    (5, 2, 'LABOUR', 'Labour per hour', 'Hour', 0, 90.00),
    (6, 2, 'TRAVEL', 'Travel per km', 'Km', 0, 1.20);

INSERT INTO TradeClient (Oid, ReceivableAccount, Code, Name, Active, PostalAddress, ActualAddress, WorkPhone,
        HomePhone, MobilePhone, EmailAddress, InvoiceDiscount, InvoiceMarkup, InternalNotes) VALUES
    (1, 1, 'ACME', 'Acme Builders Ltd', true, 'PO Box 101, Hamilton', '12 Main Road, Hamilton', '07 834 1000',
        NULL, '021 555 101', 'accounts@acme.example', 5, 0, 'Pays on time'),
    (2, 1, 'JONES', 'Jones Family Trust', true, '4 Hill Street, Cambridge', NULL, NULL, '07 827 2000',
        '027 555 202', NULL, 0, 20, NULL),
    (3, 1, 'BAKER', 'Baker Street Cafe', true, '8 Baker Street, Hamilton', '8 Baker Street, Hamilton',
        '07 839 3000', NULL, NULL, 'cafe@baker.example', 0, 0, NULL),
    (4, 1, 'OLDCO', 'Old Company Ltd', false, 'PO Box 9, Te Awamutu', NULL, NULL, NULL, NULL, NULL, 0, 0,
        'No longer trading'),
    (5, 2, 'PARK', 'Park Motors', true, '1 Park Road, Tauranga', NULL, '07 578 5000', NULL, NULL, NULL, 0, 10, NULL);

INSERT INTO TradeInvoice (Oid, ReceivableAccount, TradeClient, Code, Type, Status, Active, InvoiceDate, DueDate,
        ClientOrderNo, ClientNotes, InternalNotes) VALUES
    (1, 1, 1, '999', 2, 1, true, now()::date - 2, now()::date + 28, 'ACME-22', NULL, NULL),
    (2, 1, 2, '1000', 2, 1, true, now()::date - 1, now()::date + 29, NULL, 'Kitchen rewire', NULL),
    (3, 1, 1, '993', 2, 2, true, now()::date - 95, now()::date - 75, 'ACME-17', NULL, NULL),
    (4, 1, 1, '994', 2, 2, true, now()::date - 70, now()::date - 50, 'ACME-18', NULL, NULL),
    (5, 1, 2, '995', 2, 2, true, now()::date - 45, now()::date - 25, NULL, 'Heat pump circuit', NULL),
    (6, 1, 3, '996', 2, 2, true, now()::date - 30, now()::date - 10, NULL, NULL, NULL),
    (7, 1, 2, '997', 2, 2, true, now()::date - 12, now()::date + 8, NULL, 'Garage lights', NULL),
    (8, 1, 3, '998', 2, 2, true, now()::date - 4, now()::date + 16, 'CAFE-3', NULL, NULL),
    (9, 2, 5, '500', 2, 2, true, now()::date - 20, now()::date, NULL, NULL, NULL);

INSERT INTO TradeInvoiceLine (Oid, TradeInvoice, Stock, Code, Description, UnitDescription, Quantity, CostPrice,
        Price, DiscountPercent, Tax, ClientNotes) VALUES
    (1, 1, 2, 'CAB2.5TPS', '2.5mm Twin and Earth TPS Cable 100m', 'Roll', 1, 116.10, 129.00, 5, 1, NULL),
    (2, 1, 5, 'SW1G', 'Single Gang Light Switch White', 'Each', 6, 6.255, 6.95, 5, 1, NULL),
    (3, 1, NULL, 'LABOUR', 'Electrician labour per hour', 'Hour', 3, 0, 85.00, 0, 1, NULL),
    (4, 2, 10, 'LED10W', 'LED Downlight 10W Warm White', 'Each', 8, 22.41, 26.89, 0, 1, NULL),
    (5, 3, 1, 'CAB1.5TPS', '1.5mm Twin and Earth TPS Cable 100m', 'Roll', 2, 80.55, 89.50, 5, 1, NULL),
    (6, 3, NULL, 'LABOUR', 'Electrician labour per hour', 'Hour', 6, 0, 85.00, 0, 1, NULL),
    (7, 4, 9, 'RCD40A', 'RCD Safety Switch 40A 30mA', 'Each', 1, 80.10, 89.00, 5, 1, NULL),
    (8, 4, NULL, 'CALLOUT', 'Call out fee', 'Each', 1, 0, 65.00, 0, 1, NULL),
    (9, 5, 8, 'PS2G', 'Double Power Outlet 10A White', 'Each', 4, 11.61, 15.48, 0, 1, NULL),
    (10, 5, NULL, 'LABOUR', 'Electrician labour per hour', 'Hour', 2.5, 0, 85.00, 0, 1, NULL),
    (11, 6, 11, 'LED13W', 'LED Downlight 13W Cool White', 'Each', 12, 26.91, 29.90, 0, 1, NULL),
    (12, 6, NULL, 'TESTTAG', 'Test and tag appliance', 'Each', 10, 2.00, 12.50, 0, 2, NULL),
    (13, 7, 13, 'BATTEN4FT', 'Fluorescent Batten 4ft Twin "T8"', 'Each', 2, 44.10, 52.92, 0, 1, NULL),
    (14, 7, NULL, 'LABOUR', 'Electrician labour per hour', 'Hour', 1.5, 0, 85.00, 0, NULL, NULL),
    (15, 8, 6, 'SW2G', 'Double Gang Light Switch White', 'Each', 3, 8.955, 9.95, 0, 1, NULL),
    (16, 9, 3, 'CAB4.0TPS', '4.0mm Twin and Earth TPS Cable 100m', 'Roll', 1, 189.05, 199.00, 0, 1, NULL);

-- Each invoice's OutstandingAmount is its total, as the server computes it when an invoice is saved.
UPDATE TradeInvoice SET OutstandingAmount = coalesce((
    SELECT round(sum(l.Quantity * l.Price * (1 - l.DiscountPercent / 100) * (1 + coalesce(t.Rate, 0) / 100)), 2)
    FROM TradeInvoiceLine l LEFT JOIN V7Tax t ON t.Oid = l.Tax
    WHERE l.TradeInvoice = TradeInvoice.Oid), 0);

INSERT INTO PackingSlipLine (Oid, ReceivableAccount, SalesOrderCode, PackingSlipNo, PackingSlipDate, ClientOrderNo,
        Stock, Quantity, YourPrice, Processed) VALUES
    (1, 1, 'SO7001', 'PS5001', now()::date - 3, 'ACME-22', 2, 2, 116.10, false),
    (2, 1, 'SO7001', 'PS5001', now()::date - 3, 'ACME-22', 5, 10, 6.255, false),
    (3, 1, 'SO7001', 'PS5001', now()::date - 3, 'ACME-22', 10, 6, 22.41, false),
    (4, 1, 'SO7002', 'PS5002', now()::date - 1, 'JONES-8', 8, 4, 11.61, false),
    (5, 1, 'SO7002', 'PS5002', now()::date - 1, 'JONES-8', 9, 1, 80.10, false),
    (6, 1, 'SO7002', 'PS5002', now()::date - 1, 'JONES-8', 4, 25, 1.665, false),
    (7, 1, 'SO6990', 'PS4990', now()::date - 40, 'ACME-17', 1, 2, 80.55, true),
    (8, 2, 'SO7003', 'PS5003', now()::date - 2, NULL, 3, 1, 189.05, false);

-- Move each sequence past the explicit Oids above.
SELECT setval(pg_get_serial_sequence('databasemanager', 'oid'), (SELECT max(Oid) FROM DatabaseManager));
SELECT setval(pg_get_serial_sequence('entity', 'oid'), (SELECT max(Oid) FROM Entity));
SELECT setval(pg_get_serial_sequence('v7tax', 'oid'), (SELECT max(Oid) FROM V7Tax));
SELECT setval(pg_get_serial_sequence('account', 'oid'), (SELECT max(Oid) FROM Account));
SELECT setval(pg_get_serial_sequence('securityuser', 'oid'), (SELECT max(Oid) FROM SecurityUser));
SELECT setval(pg_get_serial_sequence('securitycrud', 'oid'), (SELECT max(Oid) FROM SecurityCrud));
SELECT setval(pg_get_serial_sequence('stocktype', 'oid'), (SELECT max(Oid) FROM StockType));
SELECT setval(pg_get_serial_sequence('stock', 'oid'), (SELECT max(Oid) FROM Stock));
SELECT setval(pg_get_serial_sequence('stockbarcode', 'oid'), (SELECT max(Oid) FROM StockBarcode));
SELECT setval(pg_get_serial_sequence('tradestock', 'oid'), (SELECT max(Oid) FROM TradeStock));
SELECT setval(pg_get_serial_sequence('tradeclient', 'oid'), (SELECT max(Oid) FROM TradeClient));
SELECT setval(pg_get_serial_sequence('tradeinvoice', 'oid'), (SELECT max(Oid) FROM TradeInvoice));
SELECT setval(pg_get_serial_sequence('tradeinvoiceline', 'oid'), (SELECT max(Oid) FROM TradeInvoiceLine));
SELECT setval(pg_get_serial_sequence('packingslipline', 'oid'), (SELECT max(Oid) FROM PackingSlipLine));

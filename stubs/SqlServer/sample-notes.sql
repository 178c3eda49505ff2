-- Stand-in for the weighbridge system, which writes the delivery notes of loaded trucks into
-- EPOD's database: three sample notes with their lines (one printed and sent, one new, one whose
-- send failed), each written once. start.sh loads it with EPOD_SAMPLE_NOTES=1 into the
-- PostgreSQL database behind the SQL Server stand-in, once the program has created its tables.
INSERT INTO dbo."DeliveryNote" ("DeliveryNoteId", "LogonOrderNumber", "TruckPlate", "TrailerPlate", "TrailerPlate2", "ContractNumber",
    "DeliveryPlant", "ShippingPoint", "LoadedOn", "DeliveredOn", "IncoTerm", "DriverName",
    "ShipToId", "ShipToLine1", "ShipToLine2", "ShipToLine3", "ShipToLine4", "BillToId", "BillToLine1",
    "SoldToId", "SoldToLine1", "SoldToLine2", "SoldToLine3", "SoldToLine4", "CommCarrierId", "CommCarrier",
    "Barcode", "EntryWeight", "ExitWeight", "NettWeight", "TimeEntry", "TimeExit", "Remark", "SealNumber", "IsPrinted", "Status")
SELECT * FROM (VALUES
    ('80001001', 'PO-4471', 'ABC123GP', 'TRL001GP', '', 'C-2201', 'Quarry North', 'SP01',
        localtimestamp - interval '5 hours', localtimestamp - interval '4 hours', 'FCA', 'J. Dube',
        '1000231', 'Road Works Ltd', '12 Main Road', 'Springs', '1559', '1000230', 'Road Works Holdings',
        '1000230', 'Road Works Holdings', 'PO Box 10', 'Springs', '1560', '5001', 'Fast Haul',
        '80001001', 15020, 43480, 28460, TIME '07:05', TIME '07:40', 'Gate 2', 'S-1001', true, 8),
    ('80001002', 'PO-4472', 'XYZ987GP', 'TRL002GP', '', 'C-2201', 'Quarry North', 'SP01',
        localtimestamp - interval '2 hours', localtimestamp - interval '1 hour', 'FCA', 'P. Nkosi',
        '1000231', 'Road Works Ltd', '12 Main Road', 'Springs', '1559', '1000230', 'Road Works Holdings',
        '1000230', 'Road Works Holdings', 'PO Box 10', 'Springs', '1560', '5002', 'Swift Bulk',
        '80001002', 14880, 45120, 30240, TIME '10:12', TIME '10:51', 'Site office', 'S-1002', false, 0),
    ('80001003', 'PO-4480', 'DEF456GP', 'TRL003GP', '', 'C-2305', 'Quarry North', 'SP02',
        localtimestamp - interval '30 minutes', localtimestamp, 'EXW', 'S. Pillay',
        '1000415', 'Concrete Supplies', '7 Dock Street', 'Durban', '4001', '1000410', 'Concrete Group',
        '1000410', 'Concrete Group', 'Private Bag 4', 'Durban', '4000', '5001', 'Fast Haul',
        '80001003', 15200, 44010, 28810, TIME '11:20', TIME '11:58', '', 'S-1003', false, 2)
) AS note
WHERE NOT EXISTS (SELECT 1 FROM dbo."DeliveryNote" d WHERE d."DeliveryNoteId" = note.column1);

INSERT INTO dbo."DeliveryNoteLine" ("DeliveryNoteId", "MaterialId", "Description", "Qty", "UnitOfMeasure")
SELECT d."Id", line.column2, line.column3, line.column4, line.column5 FROM (VALUES
    ('80001001', 'G20', '20mm crushed stone', 28.46, 'TON'),
    ('80001002', 'G20', '20mm crushed stone', 18.24, 'TON'),
    ('80001002', 'S06', '6mm crusher sand', 12.00, 'TON'),
    ('80001003', 'B40', 'G5 road base', 28.81, 'TON')
) AS line JOIN dbo."DeliveryNote" d ON d."DeliveryNoteId" = line.column1
WHERE NOT EXISTS (SELECT 1 FROM dbo."DeliveryNoteLine" l WHERE l."DeliveryNoteId" = d."Id");

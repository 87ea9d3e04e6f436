-- Elmwood_Schema.mdb: the parties (customers and sales reps share one table) and the items with the
-- taxes of each tax locality. SavedQueries holds the stored procedures that the register calls by name;
-- each ? is bound in the order in which the caller adds its parameters.
CREATE TABLE SavedQueries (Name TEXT PRIMARY KEY, Body TEXT);
CREATE TABLE Party (PartyID INTEGER PRIMARY KEY, PartyName TEXT, MarkupRate NUMERIC, CardCarrierID INTEGER);
CREATE TABLE TaxLocality (TaxLocalityID INTEGER PRIMARY KEY, SalesTaxRate NUMERIC, ExciseTaxRate NUMERIC, PerItemTax NUMERIC, PerItemExciseTax NUMERIC);
-- WholesalePrice is in whole cents.
CREATE TABLE Item (UPC_SKU TEXT PRIMARY KEY, Description TEXT, WholesalePrice INTEGER);

INSERT INTO SavedQueries VALUES ('getPartyId', 'SELECT PartyName FROM Party WHERE PartyID = ?');
INSERT INTO SavedQueries VALUES ('getAccountSpecifics', 'SELECT MarkupRate, PartyName, CardCarrierID FROM Party WHERE PartyID = ?');
INSERT INTO SavedQueries VALUES ('getItemSpecifics', 'SELECT Item.WholesalePrice, Item.Description, TaxLocality.SalesTaxRate, TaxLocality.ExciseTaxRate, TaxLocality.PerItemTax, TaxLocality.PerItemExciseTax FROM Item, TaxLocality WHERE Item.UPC_SKU = ? AND TaxLocality.TaxLocalityID = ?');

-- Party 1 is the account every new order starts with; party 19 is the sales rep the register logs in.
INSERT INTO Party VALUES (1, 'Walk-in Customer', 15, 1);
INSERT INTO Party VALUES (19, 'Sam Rivera', 10, 19);
INSERT INTO TaxLocality VALUES (12, 0.06, 0, 0, 0);
INSERT INTO Item VALUES ('1001', 'Claw Hammer', 1000);
INSERT INTO Item VALUES ('1002', 'Screwdriver', 450);
INSERT INTO Item VALUES ('1003', 'Tape Measure', 800);
INSERT INTO Item VALUES ('1004', 'Box of Nails', 330);
INSERT INTO Item VALUES ('1005', 'Paint Brush', 260);

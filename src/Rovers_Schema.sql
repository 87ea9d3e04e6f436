-- Rovers_Schema.mdb: the orders, their order instances and the payments. SavedQueries holds the stored
-- procedures that the register calls by name; each ? is bound in the order in which the caller adds its
-- parameters.
CREATE TABLE SavedQueries (Name TEXT PRIMARY KEY, Body TEXT);
CREATE TABLE Orders (OrderID INTEGER PRIMARY KEY AUTOINCREMENT, SupplierID INTEGER, SalesRepID INTEGER, OrderDate TEXT, CustomerRepID INTEGER, Aguid TEXT);
CREATE TABLE OrderInstance (OrderInstanceID INTEGER PRIMARY KEY AUTOINCREMENT, OrderTypeID INTEGER, OrderID INTEGER);
CREATE TABLE Payment (PaymentID INTEGER PRIMARY KEY AUTOINCREMENT, AmountPaid NUMERIC, PaymentTypeID INTEGER, AccountID INTEGER, RoutingNumber TEXT, AccountNumber TEXT, ConfirmationNumber TEXT);

INSERT INTO SavedQueries VALUES ('submitOrder', 'INSERT INTO Orders (SupplierID, SalesRepID, OrderDate, CustomerRepID, Aguid) VALUES (?, ?, ?, ?, ?)');
INSERT INTO SavedQueries VALUES ('getOrderId', 'SELECT OrderID FROM Orders WHERE Aguid = ?');
INSERT INTO SavedQueries VALUES ('submitOrderInstance', 'INSERT INTO OrderInstance (OrderTypeID, OrderID) VALUES (?, ?)');
INSERT INTO SavedQueries VALUES ('submitPayment', 'INSERT INTO Payment (AmountPaid, PaymentTypeID, AccountID, RoutingNumber, AccountNumber, ConfirmationNumber) VALUES (?, ?, ?, ?, ?, ?)');

/*
 * Models one sale at the register. The constructor loads the customer's account details. Items are
 * entered into the newest purchase order in PoList, and payments are collected in PaymentList
 * through the tenderPayment overloads. submitOrder then writes the order row and reads its
 * generated ID back by matching a per-order GUID. It writes an order instance row and then records
 * the payments, skipping payments when the order step fails. Receipt text and the subTotal, tax1
 * and grandTotal fields are rebuilt from the purchase orders on each receipt call. Each database
 * step opens its own Jet OLE DB connection and turns any exception into a false result.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;

namespace ChaChing010POS
{
    class Order
    {
        /// <summary>
        /// Loaded by getNewCustomer. addPo reads its MarkupRate and submitOrder its CardCarrierId,
        /// so it must be set before either runs.
        /// </summary>
        public Party theCustomer;
        /// <summary>
        /// Items always go into the last Po in this list, and enterItem adds a placeholder Po when
        /// it is empty.
        /// </summary>
        public List<Po> PoList = new List<Po>();
        public List<Payment> PaymentList = new List<Payment>();
        /// <summary>
        /// Starts at the default 0. makeNewRecordOrder sets it from the key the database generated
        /// for aGuid, and each Po takes the value current when it is added.
        /// </summary>
        public long orderID;
        /// <summary>
        /// Random GUID string made once per order; it is sent with the order row and then used to
        /// look up that row's generated ID.
        /// </summary>
        string aGuid;
        /// <summary>
        /// Set once the order row is inserted, so later calls to makeNewRecordOrder write no second
        /// row.
        /// </summary>
        bool submittedOk;
        /// <summary>
        /// Turns true on the first item a Po accepts; while false, makeNewRecordOrder writes
        /// nothing.
        /// </summary>
        bool hasItems = false;
        public decimal subTotal, taxableTotal, tax1, grandTotal;
        long customerRepId;
        public long salesRepId;
        public DateTime orderDate;
        long accountId, orderTypeId, supplierId, taxLocalityId;
        Sounds beeper = new Sounds();

        /// <summary>
        /// The customer is loaded here because addPo needs the customer's markup rate. The GUID is
        /// also made here, so it stays the same across repeated submission attempts.
        /// </summary>
        public Order(long theSalesRepId, long theSupplierId, long theTaxLocalityId, long theOrderTypeId, DateTime theOrderDate, long theAccountId, long theCustomerRepId)
        {
            this.salesRepId = theSalesRepId;
            this.supplierId = theSupplierId;
            this.taxLocalityId = theTaxLocalityId;
            this.orderTypeId = theOrderTypeId;
            this.orderDate = theOrderDate;
            this.accountId = theAccountId;
            this.customerRepId = theCustomerRepId;
            getNewCustomer(accountId);
            aGuid = Guid.NewGuid().ToString();
            submittedOk = false;
            hasItems = false;
            taxableTotal = 0;
        }

        ~Order()
        {}

        /// <summary>
        /// Replaces the customer with a new Party for the account and has it load its account
        /// details. Pos added afterwards use the new markup rate.
        /// </summary>
        public void getNewCustomer(long theAccountId)
        {
            theCustomer = new Party(theAccountId);
            theCustomer.getAccountSpecifics();
        }

        /// <summary>
        /// The four tenderPayment overloads differ only in which Payment constructor their
        /// parameters select. This one selects a gift card; account and confirmation numbers with a
        /// cash-back flag select a credit card; routing, account and confirmation numbers select a
        /// check; a flag alone selects cash. Each adds the payment, beeps and returns true, and
        /// nothing is written until submitOrder.
        /// </summary>
        public Boolean tenderPayment(decimal theAmountPaid, string theConfirmationNumber, long theAccountId)
        {
            PaymentList.Add(new Payment(theAmountPaid, theConfirmationNumber, theAccountId));
            soundAddPoSuccess();
            return true;
        }

        public Boolean tenderPayment(decimal theAmountPaid, string theAccountNumber, string theConfirmationNumber, Boolean theCashBackBoolean, long theAccountId)
        {
            PaymentList.Add(new Payment(theAmountPaid, theAccountNumber, theConfirmationNumber, theCashBackBoolean, theAccountId));
            soundAddPoSuccess();
            return true;
        }

        public Boolean tenderPayment(decimal theAmountPaid, string theRoutingNumber, string theAccountNumber, string theConfirmationNumber, long theAccountId)
        {
            PaymentList.Add(new Payment(theAmountPaid, theRoutingNumber, theAccountNumber, theConfirmationNumber, theAccountId));
            soundAddPoSuccess();
            return true;
        }

        public Boolean tenderPayment(decimal theAmountPaid, Boolean theCashBackBoolean, long theAccountId)
        {
            PaymentList.Add(new Payment(theAmountPaid, theCashBackBoolean, theAccountId));
            soundAddPoSuccess();
            return true;
        }

        public DateTime getTheOrderDate()
        {
            return orderDate;
        }

        private void soundAddPoSuccess()
        {
            beeper.soundAddPoSuccess();
        }

        public void soundAddPoInitiating()
        {
            beeper.soundAddPoInitiating();
        }

        /// <summary>
        /// Adds a Po carrying this order's ID, tax locality, account and the customer's markup
        /// rate. Unlike the single-argument overload, this one does not beep.
        /// </summary>
        public void addPo(string thePoReference, long theReceiverID, long theDeliveryTypeID, DateTime theDateWanted, string theNotesMemo)
        {
            PoList.Add(new Po(orderID, thePoReference, taxLocalityId, accountId, 1, theCustomer.MarkupRate));
        }

        public void addPo(string thePoReference)
        {
            PoList.Add(new Po(orderID, thePoReference, taxLocalityId, accountId, 1, theCustomer.MarkupRate));
            soundAddPoSuccess();
        }

        /// <summary>
        /// Routes the item to the newest Po, first creating one with a placeholder reference when
        /// none exists, so items can be scanned before any Po is named. A true result from Po marks
        /// the order as having items.
        /// </summary>
        public Boolean enterItem(long theQuantity, string theUPC_SKU)
        {
            Boolean gotIt = false;
            if (PoList.Count < 1)
            {
                addPo("__________________");
            }
            Po thePo = PoList[(PoList.Count - 1)];
            gotIt = thePo.enterItem(theQuantity, theUPC_SKU);
            if (gotIt == true)
            {
                hasItems = true;
            }
            return gotIt;
        }

        /// <summary>
        /// Removes through the newest Po only, and with no Pos it does nothing. hasItems is left as
        /// it is.
        /// </summary>
        public void deleteItem()
        {
            if (PoList.Count > 0)
            {
                Po thePo = PoList[(PoList.Count - 1)];
                thePo.deleteItem();
            }
        }

        private decimal calculateSubTotal()
        {
            subTotal = 3.22M;
            return subTotal;
        }

        private decimal calculateTax()
        {
            tax1 = 1.00M;
            return tax1;
        }

        public decimal calculateGrandTotal()
        {
            calculateSubTotal();
            calculateTax();
            grandTotal = subTotal + tax1;
            return grandTotal;
        }

        /// <summary>
        /// Writes the order header, reads back its generated ID and then writes the order instance
        /// row. When orderID is non-zero, the result is that of the instance write; otherwise it is
        /// what the header and lookup steps left. It returns false without touching the database
        /// when the order was already submitted or has no items.
        /// </summary>
        private Boolean makeNewRecordOrder()
        {
            Boolean recordUpdated = false;
            //check to see whether we must write a new record and abort if not
            if (submittedOk != true && hasItems == true)
            {
                string connString = GetConnectionString();

                using (OleDbConnection conn = new OleDbConnection(connString))
                {
                    try
                    {
                        conn.Open();

                        // Parameters are added in the order the stored procedure expects, since
                        // OLE DB binds stored procedure parameters by position rather than by
                        // name.
                        OleDbCommand insertCommand = new OleDbCommand("submitOrder", conn);
                        insertCommand.CommandType = System.Data.CommandType.StoredProcedure;
                        insertCommand.Parameters.Add("@SupplierID", OleDbType.VarChar, 50).Value = supplierId;
                        insertCommand.Parameters.Add("@SalesRepID", OleDbType.VarChar, 50).Value = salesRepId;
                        insertCommand.Parameters.Add("@OrderDate", OleDbType.VarChar, 50).Value = orderDate;
                        insertCommand.Parameters.Add("@CustomerRepID", OleDbType.VarChar, 50).Value = customerRepId;
                        insertCommand.Parameters.Add("@Aguid", OleDbType.VarChar, 50).Value = aGuid;
                        insertCommand.ExecuteNonQuery();
                        recordUpdated = true;
                        // Set right after the insert and before the ID lookup, so a failure in the
                        // later steps still blocks a second header row on a retry.
                        submittedOk = true;

                        //need to get the generated key corresponding to this record's guid
                        if (recordUpdated)
                        {
                            try
                            {
                                OleDbCommand theOrderCommand = new OleDbCommand("getOrderId", conn);
                                theOrderCommand.CommandType = System.Data.CommandType.StoredProcedure;
                                theOrderCommand.Parameters.Add("@theGuid", OleDbType.VarChar, 50).Value = aGuid;
                                // CloseConnection makes reader.Close close conn too. The later
                                // conn.Close is then harmless, and the instance row needs its own
                                // connection.
                                OleDbDataReader reader = theOrderCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

                                // If several rows match the GUID the last one read wins; with
                                // none, orderID keeps its previous value.
                                while (reader.Read())
                                {
                                    orderID = Convert.ToInt64(reader[0]);
                                }
                                reader.Close();
                            }
                            catch
                            {
                                recordUpdated = false;
                            }

                            // A zero ID skips the instance row, so recordUpdated keeps whatever
                            // the header and lookup steps produced.
                            if (orderID != 0)
                            {
                                try
                                {
                                    // makeNewRecordOrderInstance opens its own connection.
                                    // Without the order instance row the order does not count
                                    // as recorded.
                                    recordUpdated = makeNewRecordOrderInstance();
                                }
                                catch
                                {
                                    recordUpdated = false;
                                }                                
                            }
                        }
                        conn.Close();
                    }
                    catch (Exception)
                    {
                        recordUpdated = false;
                    }
                }
            }
            return recordUpdated;
        }

        /// <summary>
        /// Inserts the order instance row linking orderTypeId to orderID on a separate connection.
        /// It returns false without touching the database while orderID is zero, and false on any
        /// exception.
        /// </summary>
        private Boolean makeNewRecordOrderInstance()
        {
            Boolean success = false;

            string connString = GetConnectionString();

            if (orderID != 0)
            {
                using (OleDbConnection conn = new OleDbConnection(connString))
                {
                    try
                    {
                        conn.Open();
                        OleDbCommand insertCommand = new OleDbCommand("submitOrderInstance", conn);
                        insertCommand.CommandType = System.Data.CommandType.StoredProcedure;
                        insertCommand.Parameters.Add("@theOrderTypeID", OleDbType.VarChar, 50).Value = orderTypeId;
                        insertCommand.Parameters.Add("@theOrderID", OleDbType.VarChar, 50).Value = orderID;
                        insertCommand.ExecuteNonQuery();
                        conn.Close();
                        success = true;
                    }
                    catch
                    {
                        success = false;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Records every payment even after one fails, so a false result can leave some payments
        /// already written. An empty list returns true.
        /// </summary>
        public Boolean makeNewRecordPayment()
        {
            bool success = true;
            PaymentList.ForEach(delegate(Payment thePay)
            {
                if (thePay.recordPayment() == false)
                {
                    success = false;
                }
            });
            return success;
        }

        /// <summary>
        /// Takes the rep, account and order type from the caller and the customer rep from the
        /// loaded customer's CardCarrierId, replacing the constructor values. Payments are written
        /// only after the order step returns true.
        /// </summary>
        public Boolean submitOrder(long theSalesRepId, long theAccountId, long theOrderTypeId)
        {
            salesRepId = theSalesRepId;
            accountId = theAccountId;
            customerRepId = theCustomer.CardCarrierId;
            orderTypeId = theOrderTypeId;

            bool submitSuccessOrder = false;
            submitSuccessOrder = makeNewRecordOrder();

            if (submitSuccessOrder)
            {
                submitSuccessOrder = makeNewRecordPayment();
            }

            return submitSuccessOrder;
        }

        /// <summary>
        /// Rebuilds the receipt text and totals from scratch. Each Po's receipt is appended after
        /// two newlines, and its SubTotal and Tax1 are summed. For example, Pos of 10.00 with 0.80
        /// tax and 5.00 with 0.40 tax give 15.00, 1.20 and a grandTotal of 16.20. With no Pos the
        /// text is empty and all three totals are zero.
        /// </summary>
        private string getItemListingForReceipt()
        {
            subTotal = 0;
            tax1 = 0;
            grandTotal = 0;
            StringBuilder prepReceipt = new StringBuilder();
            PoList.ForEach(delegate(Po thePo)
            {
                prepReceipt.Append("\n\n" + thePo.prepareReceipt());
                subTotal += thePo.SubTotal;
                tax1 += thePo.Tax1;
            });
            grandTotal = subTotal + tax1;
            return prepReceipt.ToString();
        }
        
        /// <summary>
        /// showItems and prepareReceipt return the same listing, and both reset the totals as a
        /// side effect.
        /// </summary>
        public string showItems()
        {
            return getItemListingForReceipt();
        }

        public string prepareReceipt()
        {
            return getItemListingForReceipt();
        }

        /// <summary>
        /// Jet OLE DB string whose relative data source resolves against the process's current
        /// directory. Payment builds the same string separately.
        /// </summary>
        private static string GetConnectionString()
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Rovers_Schema.mdb;User Id=;Password=;";
            
        }

    }
}

/*
 * Holds one tendered payment and writes it to the database. Each constructor matches a tender kind
 * by its parameter list, fills the fields that kind has, and uses empty strings or a fixed label
 * for the rest. It also sets a numeric payment type and stamps the current local time.
 * recordPayment sends the amount, type, account and the routing, account and confirmation strings
 * to the submitPayment stored procedure over its own connection.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ChaChing010POS
{
    class Payment
    {
        /// <summary>
        /// Set only by the constructors: 5 for gift card, 3 for credit card, 2 for check, and 1 or
        /// 11 for cash, as the constructor summaries label them.
        /// </summary>
        public long paymentTypeId;
        /// <summary>
        /// Local time when the object was built, not when it is recorded.
        /// </summary>
        public DateTime datePaid;
        public decimal amountPaid;
        /// <summary>
        /// Tender kinds without a routing or account number get empty strings, so recordPayment
        /// sends strings rather than nulls for the fields a kind lacks.
        /// </summary>
        public string routingNumber, accountNumber, confirmationNumber;
        public long accountId;

        /// <summary>
        /// THIS IS FOR GIFT CARD PAYMENT
        /// </summary>
        /// <param name="theAmountPaid"></param>
        /// <param name="theConfirmationNumber"></param>
        /// <param name="theAccountId"></param>
        public Payment(decimal theAmountPaid, string theConfirmationNumber, long theAccountId)
        {
            amountPaid = theAmountPaid;
            routingNumber = "";
            accountNumber = "";
            confirmationNumber = theConfirmationNumber;
            accountId = theAccountId;
            paymentTypeId = 5;
            datePaid = DateTime.Now;
        }

        /// <summary>
        /// THIS IS FOR CREDIT CARD PAYMENT
        /// </summary>
        /// <param name="theAmountPaid"></param>
        /// <param name="theAccountNumber"></param>
        /// <param name="theConfirmationNumber"></param>
        /// <param name="theCashBackBoolean"></param>
        /// <param name="theAccountId"></param>
        public Payment(decimal theAmountPaid, string theAccountNumber, string theConfirmationNumber, Boolean theCashBackBoolean, long theAccountId)
        {
            amountPaid = theAmountPaid;
            routingNumber = "";
            accountNumber = theAccountNumber;
            confirmationNumber = theConfirmationNumber;
            accountId = theAccountId;
            paymentTypeId = 3;
            datePaid = DateTime.Now;
        }

        /// <summary>
        /// THIS IS FOR CHECK PAYMENT
        /// </summary>
        /// <param name="theAmountPaid"></param>
        /// <param name="theRoutingNumber"></param>
        /// <param name="theAccountNumber"></param>
        /// <param name="theConfirmationNumber"></param>
        /// <param name="theAccountId"></param>
        public Payment(decimal theAmountPaid, string theRoutingNumber, string theAccountNumber, string theConfirmationNumber, long theAccountId)
        {
            amountPaid = theAmountPaid;
            routingNumber = theRoutingNumber;
            accountNumber = theAccountNumber;
            confirmationNumber = theConfirmationNumber;
            accountId = theAccountId;
            paymentTypeId = 2;
            datePaid = DateTime.Now;
        }

        /// <summary>
        /// THIS IS FOR CASH PAYMENT
        /// </summary>
        /// <param name="theAmountPaid"></param>
        /// <param name="theCashBackBoolean"></param>
        /// <param name="theAccountId"></param>
        public Payment(decimal theAmountPaid, Boolean theCashBackBoolean, long theAccountId)
        {
            amountPaid = theAmountPaid;
            routingNumber = "";
            accountNumber = "";
            accountId = theAccountId;
            if (theCashBackBoolean == true)
            {
                paymentTypeId = 11;
                confirmationNumber = "CASH BACK";
            }
            else
            {
                paymentTypeId = 1;
                confirmationNumber = "CASH SALE";
            }
            datePaid = DateTime.Now;
        }

        /// <summary>
        /// Opens a fresh connection for this payment and inserts it through submitPayment, adding
        /// parameters in the procedure's positional order. It returns true only when the insert
        /// ran; any exception, including a failed open, becomes false with no detail kept.
        /// </summary>
        public Boolean recordPayment()
        {
            Boolean pSuccess = false;
            string connString = GetConnectionString();

            using (OleDbConnection conn = new OleDbConnection(connString))
            {
                try
                {
                    conn.Open();

                    OleDbCommand insertCommand = new OleDbCommand("submitPayment", conn);
                    insertCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    insertCommand.Parameters.Add("@AmountPaid", OleDbType.VarChar, 50).Value = amountPaid;
                    insertCommand.Parameters.Add("@PaymentTypeID", OleDbType.VarChar, 50).Value = paymentTypeId;
                    insertCommand.Parameters.Add("@AccountID", OleDbType.VarChar, 50).Value = accountId;
                    insertCommand.Parameters.Add("@RoutingNumber", OleDbType.VarChar, 50).Value = routingNumber;
                    insertCommand.Parameters.Add("@AccountNumber", OleDbType.VarChar, 50).Value = accountNumber;
                    insertCommand.Parameters.Add("@ConfirmationNumber", OleDbType.VarChar, 50).Value = confirmationNumber;
                    insertCommand.ExecuteNonQuery();
                    conn.Close();
                    pSuccess = true;
                }
                catch (Exception)
                {
                    pSuccess = false;
                }
            }
            return pSuccess;
        }

        /// <summary>
        /// Same Jet string that Order uses, so changing the database location means changing both.
        /// </summary>
        private static string GetConnectionString()
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Rovers_Schema.mdb;User Id=;Password=;";
        }
    }
}

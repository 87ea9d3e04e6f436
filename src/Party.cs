using System;
using System.Data.OleDb;
using System.Data;

namespace ChaChing010POS
{
   /// <summary>
   /// A customer or sales rep row, loaded at construction. The constructor throws when the account
   /// is missing or the read fails.
   /// </summary>
   class Party
   {
      public long     AccountHolderId;           //Uniquely identifies the party.  Typically a card number.  
      public string   AccountHolderName;         //The legal name of the party.
      public long     CardCarrierId;             //the uniqueId of the "sales rep" associated with this party
      public string   CardCarrierName;           //the legal name of "sales rep" associated with this party
      public decimal  MarkupRate;                //the price markup multiplier...a wholesale amount is multiplied by this and divided by 10 to get the customer price

      public Party(long theAccountId)
      {
         AccountHolderId = theAccountId;
         getAccountSpecifics();
      }

      //Look up the name, etc., of a given Sales Rep.  Sales Reps are maintained in the same table that holds parties.
      public string getSalesRepInfo(long theId)
      {
         string salesRep = "";
         string connectionString = GetConnectionString();
         using (OleDbConnection myConnection = new OleDbConnection(connectionString))
         {
            try
            {
               myConnection.Open();
               OleDbCommand myCommand = new OleDbCommand("getPartyId", myConnection);
               myCommand.CommandType = CommandType.StoredProcedure;
               myCommand.Parameters.Add("@theID", OleDbType.VarChar, 50).Value = theId;   //global id as target source
               // CloseConnection closes the connection when the reader closes. The using block
               // disposes it in any case.
               OleDbDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
               while (myReader.Read())
               {
                  salesRep = myReader[0].ToString();
               }
               myReader.Close();
            }
            catch (Exception)
            {
            }
            return salesRep;
         }
      }

      #region Methods

      /// <summary>
      /// All or nothing: a missing account raises ArgumentException, and any other failure is
      /// rethrown. When several rows match, the last one read wins.
      /// </summary>
      public void getAccountSpecifics()
      {
         string connectionString = GetConnectionString();
         using (OleDbConnection myConnection = new OleDbConnection(connectionString))
         {
            try
            {
               myConnection.Open();
               OleDbCommand myCommand = new OleDbCommand("getAccountSpecifics", myConnection);
               myCommand.CommandType = CommandType.StoredProcedure;
               myCommand.Parameters.Add("@theID", OleDbType.VarChar, 50).Value = AccountHolderId;   //global id as target source
               OleDbDataReader myReader = myCommand.ExecuteReader();
               while (myReader.Read())
               {
                  MarkupRate = Convert.ToDecimal(myReader[0]);
                  AccountHolderName = myReader[1].ToString();
                  CardCarrierId = Convert.ToInt64(myReader[2].ToString());
               }
               myReader.Close();
               // The field starts as null. A row with a NULL name still counts as found, because
               // DBNull.ToString() gives "".
               if (AccountHolderName == null)   //no row was read: there is no such account
               {
                  throw new ArgumentException("No account " + AccountHolderId);
               }

               // This opens a second connection while this one is still open.
               CardCarrierName = getSalesRepInfo(CardCarrierId);
               // When rep and holder are the same party, the name appears only once.
               if (CardCarrierId != AccountHolderId) //different people, so add the account holder name to the card carrier name
               {
                  CardCarrierName = CardCarrierName + "\n" + AccountHolderName;
               }
               myConnection.Close();
            }
            catch (Exception)
            {
               CardCarrierName = "CardCarrierName";
               throw;   //a party that could not be read must not price the order
            }
         }
      }

      /// <summary>
      /// PoLineItem carries the identical string, so change both together. The Jet 4.0 provider
      /// loads only in 32-bit processes.
      /// </summary>
      private static string GetConnectionString()
      {
         return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Elmwood_Schema.mdb;User Id=;Password=;";
      }

      #endregion Methods
   }
}

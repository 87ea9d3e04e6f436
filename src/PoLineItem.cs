/*
 * Represents one scanned line. The constructor stores the quantity, the code and the tax locality,
 * then immediately queries the database for the price, description and tax rates. ValidItem starts
 * false and becomes true only after a row comes back with a non-empty description, so Po checks it
 * right after construction.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace ChaChing010POS
{
   public class PoLineItem
   {
      public long Quantity;
      public string UPC_SKU;
      private long TaxLocalityID;
      public decimal WholesalePrice;
      public string Description;
      public decimal SalesTaxRate;        //the PO taxes the item at this rate; the rates below may never be used unless an atypical post-sale amendment is possible
      public decimal PerItemTax;
      public decimal ExciseTaxRate;
      public decimal PerItemExciseTax;
      public bool ValidItem = false;

      public PoLineItem(long theQuantity, string theUPC_SKU, long theTaxLocalityID)
      {
         Quantity = theQuantity;
         UPC_SKU = theUPC_SKU;
         TaxLocalityID = theTaxLocalityID;

         getTheItemSpecifics();
      }

      //this method obtains pricing and contextual information for an item from the database.
      private void getTheItemSpecifics()
      {
         string connectionString = GetConnectionString();
         using (OleDbConnection myConnection = new OleDbConnection(connectionString))
         {
            try
            {
               myConnection.Open();
               OleDbCommand myCommand = new OleDbCommand("getItemSpecifics", myConnection);
               myCommand.CommandType = CommandType.StoredProcedure;
               myCommand.Parameters.Add("@TargetSku", OleDbType.VarChar, 50).Value = UPC_SKU;   //global id as target source
               // OleDb binds parameters by position, so these two must stay in the stored
               // procedure's parameter order.
               myCommand.Parameters.Add("@LocalityId", OleDbType.VarChar, 50).Value = TaxLocalityID;   //the tax locality id  
               OleDbDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
               // If several rows match, the last row's values are kept; if none match, every field
               // keeps its default and ValidItem stays false.
               while (myReader.Read())
               {
                  // The price is converted to a whole number; Po multiplies it by the markup and
                  // scales the result by 0.01 to get the customer price.
                  WholesalePrice = Convert.ToInt64(myReader[0]);
                  Description = myReader[1].ToString();
                  SalesTaxRate = Convert.ToDecimal(myReader[2].ToString());
                  ExciseTaxRate = Convert.ToDecimal(myReader[3].ToString());
                  PerItemTax = Convert.ToDecimal(myReader[4].ToString());
                  PerItemExciseTax = Convert.ToDecimal(myReader[5].ToString());

                  if(Description != "")
                  {
                     ValidItem = true;
                  }
               }
               myReader.Close();
            }
            catch (Exception)
            {
               // Any database or conversion failure leaves the item invalid, so Po discards it and
               // no exception reaches the caller.
               ValidItem = false;
            }
         }
      }

      private static string GetConnectionString()
      {
         return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Elmwood_Schema.mdb;User Id=;Password=;";
      }

   }
}

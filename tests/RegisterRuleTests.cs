/*
 * Checks the edge cases that the register's jobs rest on: unknown codes, per-PO prices and tax,
 * missing saved queries, tenders out of order, exact and empty sales, and a rovers database that
 * cannot record. Failures are set up by editing or deleting the test databases partway through a
 * test.
 */
using System.IO;
using Xunit;

namespace ChaChing010POS.Tests
{
   /// <summary>
   /// The rules, branches and error paths that the register's jobs rest on.
   /// </summary>
   public class RegisterRuleTests : RegisterFixture
   {
      [Fact]
      public void anUnknownOrEmptyCodeAddsNoLine()
      {
         // An unknown 9999 and an Enter on an empty box both leave only the blank PO header.
         enter("9999");
         press("enterButton");
         Assert.Equal("\n\nPO:  __________________", text("label1"));
      }

      [Fact]
      public void aPoKeepsTheMarkupOfTheCustomerItWasMadeFor()
      {
         // The first hammer is listed before account 19 is loaded, so it keeps 15.00, while the
         // hammer under the new PO 5 gets 10.00.
         enter("1001");
         press("customerAccountButton");
         key("19");
         press("enterButton", "addPoButton");
         key("5");
         press("enterButton");
         enter("1001");
         Assert.Equal("\n\nPO:  __________________\n1        1001     Claw Hammer     15.00    15.00\n\nPO:  5\n1        1001     Claw Hammer     10.00    10.00", text("label1"));
      }

      [Fact]
      public void eachPoIsTaxedOnItsOwnSubTotalRoundedHalfUp()
      {
         // Two POs of 6.75 are each taxed 0.405, rounded up to 0.41, for 0.82 in all; taxing 13.50
         // at once would give 0.81.
         enter("1002");
         press("addPoButton", "addPoButton");
         enter("1002");
         press("totalButton");
         Assert.Contains("SUB-TOTAL     $ 13.50\n                       TAX          0.82\n       GRAND-TOTAL    $ 14.32", text("label1"));
      }

      [Fact]
      public void aPoIsTaxedAtTheRateOfItsTaxLocality()
      {
         // Setting locality 12 to 0.08 makes the tax on 15.00 come to 1.20, so the default PO
         // falls in that locality.
         execute("Elmwood_Schema.mdb", "UPDATE TaxLocality SET SalesTaxRate = 0.08 WHERE TaxLocalityID = 12");
         enter("1001");
         press("totalButton");
         Assert.Contains("SUB-TOTAL     $ 15.00\n                       TAX          1.20\n       GRAND-TOTAL    $ 16.20", text("label1"));
      }

      [Fact]
      public void aCustAcctThatCannotBeLoadedKeepsTheCustomer()
      {
         // With getAccountSpecifics deleted, loading account 19 changes neither the price nor the
         // customer.
         press("customerAccountButton", "customerAccountButton", "customerAccountButton");
         enter("99");
         execute("Elmwood_Schema.mdb", "DELETE FROM SavedQueries WHERE Name = 'getAccountSpecifics'");
         press("customerAccountButton");
         key("19");
         press("customerAccountButton");
         enter("1001");
         Assert.Equal("\n\nPO:  __________________\n1        1001     Claw Hammer     15.00    15.00", text("label1"));
         press("totalButton");
         Assert.Contains("\nWalk-in Customer            Transaction:  0\n", text("label1"));
         // Once that saved query is gone, a new form can no longer be made.
         Assert.ThrowsAny<System.Exception>(() => new v10PosForm());
      }

      [Fact]
      public void aTenderWithoutTotalIsTakenAsAnItemCode()
      {
         // Before Total, a tender press does not take the next number, which is read as an item
         // code instead.
         press("cashTenderButton");
         enter("1001");
         Assert.Equal("\n\nPO:  __________________\n1        1001     Claw Hammer     15.00    15.00", text("label1"));
      }

      [Fact]
      public void anExactTenderPostsNoCashBack()
      {
         enter("1001");
         press("totalButton", "BankCardTenderButton");
         enter("15.90");
         // Paying exactly 15.90 leaves no change, so only the card payment is written.
         Assert.Equal(new[] { "15.9|3|01234|AOK" }, rovers("SELECT AmountPaid, PaymentTypeID, AccountNumber, ConfirmationNumber FROM Payment"));
      }

      [Fact]
      public void anOrderWithNoItemsIsNotWritten()
      {
         // With no items, the tender resets to the banner and writes no order or payment.
         press("totalButton", "miscTenderButton");
         enter("5");
         Assert.Equal(bannerText, text("label1"));
         Assert.Empty(rovers("SELECT * FROM Orders"));
         Assert.Empty(rovers("SELECT * FROM Payment"));
      }

      [Fact]
      public void aSaleThatCannotBeRecordedPrintsNoReceipt()
      {
         // Without submitOrderInstance the sale is not recorded: label3 keeps its initial text and
         // no payment is written.
         execute("Rovers_Schema.mdb", "DELETE FROM SavedQueries WHERE Name = 'submitOrderInstance'");
         enter("1001");
         press("totalButton", "cashTenderButton");
         enter("20");
         Assert.Equal("label3", text("label3"));
         Assert.Empty(rovers("SELECT * FROM Payment"));

         enter("1001");
         press("totalButton", "cashTenderButton");
         File.Delete("Rovers_Schema.mdb");
         enter("20");
         Assert.Equal("label3", text("label3"));
         Assert.Equal(bannerText, text("label1"));
      }
   }
}

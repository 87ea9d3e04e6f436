/*
 * Drives the register through one job per test by keying codes and pressing buttons, then compares
 * label1, label3 and the rows written to the rovers database against fixed texts. Prices and
 * totals follow from the schema data: item 1001 lists at 15.00 and 1002 at 6.75 for the walk-in
 * customer. The default tax is 0.90 on 15.00, that is 6%.
 */
using Xunit;

namespace ChaChing010POS.Tests
{
   /// <summary>
   /// One test for each job of the register, pressed through its buttons.
   /// </summary>
   public class RegisterJobTests : RegisterFixture
   {
      /// <summary>
      /// The hammer's receipt line: quantity 1, code, name, unit price and extended price.
      /// </summary>
      const string hammerLine = "\n1        1001     Claw Hammer     15.00    15.00";

      [Fact]
      public void startOpensTheReadyRegisterForAccountOneAndSalesRep19()
      {
         Assert.Equal("ChaChing POS, v1.0", form.Text);
         Assert.Equal(bannerText, text("label1"));
         Assert.Equal("Customer Display", text("label4"));
         foreach (string theButton in new string[] { "number_5_Button", "Number_00", "number_decimalpoint", "clearButton", "backButton", "enterButton", "setQuantityButton", "addPoButton", "customerAccountButton", "deleteButton", "voidOrderButton", "totalButton", "cashTenderButton", "CheckTenderButton", "BankCardTenderButton", "miscTenderButton" })
         {
            Assert.True(form.Controls[theButton].Enabled, theButton);
         }
         // With no items, Total still prints the header, naming sales rep 19 and the walk-in
         // customer with transaction 0.
         press("totalButton");
         Assert.Contains("     Sam Rivera 19\nWalk-in Customer            Transaction:  0\n", text("label1"));
      }

      [Fact]
      public void keypadFillsTheCodeBoxOrWhileQtyIsOnTheQuantityBox()
      {
         // Keying 12, then 00, then .5 builds 1200.5; Back drops one character, and Back on a
         // cleared box leaves it empty.
         key("12");
         press("Number_00");
         key(".5");
         Assert.Equal("1200.5", text("textBox2"));
         press("backButton");
         Assert.Equal("1200.", text("textBox2"));
         press("clearButton", "backButton");
         Assert.Equal("", text("textBox2"));

         // After Qty the digits go to textBox1 instead, and textBox2 stays empty.
         press("setQuantityButton");
         key("34");
         press("backButton");
         Assert.Equal("3", text("textBox1"));
         Assert.Equal("", text("textBox2"));
         press("clearButton");
         Assert.Equal("", text("textBox1"));
      }

      [Fact]
      public void aCodeAndEnterListsTheItemAtTheCustomersPrice()
      {
         enter("1002");
         Assert.Equal("\n\nPO:  __________________\n1        1002     Screwdriver     6.75    6.75", text("label1"));
      }

      [Fact]
      public void aQuantityCarriesToTheNextItem()
      {
         // A quantity of 2.5 lists nothing for the next code, while a quantity of 3 gives 3 ×
         // 15.00 = 45.00.
         press("setQuantityButton");
         key("2.5");
         press("enterButton");
         enter("1001");
         Assert.Equal("", text("label1"));

         press("setQuantityButton");
         key("3");
         press("enterButton");
         enter("1001");
         Assert.Equal("\n\nPO:  __________________\n3        1001     Claw Hammer     15.00    45.00", text("label1"));
      }

      [Fact]
      public void deleteLastRemovesTheLastLine()
      {
         enter("1001");
         enter("1002");
         press("deleteButton");
         Assert.Equal("\n\nPO:  __________________" + hammerLine, text("label1"));
      }

      [Fact]
      public void addPoListsTheItemsThatFollowUnderTheNewPo()
      {
         // The first press opens PO entry and the second takes 77. Items then go under that PO
         // until a new one is started, here left blank by Enter.
         press("addPoButton");
         key("77");
         press("addPoButton");
         Assert.Equal("PO:  77", text("label1"));
         enter("1001");
         press("addPoButton", "enterButton");
         Assert.Equal("PO:  __________________", text("label1"));
         enter("1001");
         Assert.Equal("\n\nPO:  77" + hammerLine + "\n\nPO:  __________________" + hammerLine, text("label1"));
      }

      [Fact]
      public void custAcctLoadsThePartyForTheReceiptAndTheNextPo()
      {
         // Account 19 brings its own price, 10.00 instead of 15.00, and its name replaces the
         // walk-in customer on the receipt.
         press("customerAccountButton");
         key("19");
         press("customerAccountButton");
         enter("1001");
         Assert.Equal("\n\nPO:  __________________\n1        1001     Claw Hammer     10.00    10.00", text("label1"));
         press("totalButton");
         Assert.Contains("\nSam Rivera            Transaction:  0\n", text("label1"));
      }

      [Fact]
      public void totalShowsTheSubTotalReceiptAndASecondPressTheItems()
      {
         enter("1001");
         press("totalButton");
         string theReceipt = text("label1");
         Assert.StartsWith("\nElmwood Hardware, Store No. 1\n", theReceipt);
         Assert.Contains("\nDate: ", theReceipt);
         Assert.Contains("     Sam Rivera 19\nWalk-in Customer ", theReceipt);
         Assert.Contains("\n\nPO:  __________________" + hammerLine, theReceipt);
         Assert.EndsWith("SUB-TOTAL     $ 15.00\n                       TAX          0.90\n       GRAND-TOTAL    $ 15.90\n\nENTER:  Payment Method && Amount Tendered", theReceipt);
         // A second Total turns the display back from the receipt to the item list.
         press("totalButton");
         Assert.Equal("\n\nPO:  __________________" + hammerLine, text("label1"));
      }

      [Fact]
      public void tendersCoveringTheTotalRecordTheSaleAndPrintTheReceipt()
      {
         enter("1001");
         // A check for 10 leaves 15.90 − 10.00 = 5.90 due.
         press("totalButton", "CheckTenderButton");
         enter("10");
         Assert.EndsWith("\nCheck Amount Tendered = $10.00\nCharge Amount Tendered = $0.00\nIn-House Credit Amount Tendered = $0.00\n\nTotal Amount Tendered = $10.00\n\n Amount Now Due =$5.90", text("label1"));
         // Cash then Enter on an empty box, and then "..", record nothing: the Payment rows below
         // hold only the check, the cash and the cash back.
         press("cashTenderButton", "enterButton");
         enter("..");
         enter("20");

         string theReceipt = text("label3");
         Assert.Contains("Walk-in Customer            Transaction:  1\n", theReceipt);
         Assert.Contains(hammerLine, theReceipt);
         Assert.Contains("GRAND-TOTAL    $ 15.90", theReceipt);
         // Tendering 20 + 10 = 30 against 15.90 gives 14.10 change, which is recorded as a
         // cash-back payment of 14.1 with type 11.
         Assert.EndsWith("CASH TENDERED  $ 20.00\n       CHECK TENDERED  $ 10.00\n   CHARGE CARD TENDER  $ 0.00\nIN-HOUSE CHARGE TENDER $ 0.00\n       TOTAL TENDERED  $ 30.00\n\n           CHANGE DUE  $ 14.10", theReceipt);
         Assert.Equal(bannerText, text("label1"));
         // The sale is written as order 1, matching transaction 1 on the receipt, and the display
         // returns to the banner.
         Assert.Equal(new[] { "1|2|19|1" }, rovers("SELECT OrderID, SupplierID, SalesRepID, CustomerRepID FROM Orders"));
         Assert.Equal(new[] { "1|1" }, rovers("SELECT OrderTypeID, OrderID FROM OrderInstance"));
         Assert.Equal(new[] { "10|2|1|AOK", "20|1|1|CASH SALE", "14.1|11|1|CASH BACK" }, rovers("SELECT AmountPaid, PaymentTypeID, AccountID, ConfirmationNumber FROM Payment ORDER BY PaymentID"));

         // A total taken after the sale shows 0.00, so the order was cleared.
         press("totalButton");
         Assert.Contains("SUB-TOTAL     $ 0.00", text("label1"));
      }

      [Fact]
      public void cancelOrderDropsTheOrder()
      {
         enter("1001");
         // Void returns the display to the banner, and a new total no longer lists the hammer.
         press("voidOrderButton");
         Assert.Equal(bannerText, text("label1"));
         press("totalButton");
         Assert.DoesNotContain("Claw Hammer", text("label1"));
         Assert.Contains("SUB-TOTAL     $ 0.00", text("label1"));
      }
   }
}

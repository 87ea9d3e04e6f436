using System;
using System.Text;
using System.Windows.Forms;

namespace ChaChing010POS
{
   /// <summary>
   /// Front end for a single current Order. Item, payment and PO calls are passed to that order,
   /// and receipt text is built from its totals. The constructor always creates an order, so every
   /// forwarding method assumes order is non-null.
   /// </summary>
   public class POScontrol
   {
      private long SupplierID;                  //a unique id of the firm, not branches from the firm.  thus, there will likely only everbe one of these
      public long OrderTypeID;                  //it determines whether this is a sales or purchase order
      private DateTime OrderTime;               //Date/Time order was placed
      public decimal SubTotal;
      public decimal Tax1;
      public decimal GrandTotal;
      public decimal AmountTenderedCash;
      public decimal AmountTenderedCheck;
      public decimal AmountTenderedBankCard;
      public decimal AmountTenderedLayawayAccount;
      public decimal AmountTenderedHouseAccount;
      public decimal AmountTenderedTotal;
      private Order order;                      //make a single POS order
      public long SalesRepID;                  //Each line of sale is associated with a card
      public string SalesRepName;
      private long TaxLocalityID;
      public string routingNumber;
      public string accountNumber;
      public string confirmationNumber;
      public long accountId;                     //id of the customer account
      private string AccountHolderName;          //name identifying the party to which this chart of accounts refers
      private long CustomerRepID;

      /// <summary>
      /// The tax locality and order type are assigned first because newOrder reads them when it
      /// builds the Order. SalesRepID still holds its default of 0 at this point.
      /// </summary>
      public POScontrol(long theTaxLocalityID, long theOrderTypeID)
      {
         TaxLocalityID = theTaxLocalityID;            //these two are initilaized only once
         OrderTypeID = theOrderTypeID;
         prepareForNewOrder(SalesRepID);      //this method initialized all the variables associated with an order and calls for an order form to be populated, creating an order and invoices
         routingNumber = "4444";
         accountNumber = "01234";
         confirmationNumber = "AOK";
      }

      public long getCustomerRepId()
      {
         return CustomerRepID;
      }


      #region Methods

      /// <summary>
      /// SalesRepID, SupplierID, accountId and CustomerRepID are set before newOrder runs, because
      /// the Order constructor takes their current values. Any previous order and its POs are
      /// replaced, not reused.
      /// </summary>
      public void prepareForNewOrder(long theSalesRepID)
      {
         if (order != null)
         {
            order = null;
         }
         OrderTime         = DateTime.Now;
         SalesRepID        = theSalesRepID;
         SupplierID        = 2;
         accountId         = 1;
         CustomerRepID     = 1;

         AmountTenderedCash        = 0;
         AmountTenderedCheck       = 0;
         AmountTenderedBankCard    = 0;
         AmountTenderedLayawayAccount = 0;
         AmountTenderedHouseAccount = 0;
         voidAllPo();
         newOrder();
         // This performs a lookup on the new order's customer even though the next line overwrites
         // the result.
         SalesRepName = order.theCustomer.getSalesRepInfo(SalesRepID);   //preseed the memory with the name of the sales rep
         SalesRepName = "SalesRep";
      }

      public long getSalesRepId()
      {
         return SalesRepID;
      }

      /// <summary>
      /// If getNewCustomer throws, accountId keeps its previous value because the assignment comes
      /// after the call.
      /// </summary>
      public void identifyTheAccountHolder(long theAccountId)
      {
         order.getNewCustomer(theAccountId);
         accountId = theAccountId;
      }

      public bool enterItem(long Quantity, string UPC_SKU)
      {
         return order.enterItem(Quantity, UPC_SKU);
      }

      /// <summary>
      /// Sums all five tender fields, e.g. cash 20.00 + card 15.50 = 35.50. The layaway amount
      /// counts toward this total even though the payment listing prints no line for it.
      /// </summary>
      private void getAmountTenderedTotal()
      {
         AmountTenderedTotal = AmountTenderedBankCard + AmountTenderedCash + AmountTenderedCheck + AmountTenderedLayawayAccount + AmountTenderedHouseAccount ;
      }

      /// <summary>
      /// Run this before preparePrinterReceipt, or TOTAL TENDERED and CHANGE DUE will show a stale
      /// AmountTenderedTotal.
      /// </summary>
      public void preparePayment()
      {
         getAmountTenderedTotal();
      }

      /// <summary>
      /// None of the tenderPayment overloads touch the AmountTendered fields here. The receipt
      /// shows only what callers put in those fields themselves.
      /// </summary>
      public bool tenderPayment(decimal theAmountPaid, string theConfirmationNumber, long theAccountId)
      {
         return order.tenderPayment(theAmountPaid, theConfirmationNumber, theAccountId);
      }

      public bool tenderPayment(decimal theAmountPaid, string theAccountNumber, string theConfirmationNumber, bool theCashBackBoolean, long theAccountId)
      {
         return order.tenderPayment(theAmountPaid, theAccountNumber, theConfirmationNumber, theCashBackBoolean, theAccountId);
      }

      public bool tenderPayment(decimal theAmountPaid, string theRoutingNumber, string theAccountNumber, string theConfirmationNumber, long theAccountId)
      {
         return order.tenderPayment(theAmountPaid, theRoutingNumber, theAccountNumber, theConfirmationNumber, theAccountId);
      }


      public bool tenderPayment(decimal theAmountPaid, bool theCashBackBoolean, long theAccountId)
      {
         return order.tenderPayment(theAmountPaid,  theCashBackBoolean, theAccountId);
      }


      public void deleteItem()
      {
         order.deleteItem();  //the item at the end of the list of items in this order is deleted
      }

      /// <summary>
      /// Discards all items and POs on the current order. It uses whatever SalesRepID, SupplierID
      /// and accountId hold right now.
      /// </summary>
      public void newOrder()
      {
         order = new Order(SalesRepID, SupplierID, TaxLocalityID, OrderTypeID, OrderTime, accountId, CustomerRepID);
      }

      public string addPo(string PoReference, long ReceiverID, long DeliveryTypeID, DateTime DateWanted, string NotesMemo)
      {
         order.addPo(PoReference, ReceiverID, DeliveryTypeID, DateWanted, NotesMemo);
         // This relies on addPo appending to PoList. If the list is empty, index -1 throws
         // ArgumentOutOfRangeException.
         return order.PoList[order.PoList.Count - 1].PoReference; //return the PoReference so that it appears in the dropdown/listbox
      }

      public string addPo(string PoReference)
      {
         order.addPo(PoReference);
         return order.PoList[order.PoList.Count - 1].PoReference; //return the PoReference so that it appears in the dropdown/listbox
      }


      public void voidAllPo()
      {
         //clear all memory and start over
         newOrder();             //this will clear all parcelbypos because they are associated with the Order object, starting fresh
      }


      public void voidPo(long ParcelByPoID)
      {
      }



      public void showMenu()
      {
      }

      public void logInUser(long theSalesRepID, string UserPassword)
      {
         SalesRepID = theSalesRepID;
      }

      public void logOffUser()
      {
         // Sets the id back to 0, the same value it holds before any login.
         SalesRepID = 0;
      }

      private string getItemListingForReceipt()
      {
         return order.prepareReceipt();
      }

      public string showItems()
      {
         return getItemListingForReceipt();
      }

      /// <summary>
      /// Same layout as preparePrinterReceipt, minus the payment listing. Totals are copied after
      /// the item listing and before the footer, because the footer prints these fields.
      /// </summary>
      public string prepareSubTotalReceipt()      //for production
      {
         StringBuilder sb = new StringBuilder();

         sb.Append( getHeaderForReceipt());
         sb.Append( getItemListingForReceipt());      //call the method whch prepares the items into string format
         SubTotal = order.subTotal;
         Tax1 = order.tax1;
         GrandTotal = order.grandTotal;
         sb.Append(getFooterForReceipt());
         return sb.ToString();
      }

      public string preparePrinterReceipt()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(getHeaderForReceipt());
         sb.Append(getItemListingForReceipt());      //call the method whch prepares the items into string format
         SubTotal = order.subTotal;
         Tax1 = order.tax1;
         GrandTotal = order.grandTotal;
         sb.Append(getFooterForReceipt());
         // Printed last because it uses the GrandTotal copied above together with
         // AmountTenderedTotal from preparePayment.
         sb.Append(getPaymentListingForReceipt());
         return sb.ToString();
      }




      public bool submitOrder()      //submits the order (all pos's associated with the order) to the server
      {
         return order.submitOrder(SalesRepID, accountId, OrderTypeID);
      }

      private string getPaymentListingForReceipt()
      {
         StringBuilder preSnazzy = new StringBuilder();

         preSnazzy.Append("\n\n        CASH TENDERED  $ " + string.Format("{0:F2}", AmountTenderedCash));
         preSnazzy.Append("\n       CHECK TENDERED  $ " + string.Format("{0:F2}", AmountTenderedCheck));
         preSnazzy.Append("\n   CHARGE CARD TENDER  $ " + string.Format("{0:F2}", AmountTenderedBankCard));
         preSnazzy.Append("\nIN-HOUSE CHARGE TENDER $ " + string.Format("{0:F2}", AmountTenderedHouseAccount));
         preSnazzy.Append("\n       TOTAL TENDERED  $ " + string.Format("{0:F2}", AmountTenderedTotal));
 
         // Negative when underpaid, e.g. 30.00 tendered on 35.50 prints -5.50.
         preSnazzy.Append("\n\n           CHANGE DUE  $ " + string.Format("{0:F2}", AmountTenderedTotal - GrandTotal));
         return preSnazzy.ToString();
      }

      private string getHeaderForReceipt()
      {
         return getReceiptHeader();
      }

      private string getFooterForReceipt()
      {
         StringBuilder preSnazzy = new StringBuilder();

         preSnazzy.Append("\n\n            SUB-TOTAL     $ " + string.Format("{0:F2}", SubTotal));
         preSnazzy.Append("\n                       TAX          " + string.Format("{0:F2}", Tax1));
         preSnazzy.Append("\n       GRAND-TOTAL    $ " + string.Format("{0:F2}", GrandTotal));
         return preSnazzy.ToString();
      }

      /// <summary>
      /// Besides returning text, this caches the customer's AccountHolderName in this object. It
      /// also calls getSalesRepInfo on every call.
      /// </summary>
      private string getReceiptHeader()
      {
         AccountHolderName = order.theCustomer.AccountHolderName;
         StringBuilder sb = new StringBuilder();
         sb.Append("\nElmwood Hardware, Store No. 1\nJordan Avery, Store Manager");
         sb.Append("\n       100 Sample Avenue\n       Springfield, ST 00000\n       (555) 010-0100\n");
         sb.Append("\nDate: ");
         sb.Append(order.getTheOrderDate().ToString());
         sb.Append("     " + order.theCustomer.getSalesRepInfo(SalesRepID) + " " + SalesRepID);
         sb.Append("\n" + order.theCustomer.CardCarrierName + "            Transaction:  " + order.orderID + "\n");
         sb.Append("\nQTY  ITEM       DESCRIPTION     PRICE EACH   TOTAL");
         return sb.ToString();
      }
      #endregion Methods
   }
}

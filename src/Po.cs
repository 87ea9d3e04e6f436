/*
 * Holds one purchase order's scanned lines and turns them into receipt text with totals. enterItem
 * builds a PoLineItem, which looks itself up, and keeps it only if that lookup marked it valid.
 * Each listing recomputes SubTotal and Tax1 from the current list, so those fields reflect only
 * the latest listing call.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ChaChing010POS
{
   public class Po
   {
      private long taxLocalityId;

      //Order Tracking Variables
      private long OrderID;

      //Item Variables
      public decimal MarkupRate;
      public decimal SubTotal;
      public decimal Tax1;

      //Parcel By Po Variables
      private DateTime DateWanted;
      private long DeliveryTypeID;
      private long ReceiverID;
      public string PoReference;
      private string NotesMemo;
      private bool VoidPo;

      /// <summary>
      /// Lines are kept in scan order, and enterItem and deleteItem both treat the last element as
      /// the newest entry.
      /// </summary>
      List<PoLineItem> ItemList = new List<PoLineItem>();

      Sounds beeper = new Sounds();

      //Constructors and Destructors    

      public Po(long theOrderId, string thePoReference, long theTaxLocalityId, long theReceiverID, long theDeliveryTypeID, decimal theMarkupRate)
      {
         OrderID = theOrderId;
         PoReference = thePoReference;
         taxLocalityId = theTaxLocalityId;
         ReceiverID = theReceiverID;
         DeliveryTypeID = theDeliveryTypeID;
         MarkupRate = theMarkupRate;
         Tax1 = 0;
         SubTotal = 0;
      }


      //Methods
      public bool enterItem(long Quantity, string UPC_SKU)
      {
         bool result = true;
         ItemList.Add(new PoLineItem(Quantity, UPC_SKU, taxLocalityId));  //create a new item in the list of items
         // The new line is the last element, so its ValidItem decides whether it stays; an invalid
         // line is removed through deleteItem, which sounds the deletion beep before the error
         // beep.
         if (ItemList[ItemList.Count - 1].ValidItem == false)
         {
            //delete the invalid entry...start over
            deleteItem();
            beeper.soundErrorBeep();
            result = false;
         }
         else
         {
            beeper.soundItemAcceptance();
         }

         return result;
      }

      public void deleteItem()
      {
         // Only the newest line is removed; on an empty list nothing is removed, but the deletion
         // beep still sounds.
         if (ItemList.Count == 1)
         {
            ItemList.Clear();
         }
         else if (ItemList.Count > 1)
         {
            int lastItem = ItemList.Count - 1;  //last item is one less than count because the index starts at 0.  Thus one less
            ItemList.RemoveAt(lastItem);  //gets rid of that item
         }
         beeper.soundItemDeletion();
      }



      private string getItemListingForReceipt()
      {
         // Totals are reset so that repeated listings do not add onto earlier results.
         SubTotal = 0;
         Tax1 = 0;
         decimal unroundedTax = 0;
         StringBuilder preSnazzy = new StringBuilder();
         ItemList.ForEach(delegate(PoLineItem s)
         {
            // Wholesale price times MarkupRate/10 is rounded to a whole number by Convert.ToInt64
            // and scaled by 0.01: MarkupRate 13 and WholesalePrice 237 give 308.1, then 308, then
            // 3.08.
            decimal customerPrice = 0.01M * Convert.ToInt64(MarkupRate * 0.1M * s.WholesalePrice);
            decimal itemPriceTotal = s.Quantity * customerPrice;
            SubTotal = SubTotal + itemPriceTotal;

            preSnazzy.Append(string.Format("\n{0}        {1}     {2}     {3}    {4}", s.Quantity, s.UPC_SKU, s.Description, string.Format("{0:F2}", customerPrice), string.Format("{0:F2}", itemPriceTotal)));
            // Tax accumulates unrounded and only the running total is rounded, so Tax1 is the
            // rounding of the whole sum, not a sum of rounded lines; quantity 2 at 3.08 with rate
            // 0.07 adds 0.4312.
            unroundedTax = unroundedTax + s.SalesTaxRate * itemPriceTotal;
            Tax1 = new MyMath().roundCurrency(unroundedTax);
         });
         return preSnazzy.ToString();
      }


      public string showItems()
      {
         return getItemListingForReceipt();
      }


      public string prepareReceipt()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("PO:  " + PoReference);
         sb.Append(getItemListingForReceipt());   //call the method whch prepares the items into string format
         return sb.ToString();
      }
   }
}

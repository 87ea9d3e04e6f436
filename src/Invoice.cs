/*
 * Declares an Invoice type with no fields and an empty constructor.
 */
namespace ChaChing010POS
{
   class Invoice
   {
      public Invoice ()
      {

      }
   }
}

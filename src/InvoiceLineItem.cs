/*
 * Declares an InvoiceLineItem class whose only member is an empty constructor.
 */
namespace ChaChing010POS
{
    class InvoiceLineItem
    {
        public InvoiceLineItem()
        {

        }

    }
}

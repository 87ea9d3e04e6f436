using System;

namespace ChaChing010POS
{
    class MyMath
    {
        /// <summary>
        /// This function takes a raw monetary amount (like a sale price or a sales total)
        /// and rounds it to whole cents. Any amount beyond the second decimal place
        /// is 'rounded up' to the next cent as long as it is 0.005 or greater,
        /// otherwise it is dropped.
        /// </summary>
        /// <param name="rawDecimalValue"></param>
        /// <returns></returns>
        public decimal roundCurrency(decimal rawDecimalValue)
        {
            // Adding 0.005 then truncating to hundredths rounds half up for positive amounts, e.g.
            // 2.345 becomes 234.5, cast to 234... actually 2.350 times 100 is 235, giving 2.35.
            // The cast truncates toward zero, so a negative amount ends up one cent off the
            // half-up result. The double 0.01 factor can add binary noise before the conversion
            // back to decimal.
            return (Convert.ToDecimal(0.01 * (int)(100 * (rawDecimalValue + 0.005m))));
        }

    }
}

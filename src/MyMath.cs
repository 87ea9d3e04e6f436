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
            // Adding 0.005 then rounding down to hundredths rounds half up, e.g. 2.345 plus 0.005
            // is 235 hundredths, giving 2.35, and -2.344 plus 0.005 rounds down to -234 hundredths.
            // It stays in decimal, so no amount overflows and no binary noise is added.
            return (Math.Floor(100 * (rawDecimalValue + 0.005m)) / 100);
        }

    }
}

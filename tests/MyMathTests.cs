/*
 * Checks that roundCurrency rounds to two places with halves going up: 2.345 becomes 2.35 and
 * 2.344 becomes 2.34.
 */
using Xunit;

namespace ChaChing010POS.Tests
{
   public class MyMathTests
   {
      [Fact]
      public void roundCurrencyRoundsHalfUpToTheCent()
      {
         MyMath theMath = new MyMath();
         Assert.Equal(2.35M, theMath.roundCurrency(2.345M));
         Assert.Equal(2.34M, theMath.roundCurrency(2.344M));
      }
   }
}

/*
 * Rounds decimals to a given number of places, toward positive infinity in RoundUp and toward
 * negative infinity in RoundDown. For example, RoundUp(1.231, 2) is 1.24 and RoundDown(-1.231, 2)
 * is -1.24.
 */
namespace Application.Utilities
{
    public static class MathProvider
    {
        public static decimal RoundUp(decimal input, int places)
        {
            decimal multiplier = Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(places)));
            return Math.Ceiling(input * multiplier) / multiplier;
        }
        public static decimal RoundDown(decimal input, int places)
        {
            decimal multiplier = Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(places)));
            return Math.Floor(input * multiplier) / multiplier;
        }
    }
}

/*
 * Converts rates between a currency and the lira, given whether one unit of the currency is worth
 * more than one lira. If it is, the rate is used as-is; otherwise it is inverted.
 */
using Application.Extentions.Shared;
using Domain.Enums;

namespace Application.Utilities
{
    public static class ExchangeRateCalculator
    {
        public static decimal Calculate(CurrencyType currencyType, bool currencyIsBiggerThanLira, decimal currencyValue)
        {
            if (currencyType == CurrencyType.Lira)
                return 1;

            // For example, a rate of 4 with the flag false gives 0.25. A zero rate makes the
            // division throw DivideByZeroException.
            return currencyIsBiggerThanLira ? currencyValue : 1 / currencyValue;
        }

        public static string GetAppliedCurrencyValueString(bool currencyIsBiggerThanLira,string currencyCode,decimal exchangeRate)
        {
            // Produces text of the form 1 CODE = rate TRY when the flag is true. Otherwise it
            // produces 1 TRY = inverted rate CODE, with the number formatted by
            // ToDecimalWithSeprator.
            return $"{"1"} {(currencyIsBiggerThanLira? currencyCode : "TRY")} {" = "} {((currencyIsBiggerThanLira? exchangeRate: 1/exchangeRate).ToDecimalWithSeprator())} {(currencyIsBiggerThanLira? "TRY" : currencyCode)}";
        }
        public static decimal GetAppliedCurrencyValue(bool currencyIsBiggerThanLira, decimal exchangeRate)
        {
            return currencyIsBiggerThanLira ? exchangeRate : 1 / exchangeRate;
        }
    }
}

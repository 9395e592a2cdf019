/*
 * Declares an asynchronous conversion of an amount between two CurrencyType values, with optional
 * exchange-rate overrides that default to zero, and a setter for the rate read source.
 */
using Domain.Enums;

namespace Application.Contracts.Application.Utilities.Shared;

public interface ICurrencyConvertor
{
    Task<decimal> Convert(decimal amount, CurrencyType sourceCurrencyType, CurrencyType destnationCurrencyType, decimal overwriteSourceExchangeRate = 0, decimal overwriteDestinationExchangeRate = 0);


    void ChangeReadSourceType(global::Application.Enums.Shared.CurrencyConvertorReadSource currencyConvertorReadSource);

}

/*
 * Permission numbers run from 1 to 26 without gaps, each set explicitly, so a new member can take
 * 27 without renumbering. Several names also appear in ClientUserPermission with different
 * numbers, such as Notifications, which is 18 here and 3 there.
 */
namespace Application.Enums.Panel;

public enum SystemUserPermission
{
    SystemUsers = 1,

    FlightSearchRules = 2,

    FlightFareRules = 3,

    CurrencyExchangeRateRules = 4,

    FlightSearchOutputRules = 5,

    Currencies = 6,

    Providers = 7,

    Clients = 8,

    Requests = 9,

    RequestFinancials = 10,

    ClientCreditTransactions = 11,

    ClientCredits = 12,

    ProviderCredits = 13,

    ClientProviders = 14,

    ClientUsers = 15,

    ClientUserChats = 16,

    CurrencyChangeHistories = 17,

    Notifications = 18,

    RequestPassengers = 19,

    SearchStatistics = 20,

    SearchAndReservationStatistics = 21,

    CurrencyExchangeRateRuleChangeHistories = 22,

    Airlines = 23,

    Airports = 24,

    RequestRefunds = 25,

    RequestExtraServices = 26
}

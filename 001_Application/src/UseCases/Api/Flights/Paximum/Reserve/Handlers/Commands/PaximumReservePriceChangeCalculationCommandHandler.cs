/*
 * Recomputes a booking response's new price in place after a price change. One supplier commission
 * is chosen from the proposal's marketing airline, the client ID and the route. It is deducted
 * from every per-passenger pricing entry and from the single adult fare, and the entries are
 * weighted by the search's passenger counts to form the new total. The original amounts are kept
 * in the Ref fields.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;
using Application.Utilities;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Handlers.Commands;

public class PaximumReservePriceChangeCalculationCommandHandler : IRequestHandler<PaximumReservePriceChangedCalculationCommand, BookingResponseDTOModel>
{
    private readonly IOptions<AppConfig> _appConfig;

    public PaximumReservePriceChangeCalculationCommandHandler(IOptions<AppConfig> appConfig)
    {
        _appConfig = appConfig;
    }

    public Task<BookingResponseDTOModel> Handle(PaximumReservePriceChangedCalculationCommand inputParams, CancellationToken cancellationToken)
    {
        // Without at least one pricing entry there is nothing to adjust, and the same
        // reserveResponse object is returned unmodified.
        if(inputParams.reserveResponse.NewPrice != null && inputParams.reserveResponse.NewPrice.Pricing != null && inputParams.reserveResponse.NewPrice.Pricing.Any())
        {
            // These factors are fixed here: exchangeRate is 1, staticPercentage is 0 and
            // staticAmount is 0. In the steps below, only the commission changes the amounts.
            int exchangeRate = 1;
            int staticPercentage = 0;
            decimal staticAmount = 0;

            if (inputParams.ClientProvider.Client.CurrencyId == inputParams.ClientProvider.Provider.CurrencyId)
                exchangeRate = 1;

            // The commission rules are tried in order and the first non-zero match wins, with the
            // airline code uppercased before comparison. 6E only counts for client 3, and 9S
            // counts for every client except 20.
            decimal supplierCommission = inputParams.flightSearchProposal.MarketingAirline.ToUpper() == "PC" ? 50 : 0;
            if (supplierCommission == 0)
                supplierCommission = inputParams.flightSearchProposal.MarketingAirline.ToUpper() == "A4" ? 260 : 0;
            if (supplierCommission == 0)
                supplierCommission = inputParams.flightSearchProposal.MarketingAirline.ToUpper() == "U6" ? 350 : 0;
            if (supplierCommission == 0)
                supplierCommission = inputParams.ClientProvider.ClientId == 3 && inputParams.flightSearchProposal.MarketingAirline.ToUpper() == "6E" ? 200 : 0;
            if (supplierCommission == 0)
                supplierCommission = inputParams.flightSearchProposal.MarketingAirline.ToUpper() == "HY" ? 200 : 0;
            if (supplierCommission == 0)
                supplierCommission = inputParams.ClientProvider.ClientId != 20 && inputParams.flightSearchProposal.MarketingAirline.ToUpper() == "9S" ? 240 : 0;
            if (supplierCommission == 0)
            {
                // In the last rule, client 20 with airline SU or DP gets 150 when the uppercased
                // route text is found in this semicolon-separated list; otherwise the commission
                // stays 0.
                string targetRoutes = "DXB-SVO;DXB-ZIA;DXB-DME;DXB-VKO;DWC-SVO;DWC-ZIA;DWC-DME;DWC-VKO;SVO-DXB;ZIA-DXB;DME-DXB;VKO-DXB;SVO-DWC;ZIA-DWC;DME-DWC;VKO-DWC;";
                supplierCommission = inputParams.ClientProvider.ClientId == 20 && targetRoutes.Contains(inputParams.flightSearchProposal.Route.ToUpper()) && (inputParams.flightSearchProposal.MarketingAirline.ToUpper() == "SU" || inputParams.flightSearchProposal.MarketingAirline.ToUpper() == "DP") ? 150 : 0;
            }


            foreach (var pricingFareInfo in inputParams.reserveResponse.NewPrice.Pricing)
            {
                // Example: a Total of 1000 with commission 260 keeps TotalRef at 1000 and becomes
                // 740. A Total of 100 turns into -160, gets no further additions and is clamped to
                // 0. A zero Total is left untouched.
                pricingFareInfo.TotalRef = pricingFareInfo.Total;
                pricingFareInfo.Total -= pricingFareInfo.Total > 0 ? supplierCommission : 0;
                pricingFareInfo.Total += pricingFareInfo.Total > 0 ? staticAmount : 0;
                pricingFareInfo.Total = pricingFareInfo.Total > 0 ? pricingFareInfo.Total : 0;
                pricingFareInfo.Total = pricingFareInfo.Total * exchangeRate;
                pricingFareInfo.Total += pricingFareInfo.Total > 0 ? staticPercentage : 0;

                pricingFareInfo.Total = MathProvider.RoundUp(pricingFareInfo.Total, 2);
            }

            // Passenger types are compared in lowercase, and anything other than child or infant
            // is multiplied by AdultCount. With 2 adults at 740 and 1 child at 500, the sum is
            // 1980.
            decimal totalCalculated = 0;
            foreach (NewPricingDTOModel fareInfo in inputParams.reserveResponse.NewPrice.Pricing)
            {
                if (fareInfo.PaxType.ToLower() == "child")
                    totalCalculated += inputParams.flightSearch.ChildCount * fareInfo.Total;
                else if (fareInfo.PaxType.ToLower() == "infant")
                    totalCalculated += inputParams.flightSearch.InfantCount * fareInfo.Total;
                else
                    totalCalculated += inputParams.flightSearch.AdultCount * fareInfo.Total;
            }

            // The single adult fare goes through the same steps, with the original kept in
            // TotalSingleAdultFareRef; a non-positive result after the deduction becomes 0.
            inputParams.reserveResponse.NewPrice.TotalSingleAdultFareRef = inputParams.reserveResponse.NewPrice.TotalSingleAdultFare;
            inputParams.reserveResponse.NewPrice.TotalSingleAdultFare -= inputParams.reserveResponse.NewPrice.TotalSingleAdultFare > 0 ? supplierCommission : 0;
            inputParams.reserveResponse.NewPrice.TotalSingleAdultFare += inputParams.reserveResponse.NewPrice.TotalSingleAdultFare > 0 ? staticAmount : 0;
            inputParams.reserveResponse.NewPrice.TotalSingleAdultFare = inputParams.reserveResponse.NewPrice.TotalSingleAdultFare > 0 ? inputParams.reserveResponse.NewPrice.TotalSingleAdultFare * exchangeRate : 0;
            inputParams.reserveResponse.NewPrice.TotalSingleAdultFare += inputParams.reserveResponse.NewPrice.TotalSingleAdultFare > 0 ? staticPercentage : 0;
            inputParams.reserveResponse.NewPrice.TotalSingleAdultFare = MathProvider.RoundUp(inputParams.reserveResponse.NewPrice.TotalSingleAdultFare.Value, 2);

            // The provider total is preserved in TotalRef and replaced by the passenger-weighted
            // sum; both markups are reset to 0 and the rate used is recorded.
            inputParams.reserveResponse.NewPrice.TotalRef = inputParams.reserveResponse.NewPrice.Total;
            inputParams.reserveResponse.NewPrice.Total = MathProvider.RoundUp(totalCalculated, 2);
            inputParams.reserveResponse.NewPrice.TotalMarkup1 = 0;
            inputParams.reserveResponse.NewPrice.TotalMarkup2 = 0;
            inputParams.reserveResponse.NewPrice.ExchangeRate = exchangeRate;
        }

        return Task.FromResult(inputParams.reserveResponse);
    }
}

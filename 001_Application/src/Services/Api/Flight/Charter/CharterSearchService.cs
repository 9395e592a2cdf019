/*
 * Runs a flight search against the Charter provider. The system request is converted and sent, and
 * on success the returned trips are regrouped by trip type. The provider reply is then converted
 * into the system base response and finally into the search response. A failed provider call
 * yields null instead of a response, and the split must happen before the base conversion because
 * that conversion reads the same result.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using MediatR;
using Application.UseCases.Api.Flights.Charter.Search.Commands;
using Application.UseCases.Api.Flights.Charter.Search.Queries;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Domain.Enums;

namespace Application.Services.Api.Flight.Charter
{
    public class CharterSearchService : IFlightProviderSearchService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType => ProviderType.Charter;
        public CharterSearchService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async  Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
        {
            //کوئری تبدیل درخواست جستجوی سیستم به درخواست جستجوی چارتر
            var charterSearchRequest = await _mediator.Send(new CharterCreateSearchRequestCommand
            {
                ClientProvider = clientProvider,
                FlightSearchRequest = flightSearchRequest
            });

            //کوئری ارسال درخواست جستجوی چارتر به سرویس چارتر و دریافت پاسخ جستجوی چارتر
            var charterSearchResponse = await _mediator.Send(new CharterSearchQuery
            {
                clientProvider = clientProvider,
                flightSearchRequest = flightSearchRequest,
                CharterSearchRequest = charterSearchRequest
            });

            // When the provider reports failure, callers receive null rather than an empty
            // response, and no later step runs.
            if(!charterSearchResponse.IsSuccess)
                return null;

            //کوئری تقسیم پرواز ها به تم های مختلف
            var charterSearchResponseResultDTOModel = charterSearchResponse.Response.Result;
            // One origin-destination pair selects OneWay; any other count, such as two pairs for
            // an outbound and return or three pairs, selects RoundTripBundled.
            var tripList = await _mediator.Send(new CharterSplitTripFlightsCommand
            {
                TripType = flightSearchRequest.OriginDestinations.Count() == 1 ? Application.Enums.Shared.TripType.OneWay : Application.Enums.Shared.TripType.RoundTripBundled,
                CharterFlightSearchResponseTrips = charterSearchResponse.Response.Result.Trips
            });
            // The split list replaces the provider's Trips on the result object before the
            // conversion below, which is given charterSearchResponse rather than this local
            // variable.
            charterSearchResponseResultDTOModel.Trips = tripList;
          
            //کوئری تبدیل پاسخ چارتر به پاسخ استاندارد شده سامانه
            var response = await _mediator.Send(new CharterCreateSystemBaseFlightSearchResponseCommand
            {
                ClientProvider = clientProvider,
                CharterSearchRequest = charterSearchRequest,
                CharterSearchResponse = charterSearchResponse
            });

            //کوئری تبدیل پاسخ جستجوی اولیه به پاسخ نهایی جستجو
            return await _mediator.Send(new ConvertFlightSearchBaseResponseToFlightSearchResponseCommand
            {
                ClientProvider = clientProvider,
                FlightSearchBaseResponse = response
            });
        }
    }
}

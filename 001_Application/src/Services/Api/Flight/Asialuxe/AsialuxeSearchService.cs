/*
 * Runs an Asialuxe flight search as a chain of MediatR requests. It builds the provider request,
 * runs the search, fetches the offer the search points to, builds a provider-neutral base
 * response, and converts that to the system search response. A failure at the search or offer step
 * ends the method with null, so a caller receives either a converted response or null. The
 * provider request built first is passed to both the search and the base-response steps.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Request;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Asialuxe.Search.Commands;
using Application.UseCases.Api.Flights.Asialuxe.Search.Queries;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Domain.Enums;
using MediatR;
using Application.DTOs.Api.Partners;

namespace Application.Services.Api.Flight.Asialuxe
{
    public class AsialuxeSearchService : IFlightProviderSearchService
    {
        #region Private Properties
        private readonly IMediator _mediator;
        #endregion

        #region Public Properties
        public ProviderType ProviderType => ProviderType.Asialuxe;
        #endregion

        #region Constructors
        public AsialuxeSearchService(IMediator mediator)
        {
            _mediator = mediator;
        }
        #endregion

        #region Public Methods
        public async Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
        {
            //Request
            AsialuxeCreateSearchRequestCommand asialuxeSearchRequestCommand = new()
            {
                ClientProvider = clientProvider,
                FlightSearchRequest = flightSearchRequest
            };
            // Kept in a local because the search query and the base-response command both take it.
            AsialuxeFlightSearchRequestDTOModel asialuxeSearchRequest = await _mediator.Send(asialuxeSearchRequestCommand);

            //Response
            AsialuxeSearchQuery asialuxeSearchQuery = new()
            {
                ClientProvider = clientProvider,
                FlightSearchRequest = flightSearchRequest,
                AsialuxeSearchRequest = asialuxeSearchRequest
            };
            var asialuxeSearchResponse = await _mediator.Send(asialuxeSearchQuery);
            // A failed search returns null rather than an empty response, and the offer lookup is
            // skipped.
            if (!asialuxeSearchResponse.IsSuccess) { return null; }

            //GetOffer
            AsialuxeGetOfferQuery asialuxeGetOfferQuery = new()
            {
                ClientProvider = clientProvider,
                flightSearchRequest = flightSearchRequest,
                OfferId = asialuxeSearchResponse.Response.data.offer_id
            };
            // The offer id is read from the search response's data. The search result itself goes
            // no further, so the base response is built from the provider request and the offer
            // response only.
            var asialuxeGetOfferResponse = await _mediator.Send(asialuxeGetOfferQuery);
            // A failed offer lookup also yields null, even though the search succeeded.
            if (!asialuxeGetOfferResponse.IsSuccess) { return null; }

            //Base Response
            AsialuxeCreateSystemBaseFlightSearchResponseCommand asialuxeCreateSystemBaseSearchResponseQuery = new()
            {
                ClientProvider = clientProvider,
                AsialuxeSearchRequest = asialuxeSearchRequest,
                AsialuxeGetOfferResponse = asialuxeGetOfferResponse
            };
            var flightSearchBaseResponse = await _mediator.Send(asialuxeCreateSystemBaseSearchResponseQuery);

            //Response
            ConvertFlightSearchBaseResponseToFlightSearchResponseCommand convertFlightSearchBaseResponseToFlightSearchResponseCommand = new()
            {
                ClientProvider = clientProvider,
                FlightSearchBaseResponse = flightSearchBaseResponse
            };
            // Declared nullable; the converted value is returned without a check.
            FlightSearchResponseDTOModel? flightSearchResponse = await _mediator.Send(convertFlightSearchBaseResponseToFlightSearchResponseCommand);

            //Return
            return flightSearchResponse;
        }
        #endregion
    }
}

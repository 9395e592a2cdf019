/*
 * Runs a BiletInfo flight search as a chain of MediatR requests. It builds the provider request,
 * runs the search, analyzes the raw results against the original search request, builds a
 * provider-neutral base response, and converts that to the system search response. Only the search
 * step is checked; if it fails, the method returns null and no later step runs. Unlike the
 * Asialuxe search, no offer lookup follows. The base-response step receives the full search result
 * together with the analyzed one.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.BiletInfo.Search.Commands;
using Application.UseCases.Api.Flights.BiletInfo.Search.Queries;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Domain.Enums;
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.UseCases.Api.Flights.BiletInfo.Retrieve.Queries;
using MediatR;
using Application.DTOs.Api.Partners;

namespace Application.Services.Api.Flight.BiletInfo
{
    public class BiletInfoSearchService : IFlightProviderSearchService
    {
        #region Private Properties
        private readonly IMediator _mediator;
        #endregion

        #region Public Properties
        public ProviderType ProviderType => ProviderType.BiletInfo;
        #endregion

        #region Constructors
        public BiletInfoSearchService(IMediator mediator)
        {
            _mediator = mediator;
        }
        #endregion

        #region Public Methods
        public async Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
        {
            //Request
            BiletInfoCreateSearchRequestCommand biletInfoSearchRequestCommand = new()
            {
                ClientProvider = clientProvider,
                FlightSearchRequest = flightSearchRequest
            };
            // Kept in a local because both the search query and the base-response command take the
            // provider request.
            BiletInfoFlightSearchRequestDTOModel biletInfoSearchRequest = await _mediator.Send(biletInfoSearchRequestCommand);

            //Response
            BiletInfoSearchQuery biletInfoSearchQuery = new()
            {
                ClientProvider = clientProvider,
                FlightSearchRequest = flightSearchRequest,
                BiletInfoSearchRequest = biletInfoSearchRequest
            };
            var biletInfoSearchResponse = await _mediator.Send(biletInfoSearchQuery);
            // Null, not an empty response, tells the caller the search failed.
            if (!biletInfoSearchResponse.IsSuccess) { return null; }

            //Analized Response
            GetBiletInfoAnalizedFlightSearchResponseQuery getBiletInfoAnalizedFlightSearchResponseQuery = new()
            {
                flightSearchRequest = flightSearchRequest,
                BiletInfoFlightSearchResponse = biletInfoSearchResponse.Response
            };
            // The analysis step takes only the inner Response and the original search request. Its
            // result is passed on without a check.
            var biletInfoAnalizedSearchResponse = await _mediator.Send(getBiletInfoAnalizedFlightSearchResponseQuery);

            //Base Response
            BiletInfoCreateSystemBaseFlightSearchResponseCommand biletInfoCreateSystemBaseSearchResponseQuery = new()
            {
                ClientProvider = clientProvider,
                BiletInfoSearchRequest = biletInfoSearchRequest,
                BiletInfoFlightSearchResponse = biletInfoSearchResponse,
                BiletInfoAnalizedFlightSearchResponse = biletInfoAnalizedSearchResponse
            };
            // Receives the whole search wrapper, not just its Response, alongside the analyzed
            // result and the provider request.
            var flightSearchBaseResponse = await _mediator.Send(biletInfoCreateSystemBaseSearchResponseQuery);

            //Response
            ConvertFlightSearchBaseResponseToFlightSearchResponseCommand convertFlightSearchBaseResponseToFlightSearchResponseCommand = new()
            {
                ClientProvider = clientProvider,
                FlightSearchBaseResponse = flightSearchBaseResponse
            };
            // Declared nullable and returned as-is, with no check on the conversion result.
            FlightSearchResponseDTOModel? flightSearchResponse = await _mediator.Send(convertFlightSearchBaseResponseToFlightSearchResponseCommand);

            //Return
            return flightSearchResponse;
        }
        #endregion
    }
}

/*
 * Input for the handler that maps a Travelist get-offer response to the system search response.
 * The client provider supplies the provider id and both currency codes. The Travelist request is
 * serialized into ProviderRequest, and the wrapped offer response supplies the proposals and the
 * request and response metadata.
 */
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.GetOffer;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Search.Commands
{
    public class TravelistCreateSystemFlightSearchResponseCommand : IRequest<FlightSearchResponseDTOModel>

    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public TravelistFlightSearchRequestDTOModel TravelistSearchRequest { get; set; }
        public ApiResponse<TravelistGetOfferResponseDTOModel> TravelistGetOfferResponse { get; set; }

    }
}

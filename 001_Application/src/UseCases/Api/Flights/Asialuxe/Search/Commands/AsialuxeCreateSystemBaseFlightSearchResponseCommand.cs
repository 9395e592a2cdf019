/*
 * MediatR command that bundles the provider settings, the provider search request that was sent,
 * and the get-offer API response with its request and response metadata; its handler merges them
 * into one FlightSearchBaseResponseDTOModel.
 */
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.GetOffer.Response;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Search.Commands
{
    public class AsialuxeCreateSystemBaseFlightSearchResponseCommand : IRequest<FlightSearchBaseResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public AsialuxeFlightSearchRequestDTOModel AsialuxeSearchRequest { get; set; }
        public ApiResponse<AsialuxeGetOfferResponseDTOModel> AsialuxeGetOfferResponse { get; set; }
    }
}

/*
 * Request message for the get-offer handler. It carries the client provider, the originating
 * search request and the request ID whose offers are fetched.
 */
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.GetOffer;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Search.Queries;
public class TravelistGetOfferQuery : IRequest<ApiResponse<TravelistGetOfferResponseDTOModel>>
{
    public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }
    /// <summary>
    /// The handler reads only Options.TimeOut from this request.
    /// </summary>
    public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
    public string RequestId  { get; set; }
}

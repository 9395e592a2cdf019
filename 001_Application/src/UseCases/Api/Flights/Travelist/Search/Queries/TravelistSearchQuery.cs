/*
 * Request message for the search handler. The provider payload travels in TravelistSearchRequest,
 * and FlightSearchRequest supplies the timeout.
 */
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Search.Queries;
public class TravelistSearchQuery : IRequest<ApiResponse<TravelistFlightSearchResponseDTOModel>>
{
    public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }
    public FlightSearchRequestDTOModel FlightSearchRequest { get; set; }
    public TravelistFlightSearchRequestDTOModel TravelistSearchRequest { get; set; }
}

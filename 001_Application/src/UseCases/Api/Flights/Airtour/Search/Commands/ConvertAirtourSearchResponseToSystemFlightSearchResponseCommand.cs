/*
 * Requests conversion of a provider search response into the system flight search response. It
 * carries the client provider, the provider request that was sent, and the wrapped API response
 * returned for that request.
 */
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Search.Commands
{
    public class ConvertAirtourSearchResponseToSystemFlightSearchResponseCommand : IRequest<FlightSearchResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public AirtourFlightSearchRequestDTOModel AirtourSearchRequest { get; set; }
        public ApiResponse<AirtourFlightSearchResponseDTOModel> AirtourSearchResponse { get; set; }
    }
}

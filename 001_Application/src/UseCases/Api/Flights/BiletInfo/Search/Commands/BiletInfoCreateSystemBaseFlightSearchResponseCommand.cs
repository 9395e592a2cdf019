/*
 * Holds the inputs for assembling the system search response. The client provider supplies IDs and
 * currencies, the provider request and raw ApiResponse are copied into the result, and the
 * analyzed list becomes the flight proposals.
 */
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Search.Commands
{
    public class BiletInfoCreateSystemBaseFlightSearchResponseCommand : IRequest<FlightSearchBaseResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public BiletInfoFlightSearchRequestDTOModel BiletInfoSearchRequest { get; set; }
        public ApiResponse<BiletInfoFlightSearchResponseDTOModel> BiletInfoFlightSearchResponse { get; set; }
        public List<BiletInfoAnalizedFlightSearchResponseDTOModel> BiletInfoAnalizedFlightSearchResponse { get; set; }
    }
}

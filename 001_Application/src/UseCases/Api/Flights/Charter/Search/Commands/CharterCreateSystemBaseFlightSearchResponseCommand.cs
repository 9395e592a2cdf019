/*
 * MediatR request carrying the charter search request that was sent, the provider's wrapped
 * response and the client provider, from which a handler builds the system
 * FlightSearchBaseResponseDTOModel.
 */
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Search.Commands
{
    public class CharterCreateSystemBaseFlightSearchResponseCommand : IRequest<FlightSearchBaseResponseDTOModel>
    {
        public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }

        public CharterFlightSearchRequestDTOModel CharterSearchRequest { get; set; }

        public ApiResponse<CharterBaseResonseDTOModel<CharterFlightSearchResponseResultDTOModel>> CharterSearchResponse { get; set; }
    }
}

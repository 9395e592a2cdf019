/*
 * MediatR query holding a charter order-retrieve response; its handler maps that response into
 * RetrieveTicketInfoDTOModel with per-passenger ticket numbers and PNRs.
 */
using Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Retrieve.Queries
{
    public class CharterGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
    {
        public ApiResponse<CharterBaseResonseDTOModel<CharterFlightOrderRetrieveResponseResultDTOModel>> CharterRetrieveResponse { get; set; }
    }
}

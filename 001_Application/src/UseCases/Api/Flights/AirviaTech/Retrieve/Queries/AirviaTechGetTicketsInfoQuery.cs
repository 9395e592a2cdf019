/*
 * Carries a PNR detail response, successful or not, to be turned into ticket information; the
 * wrapper itself must not be null.
 */
using Application.DTOs.Api.Flights.AirviaTech.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Retrieve.Queries;
public class AirviaTechGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
{
    public ApiResponse<AirviaTechGetPnrDetailResponseDTOModel> AirviaTechGetPnrDetailResponse { get; set; }
}

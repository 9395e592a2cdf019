/*
 * MediatR query carrying the stored issue request and the response object that its handler fills
 * in place and returns.
 */
using MediatR;
using Domain.Models.Bookings;
using Application.DTOs.Api.Flights.System.Retrieve.Response;

namespace Application.UseCases.Api.Flights.System.FlightRetrieve.Queries;

public class GetCompletedRetrieveTicketInfoQuery: IRequest<RetrieveTicketInfoDTOModel>
{
    public RequestsModel issueRequest { get; set; }
    public RetrieveTicketInfoDTOModel retrieveResponse { get; set; }
}

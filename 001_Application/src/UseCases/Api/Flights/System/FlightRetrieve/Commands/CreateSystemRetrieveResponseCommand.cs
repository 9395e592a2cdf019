/*
 * MediatR request that carries a stored issue request model and is answered with the retrieve-PNR
 * response DTO built from it.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightRetrieve.Commands
{
    internal class CreateSystemRetrieveResponseCommand : IRequest<RetrievePNRResponseDTOModel>
    {
        public RequestsModel IssueRequest { get; set; }
    }
}

/*
 * Carries the stored issue request from which the handler derives the reference, PNR and ticket
 * numbers.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Retrieve.Queries
{
    public class BiletInfoGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
    {
        public RequestsModel IssueRequest { get; set; }
    }
}

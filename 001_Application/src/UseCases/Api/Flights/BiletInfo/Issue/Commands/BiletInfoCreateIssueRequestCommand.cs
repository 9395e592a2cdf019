/*
 * Internal MediatR command that wraps a stored reserve request to be turned into a provider issue
 * request.
 */
using Application.DTOs.Api.Flights.BiletInfo.Issue;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Issue.Commands
{
    internal class BiletInfoCreateIssueRequestCommand : IRequest<BiletInfoIssueRequestDTOModel>
    {
        public RequestsModel ReserveRequest { get; set; }
    }
}

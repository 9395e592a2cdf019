/*
 * Asks for a Sepehr booking request to be built from a stored reservation request and the client
 * provider that holds the provider credentials.
 */
using Application.DTOs.Api.Flights.Sepehr.Issue.Request;
using Application.DTOs.Api.Partners;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Issue.Commands;

internal class SepehrCreateIssueRequestCommand : IRequest<SepehrBookRequestDTOModel>
{
    public RequestsModel ReserveRequest { get; set; }
    public ClientProvidersDTOModel ClientProvider { get; set; }
}

using Application.DTOs.Api.Flights.Airtour.Issue;
using Application.DTOs.Api.Partners;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Issue.Commands;
/// <summary>
/// Airtour Create Issue Request Command model to use in communication with service
/// </summary>
internal class AirtourCreateIssueRequestCommand : IRequest<AirtourIssueTicketRequestDTOModel>
{
    /// <summary>
    /// Supplies the login details for the issue request.
    /// </summary>
    public ClientProvidersDTOModel? ClientProvider { get; set; }
    /// <summary>
    /// The stored reservation, whose Reference is sent as the PNR.
    /// </summary>
    public RequestsModel? reserveRequest { get; set; }
}

using Application.DTOs.Api.Flights.Airtour.Issue;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Issue.Commands;
/// <summary>
/// Airtour Create System Issue Response Command model to use in communication with service
/// </summary>
internal class AirtourCreateSystemIssueResponseCommand : IRequest<IssueTicketResponseDTOModel>
{
    /// <summary>
    /// Supplies the currency code used in the ticketing result.
    /// </summary>
    public ClientProvidersDTOModel? ClientProvider { get; set; }
    public string? reservationID { get; set; }
    /// <summary>
    /// The stored reservation, whose proposal total is reported as the ticket price.
    /// </summary>
    public RequestsModel? reserveRequest { get; set; }
    /// <summary>
    /// A raw reply with a null Response is mapped to the invalid-provider error.
    /// </summary>
    public ApiResponse<AirtourIssueTicketResponseDTOModel>? airtourIssueResponse { get; set; }
}

using Application.DTOs.Api.Flights.Airtour.Issue;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Issue.Commands;
/// <summary>
/// Issue Command model to use in communication with service
/// </summary>
public class AirtourIssueCommand : IRequest<ApiResponse<AirtourIssueTicketResponseDTOModel>>
{
    /// <summary>
    /// Provider credentials that the REST client uses for the issue call.
    /// </summary>
    public ClientProvidersDTOModel? ClientProvider { get; set; }
    /// <summary>
    /// The reservation this issue call is sent for.
    /// </summary>
    public string? reservationID { get; set; }
    /// <summary>
    /// A request that is already built and is sent exactly as given.
    /// </summary>
    public AirtourIssueTicketRequestDTOModel? airtourIssueTicketRequest { get; set; }
}

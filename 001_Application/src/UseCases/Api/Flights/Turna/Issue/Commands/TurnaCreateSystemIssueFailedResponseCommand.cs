/*
 * Input to the failed-issue handler: the reservation request plus a payment response. The handler
 * accepts a null payment response.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.Turna.Issue.Payment;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Issue.Commands;

internal class TurnaCreateSystemIssueFailedResponseCommand : IRequest<IssueTicketResponseDTOModel>
{
    public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }
    public RequestsModel reserveRequest { get; set; }
    public TurnaPaymentResponseDTOModel turnaPaymentResponse { get; set; }
}

/*
 * Request message for the payment handler. reserveRequest supplies the basket reference,
 * reservation ID and proposal reference used to build the call.
 */
using Application.DTOs.Api.Flights.Travelist.Shared;
using Application.DTOs.Api.Flights.Turna.Issue.Payment;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Issue.Commands;
public class TurnaPaymentCommand : IRequest<ApiResponse<TurnaPaymentResponseDTOModel>>
{
    public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }
    public RequestsModel reserveRequest { get; set; } 
}

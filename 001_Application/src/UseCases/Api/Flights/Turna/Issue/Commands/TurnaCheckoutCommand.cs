/*
 * Request message for a checkout call, carrying the client provider, the reservation request
 * record and a basket ID.
 */
using Application.DTOs.Api.Flights.Turna.Issue.CheckOut;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Issue.Commands;
public class TurnaCheckoutCommand : IRequest<ApiResponse<TurnaCheckOutResponseDTOModel>>
{
    public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }
    public RequestsModel reserveRequest { get; set; } 
    public int BasketId { get; set; }
}

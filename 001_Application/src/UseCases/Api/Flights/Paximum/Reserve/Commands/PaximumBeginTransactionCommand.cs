/*
 * MediatR request carrying a prebuilt begin-transaction payload together with the client provider
 * and reservation ID; its result wraps the provider reply in an ApiResponse envelope.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

public class PaximumBeginTransactionCommand : IRequest<ApiResponse<PaximumBeginTransactionResponseDTOModel>>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public string reservationID { get; set; }
    public PaximumBeginTransactionRequestDTOModel paximumBeginTransactionRequest { get; set; }
}

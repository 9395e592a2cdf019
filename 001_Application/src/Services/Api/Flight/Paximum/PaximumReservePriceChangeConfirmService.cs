/*
 * Confirms a price change on a Paximum reservation. It first builds the system booking response
 * for the stored reservation request. It then sends a command that records the incoming
 * confirmation request together with that response. Finally it returns the same response object.
 */
using Application.Contracts.Application.Services.Api.PaximumServices;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.Services.Api.Flight.Paximum
{
    public class PaximumReservePriceChangeConfirmService : IPaximumReservePriceChangeConfirmService, IScoped
    {
        private readonly IMediator _mediator;

        public PaximumReservePriceChangeConfirmService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<BookingResponseDTOModel> Handle(ReservePriceChangeConfirmRequestDTOModel reservePriceChangeConfirmRequest, ClientProvidersDTOModel clientProvider, RequestsModel request)
        {
            // The response is built only from the client provider and the stored request.
            // reservePriceChangeConfirmRequest plays no part in it.
            var reservePriceChangeConfirmResponse = await _mediator.Send(new PaximumCreateSystemReservePriceChangeConfirmResponseCommand
            {
                clientProvider = clientProvider,
                reserveRequest = request
            });

            // This must run after the response is built, because it is given both the confirmation
            // request and that response. Whatever the send returns is not kept.
            await _mediator.Send(new PaximumUpdateRequestPriceChangeCommand
            {
                request = reservePriceChangeConfirmRequest,
                response = reservePriceChangeConfirmResponse
            });

            return reservePriceChangeConfirmResponse;
        }
    }
}

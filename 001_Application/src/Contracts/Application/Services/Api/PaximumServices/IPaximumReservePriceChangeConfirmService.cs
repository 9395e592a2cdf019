/*
 * Contract for confirming a price change on a reservation with one provider. It takes the confirm
 * request, the client-provider pairing and the stored request record, and returns a booking
 * response.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using System.Threading.Tasks;

using Application.DTOs.Api.Partners;
using Domain.Models.Bookings;

namespace Application.Contracts.Application.Services.Api.PaximumServices
{
    public interface IPaximumReservePriceChangeConfirmService
    {
        public Task<BookingResponseDTOModel> Handle(ReservePriceChangeConfirmRequestDTOModel reservePriceChangeConfirmRequest, ClientProvidersDTOModel clientProvider, RequestsModel request);
    }
}

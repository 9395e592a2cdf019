/*
 * Carries a built lock request, the reservation ID and the client provider to the handler, which
 * passes them unchanged to the lock REST client.
 */
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Request;
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Reserve.Commands
{
    public class SepehrLockCommand : IRequest<ApiResponse<SepehrLockResponseDTOModel>>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string reservationID { get; set; }
        public SepehrLockRequestDTOModel SepehrLockRequestDTOModel { get; set; }
    }
}

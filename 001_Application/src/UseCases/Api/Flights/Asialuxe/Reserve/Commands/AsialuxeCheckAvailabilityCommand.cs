/*
 * MediatR command that sends an availability check to Asialuxe. Its handler forwards all three
 * properties to IAsialuxeCheckAvailabilityRestClient.
 */
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Request;
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Reserve.Commands
{
    public class AsialuxeCheckAvailabilityCommand : IRequest<ApiResponse<AsialuxeCheckAvailabilityResponseDTOModel>>
    {
        public string ReservationID { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public AsialuxeCheckAvailabilityRequestDTOModel AsialuxeCheckAvailabilityRequest { get; set; }
    }
}

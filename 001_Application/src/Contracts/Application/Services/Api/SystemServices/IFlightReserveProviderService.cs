/*
 * Per-provider reserve contract. ProviderType names the provider served, and Handle books using
 * the reserve request, the client-provider pairing, the stored flight search and a proposal from
 * that search.
 */
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightReserveProviderService
    {
        public ProviderType ProviderType { get; }
        public Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal);
    }
}

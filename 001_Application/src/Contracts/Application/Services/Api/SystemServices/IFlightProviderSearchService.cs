/*
 * Per-provider search contract. ProviderType names the provider an implementation serves, and
 * Handle runs the search request against it for the given client-provider pairing.
 */
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Domain.Enums;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightProviderSearchService
    {
        public ProviderType ProviderType { get; }
        public Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel request);
    }
}

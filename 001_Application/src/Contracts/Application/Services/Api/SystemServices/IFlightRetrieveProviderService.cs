/*
 * Per-provider retrieve contract. ProviderType names the provider served, and Handle returns
 * ticket info from a stored request record; its parameter is named issueRequest but is typed as
 * that record.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Partners;
using Domain.Enums;
using Domain.Models.Bookings;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightRetrieveProviderService
    {
        ProviderType ProviderType { get; }
        public Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest);
    }
}

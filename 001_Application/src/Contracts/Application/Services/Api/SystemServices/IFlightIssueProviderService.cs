/*
 * Per-provider ticket issue contract. ProviderType names the provider an implementation serves,
 * and Handle issues the ticket using the issue request, the stored reserve request and the
 * client-provider pairing.
 */
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Domain.Enums;
using Domain.Models.Bookings;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightIssueProviderService
    {
        ProviderType ProviderType { get; }
        public Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider);
    }
}

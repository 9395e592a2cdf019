/*
 * A MediatR command that bundles what is needed to build the system-level issue-ticket response
 * from an AirviaTech issue result.
 */
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Issue.Commands
{
    internal class AirviaTechCreateSystemIssueResponseCommand : IRequest<IssueTicketResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public RequestsModel Request { get; set; }
        /// <summary>
        /// The handler reads IsSuccess, the order PNRs and ids, and the messages from this wrapped
        /// response.
        /// </summary>
        public ApiResponse<AirviaTechIssueResponseDTOModel> AirviaTechIssueResponse { get; set; }

    }
}

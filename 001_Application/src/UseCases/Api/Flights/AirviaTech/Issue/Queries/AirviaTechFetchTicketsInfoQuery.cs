/*
 * Carries the supplier's issue response through MediatR to its handler, which reads orders and
 * firstOrderId to build the ticket-info model or return null.
 */
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Issue.Queries
{
    public class AirviaTechFetchTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
    {
        #region PROPERTIES
        public AirviaTechIssueResponseDTOModel AirviaTechIssueResponse { get; set; }
        #endregion
    }
}

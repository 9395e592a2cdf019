/*
 * Contract for logging a ticket issue call: the request and response models, keyed by reservation
 * id, provider id and client id.
 */
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Domain.MongoModels.Bookings;

namespace Application.Contracts.Application.Logger.Api
{
    public interface ISystemIssueLogger
    {
        void Write(string reservationID, IssueTicketRequestDTOModel issueRequest, IssueTicketResponseDTOModel issueResponse, int providerId, int clientId);
    }
}

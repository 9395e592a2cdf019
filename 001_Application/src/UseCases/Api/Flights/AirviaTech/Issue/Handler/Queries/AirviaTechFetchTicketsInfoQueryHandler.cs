/*
 * Turns the supplier's issue response into the system's ticket-info model for the order whose
 * orderId matches firstOrderId. It produces one ticket row per passenger ticket, each carrying
 * that order's PNR. The handler returns a completed task holding null in four cases: the orders
 * are missing or empty, the matched order has no passengers, the first passenger has no tickets,
 * or building the result throws.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.AirviaTech.Issue.Queries;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.AirviaTech.Issue.Handler.Queries
{
    public class AirviaTechFetchTicketsInfoQueryHandler : IRequestHandler<AirviaTechFetchTicketsInfoQuery, RetrieveTicketInfoDTOModel>
    {
        public Task<RetrieveTicketInfoDTOModel> Handle(AirviaTechFetchTicketsInfoQuery inputParams, CancellationToken cancellationToken)
        {
            var orders = inputParams.AirviaTechIssueResponse?.orders;

            if (orders == null || !orders.Any())
                return Task.FromResult<RetrieveTicketInfoDTOModel>(null);

            // Passengers come only from the order matching firstOrderId, so any other order in the
            // response is ignored. If no order matches, this yields null and the result is null.
            var passengers = orders.FirstOrDefault(c => c.orderId == inputParams.AirviaTechIssueResponse.firstOrderId)?.pnrDetail?.passengers;
            if (passengers == null || !passengers.Any())
                return Task.FromResult<RetrieveTicketInfoDTOModel>(null);

            // Only the first passenger's tickets are checked for emptiness. A later passenger with
            // null ticketDetails adds no rows, because the Empty fallback below covers it.
            var tickets = passengers.FirstOrDefault()?.ticketDetails;

            if (tickets == null || !tickets.Any())
                return Task.FromResult<RetrieveTicketInfoDTOModel>(null);

            try
            {
                // Passenger type 'ADL' becomes 'ADT' and other types are upper-cased as given.
                // Rows are then sorted by that age type, so 'ADT' comes before 'CHD' and 'INF'.
                // PassportNumber holds passengerId as text, and Reference and every row's PNR come
                // from the matched order's header.
                var result = new RetrieveTicketInfoDTOModel
                {
                    IsSuccess = true,
                    Reference = orders.FirstOrDefault(c => c.orderId == inputParams.AirviaTechIssueResponse.firstOrderId)?.pnrDetail?.header?.pnr,
                    Tickets = passengers
                        .SelectMany(passengerDetails => passengerDetails.ticketDetails?.Select(ticket =>
                            new RetrievedTicketDTOModel
                            {
                                AgeType = passengerDetails.passengerType.ToUpper() == "ADL" ? "ADT" : passengerDetails.passengerType.ToUpper(),
                                PaxName = passengerDetails.name,
                                PaxFamily = passengerDetails.surname,
                                PassportNumber = passengerDetails.passengerId.ToString(),
                                PNR = orders.FirstOrDefault(c => c.orderId == inputParams.AirviaTechIssueResponse.firstOrderId)?.pnrDetail?.header?.pnr,
                                TicketNumber = ticket.ticketNumber
                            }) ?? Enumerable.Empty<RetrievedTicketDTOModel>())
                        .OrderBy(c => c.AgeType)
                        .ToList(),
                };
                return Task.FromResult(result);
            }
            catch (Exception)
            {
                // Any exception while mapping turns into a null result rather than a model with
                // IsSuccess false. One example is a null passengerType reaching ToUpper.
                return Task.FromResult<RetrieveTicketInfoDTOModel>(null);
            }
        }
    }
}

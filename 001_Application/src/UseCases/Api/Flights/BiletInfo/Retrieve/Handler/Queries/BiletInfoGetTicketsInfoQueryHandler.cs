/*
 * Builds ticket information for a stored issue request. It creates one ticket per passenger per
 * flight group, and every ticket shares a reference and PNR made of "BI" plus the reservation
 * number.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.BiletInfo.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Retrieve.Handler.Queries
{
    internal class BiletInfoGetTicketsInfoQueryHandler : IRequestHandler<BiletInfoGetTicketsInfoQuery, RetrieveTicketInfoDTOModel>
    {
        public Task<RetrieveTicketInfoDTOModel> Handle(BiletInfoGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
        {
            // PadLeft only widens, so reservation number "42" gives "BI00042" while "123456" stays
            // "BI123456". The passenger index restarts in each flight group, so the first
            // passenger gets ticket "BI0004201" in every group. Two groups and three passengers
            // give six tickets, stably sorted by AgeType.
            return Task.FromResult(new RetrieveTicketInfoDTOModel
            {
                IsSuccess = true,
                Reference = $"BI{inputParams.IssueRequest.ReservationNo.PadLeft(5, '0')}",
                Tickets = inputParams.IssueRequest.RequestFlightProposal.RequestFlightProposalGroups
                .SelectMany(flightGroup => inputParams.IssueRequest.RequestPassengers.Select((p, index) => new { Passenger = p, Index = index }), (flightGroup, passengerWithIndex) => new RetrievedTicketDTOModel
                {
                    AgeType = passengerWithIndex.Passenger.AgeType,
                    PaxName = passengerWithIndex.Passenger.FirstName_EN,
                    PaxFamily = passengerWithIndex.Passenger.LastName_EN,
                    PassportNumber = passengerWithIndex.Passenger.DocumentNumber,
                    PNR = $"BI{inputParams.IssueRequest.ReservationNo.PadLeft(5, '0')}",
                    TicketNumber = $"BI{inputParams.IssueRequest.ReservationNo.PadLeft(5, '0')}{(passengerWithIndex.Index + 1).ToString().PadLeft(2, '0')}"
                }).OrderBy(c => c.AgeType).ToList()
            });
        }
    }
}

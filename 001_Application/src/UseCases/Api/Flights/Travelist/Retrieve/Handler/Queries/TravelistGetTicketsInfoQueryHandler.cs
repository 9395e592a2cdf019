/*
 * Builds ticket details for an issued request from data already stored on that request, deriving
 * the reference and ticket numbers locally. Only IsSuccess is taken from the retrieve response.
 * Passenger names, document numbers and age types come from the request's passengers.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Retrieve.Queries;
using Domain.Enums;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Retrieve.Handler.Queries
{
    class TravelistGetTicketsInfoQueryHandler : IRequestHandler<TravelistGetTicketsInfoQuery, RetrieveTicketInfoDTOModel>
    {
        public Task<RetrieveTicketInfoDTOModel> Handle(TravelistGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
        {
            // A ticket is produced for every passenger in every flight group, and the number
            // suffix uses the passenger's position, so the same suffix appears once per group. For
            // example, ReservationNo 123 with two passengers and two groups gives Reference
            // VL00123 and four tickets numbered VL0012301, VL0012302, VL0012301 and VL0012302. The
            // final sort is by AgeType text, and because OrderBy is stable, tickets with equal age
            // types keep their order.
            var response = new RetrieveTicketInfoDTOModel
            {
                IsSuccess = inputParams.TravelistRetrieveResponse.IsSuccess,
                Reference = $"VL{inputParams.IssueRequest.ReservationNo.PadLeft(5, '0')}", // Travelist'de özel bir record no yok, rezervasyon numarasını kullanıyoruz.
                Tickets = inputParams.IssueRequest.RequestFlightProposal.RequestFlightProposalGroups
                                        .SelectMany(flightGroup => inputParams.IssueRequest.RequestPassengers.Select((p, index) => new { Passenger = p, Index = index }))
                                        .Select(passengerWithIndex => new RetrievedTicketDTOModel
                                        {
                                            AgeType = passengerWithIndex.Passenger.AgeType,
                                            PaxName = passengerWithIndex.Passenger.FirstName_EN,
                                            PaxFamily = passengerWithIndex.Passenger.LastName_EN,
                                            PassportNumber = passengerWithIndex.Passenger.DocumentNumber,
                                            PNR = $"VL{inputParams.IssueRequest.ReservationNo.PadLeft(5, '0')}",
                                            TicketNumber = $"VL{inputParams.IssueRequest.ReservationNo.PadLeft(5, '0')}{(passengerWithIndex.Index + 1).ToString().PadLeft(2, '0')}" // Travelist'de özel bir ticket no olmadığını varsayıyoruz, bu yüzden rezervasyon numarasına sıra no ekliyoruz.
                                        })
                                        .OrderBy(c => c.AgeType)
                                        .ToList()
            };

            return Task.FromResult(response);
        }
    }
}

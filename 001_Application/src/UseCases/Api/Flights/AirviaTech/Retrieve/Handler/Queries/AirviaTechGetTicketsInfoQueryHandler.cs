/*
 * Flattens a PNR detail response into one ticket record per ticket of each passenger, sorted by
 * age type. It also copies the success flag and the PNR from the response header.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.AirviaTech.Retrieve.Queries;
using MediatR;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.AirviaTech.Retrieve.Handler.Queries;
internal class AirviaTechGetTicketsInfoQueryHandler : IRequestHandler<AirviaTechGetTicketsInfoQuery, RetrieveTicketInfoDTOModel>
{
    public Task<RetrieveTicketInfoDTOModel> Handle(AirviaTechGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
    {
        // Passengers without ticket details add no records, and a missing PNR detail or passenger
        // list leaves Tickets null. Type ADL becomes ADT and other types are upper-cased, and the
        // passenger ID fills PassportNumber. The response wrapper itself must be non-null because
        // IsSuccess is read without '?.'.
        return Task.FromResult(new RetrieveTicketInfoDTOModel()
        {
            IsSuccess = inputParams.AirviaTechGetPnrDetailResponse.IsSuccess,
            Reference = inputParams.AirviaTechGetPnrDetailResponse?.Response?.pnrDetail?.header?.pnr,
            Tickets = inputParams.AirviaTechGetPnrDetailResponse?.Response?.pnrDetail?.passengers?.SelectMany(passenger => passenger.ticketDetails?.Select(ticket => new RetrievedTicketDTOModel()
            {
                AgeType = passenger.passengerType.ToUpper() == "ADL" ? "ADT" : passenger.passengerType.ToUpper(),
                PaxName = passenger.name,
                PaxFamily = passenger.surname,
                PassportNumber = passenger.passengerId.ToString(),
                PNR = inputParams.AirviaTechGetPnrDetailResponse?.Response?.pnrDetail?.header?.pnr,
                TicketNumber = ticket.ticketNumber
            }) ?? Enumerable.Empty<RetrievedTicketDTOModel>())?.OrderBy(c => c.AgeType).ToList()
        });
    }
}

/*
 * Projects a charter order-retrieve response into the system ticket-info model: the success flag,
 * the order PNR as reference, and one ticket row per passenger sorted by AgeType.
 */
using Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.Charter.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Retrieve.Handler.Queries
{
    internal class CharterGetTicketsInfoQueryHandler : IRequestHandler<CharterGetTicketsInfoQuery, RetrieveTicketInfoDTOModel>
    {
        public Task<RetrieveTicketInfoDTOModel> Handle(CharterGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
        {
            // When Response or Result is null, Reference and Tickets are null rather than empty,
            // while Order, Ticket and PassportInfo are read without null checks. PassportNumber
            // takes NationalID unless it is null or whitespace, else the passport number;
            // NationalID "  " falls back to PassportInfo.Number.
            RetrieveTicketInfoDTOModel result = new()
            {
                IsSuccess = inputParams.CharterRetrieveResponse.IsSuccess,
                Reference = inputParams.CharterRetrieveResponse.Response?.Result?.Order.PNR,
                Tickets = inputParams.CharterRetrieveResponse.Response?.Result?.Passengers
                    .Select(passenger => new RetrievedTicketDTOModel
                    {
                        AgeType = passenger.PassengerType,
                        PaxName = passenger.FirstName,
                        PaxFamily = passenger.LastName,
                        PassportNumber = !String.IsNullOrWhiteSpace(passenger.NationalID) ? passenger.NationalID : passenger.PassportInfo.Number,
                        PNR = passenger.Ticket.PNR,
                        TicketNumber = passenger.Ticket.TicketNumber
                    })
                    .OrderBy(c => c.AgeType).ToList()
            };

            return Task.FromResult(result);
        }
    }
}

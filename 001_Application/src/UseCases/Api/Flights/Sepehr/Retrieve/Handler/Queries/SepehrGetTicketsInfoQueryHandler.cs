/*
 * Flattens a Sepehr status response into one ticket entry per passenger per segment. Success and
 * the local PNR are kept as the reference. Entries are sorted by age type; OrderBy is stable, so
 * passengers of the same age type keep their input order.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.Sepehr.Retrieve.Queries;
using MediatR;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Sepehr.Retrieve.Handler.Queries
{
    class SepehrGetTicketsInfoQueryHandler : IRequestHandler<SepehrGetTicketsInfoQuery, RetrieveTicketInfoDTOModel>
    {
        public Task<RetrieveTicketInfoDTOModel> Handle(SepehrGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
        {
            // Response is read through ?., so a failed call with no body still reports IsSuccess
            // but leaves Reference null.
            RetrieveTicketInfoDTOModel result = new RetrieveTicketInfoDTOModel()
            {
                IsSuccess = inputParams.SepehrRetrieveResponse.IsSuccess,
                Reference = inputParams.SepehrRetrieveResponse.Response?.LocalPnr
            };

            // A missing response or passenger list leaves Tickets null, not empty. A passenger
            // with no segments adds nothing. A passenger without passport data gets no passport number.
            result.Tickets = inputParams.SepehrRetrieveResponse.Response?.PassengerList?.
                  SelectMany(passenger => passenger.SegmentList?
                  .Select(ticket => new RetrievedTicketDTOModel()
                  {
                      AgeType = passenger.AgeType,
                      PaxName = passenger.FirstName,
                      PaxFamily = passenger.LastName,
                      PassportNumber = passenger.Passport?.Number,
                      PNR = ticket.OriginalPnr,
                      TicketNumber = ticket.OriginalTicketNumber
                  }) ?? Enumerable.Empty<RetrievedTicketDTOModel>()).ToList().OrderBy(c => c.AgeType).ToList();

            return Task.FromResult(result);
        }
    }
}

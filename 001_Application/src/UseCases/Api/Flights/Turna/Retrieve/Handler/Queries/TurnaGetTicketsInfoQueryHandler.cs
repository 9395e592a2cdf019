/*
 * Turns a Turna basket response into a system ticket-info result. It copies the success flag,
 * builds a combined booking reference and produces one ticket row per product ticket.
 */
using Application.DTOs.Api.Flights.Turna.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using MediatR;
using Application.UseCases.Api.Flights.Turna.Retrieve.Queries;


namespace Application.UseCases.Api.Flights.Turna.Retrieve.Handler.Queries;

internal class TurnaGetTicketsInfoQueryHandler :  IRequestHandler<TurnaGetTicketsInfoQuery, RetrieveTicketInfoDTOModel>
{
    public Task<RetrieveTicketInfoDTOModel> Handle(TurnaGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
    {
        // Response may be null, and the null-conditional chains then leave Reference empty and
        // Tickets null.
        TurnaGetBasketResponseDTOModel resTurna = inputParams.TurnaRetrieveResponse.Response;

        #region Ticket Info
        // Reference joins the first and last product booking codes with " - ", so codes P1, P2, P3
        // give "P1 - P3". A product with a null ticket list adds no rows. Passenger Type 2 maps to
        // INF, 1 to CHD and anything else to ADL. First() throws when no passenger matches a
        // ticket's PassengerId. Sorting by AgeType puts ADL before CHD before INF.
        RetrieveTicketInfoDTOModel retrieveTicketInfoDTOModel = new()
        {
            IsSuccess = inputParams.TurnaRetrieveResponse.IsSuccess,
            Reference = resTurna?.Products?.First().BookingCode + (resTurna?.Products?.Count > 1 ? " - " + resTurna?.Products?.Last().BookingCode : ""),
            Tickets = resTurna?.Products?.SelectMany(d => d.Tickets?.Select(ticket => new RetrievedTicketDTOModel
            {
                AgeType = resTurna.Passengers.Where(p => p.Id == ticket.PassengerId)
                                          .First().Type == 2 ? "INF" : resTurna.Passengers.Where(p => p.Id == ticket.PassengerId)
                                          .First().Type == 1 ? "CHD" : "ADL",
                PaxName = resTurna.Passengers.Where(p => p.Id == ticket.PassengerId)
                                          .First().FirstName,
                PaxFamily = resTurna.Passengers.Where(p => p.Id == ticket.PassengerId)
                                          .First().LastName,
                PassportNumber = resTurna.Passengers.Where(p => p.Id == ticket.PassengerId)
                                          .First().PassportNo,
                PNR = d.BookingCode,
                TicketNumber = ticket.TicketNumber
            }) ?? Enumerable.Empty<RetrievedTicketDTOModel>()).OrderBy(c => c.AgeType).ToList()
        };
        #endregion

        // Nothing is awaited, so the result is returned as a completed task.
        return Task.FromResult(retrieveTicketInfoDTOModel);
    }
}

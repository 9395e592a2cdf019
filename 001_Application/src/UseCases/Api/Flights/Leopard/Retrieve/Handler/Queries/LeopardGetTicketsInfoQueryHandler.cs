/*
 * Flattens the provider's ticket retrieval reply into a RetrieveTicketInfoDTOModel. It holds the
 * success flag, the airline PNR of the first reservation item as Reference, and one ticket entry
 * for each e-ticket number of each customer.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.Leopard.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Retrieve.Handler.Queries;

internal class LeopardGetTicketsInfoQueryHandler:IRequestHandler<LeopardGetTicketsInfoQuery,RetrieveTicketInfoDTOModel>
{
	public Task<RetrieveTicketInfoDTOModel> Handle(LeopardGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
	{

		// A customer with null ETicketNumbers contributes no entries rather than failing.
		// Passenger types 3 and 2 map to "INF" and "CHD", and any other type maps to "ADL".
		// Sorting is by that string, so ADL comes first, then CHD, then INF. A null link up to
		// CustomerInfoes leaves Tickets null. A present but empty ReservationItems list makes
		// First throw.
		var leopardRetrieveResponse = new RetrieveTicketInfoDTOModel
		{
			IsSuccess = inputParams.LeopardRetrieveResponse.IsSuccess,
			Reference= inputParams.LeopardRetrieveResponse.Response?.Result?.TravelItinerary
				?.ItineraryInfo?.ReservationItems?.First().AirlinePnr,
			Tickets = inputParams.LeopardRetrieveResponse.Response?.Result?.TravelItinerary
				?.ItineraryInfo?.CustomerInfoes?.SelectMany(traveler=>traveler.ETicketNumbers?.Select(ticket=>new RetrievedTicketDTOModel
				{
					AgeType = (traveler.Customer.PassengerType==3)?"INF": (traveler.Customer.PassengerType==2)?"CHD":"ADL",
					PaxName = traveler.Customer.PaxName.PassengerFirstName,
					PaxFamily= traveler.Customer.PaxName.PassengerLastName,
					PassportNumber= traveler.Customer.PassportNumber,
					PNR=ticket.AirlinePnr,
					TicketNumber= ticket.ETicketNumber
				}) ?? Enumerable.Empty<RetrievedTicketDTOModel>())
				.OrderBy(c=>c.AgeType)
				.ToList()
		};
		return Task.FromResult(leopardRetrieveResponse);
	}
}

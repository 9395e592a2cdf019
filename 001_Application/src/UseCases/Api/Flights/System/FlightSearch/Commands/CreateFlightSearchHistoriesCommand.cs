/*
 * MediatR command carrying one FlightSearchesModel; it is answered with Unit, so it returns no
 * value.
 */
using MediatR;
using Domain.MongoModels.Bookings;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class CreateFlightSearchHistoriesCommand : IRequest<Unit>
{
	public FlightSearchesModel FlightSearch { get; set; }
}

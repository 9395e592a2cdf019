/*
 * Maps the system flight search request in the command into the charter search request model.
 * Origin, destination and departure come from the first leg only. No I/O happens, so the finished
 * model is wrapped with Task.FromResult.
 */
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.UseCases.Api.Flights.Charter.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Search.Handlers.Commands
{
	public class CharterCreateSearchRequestCommandHandler : IRequestHandler<CharterCreateSearchRequestCommand, CharterFlightSearchRequestDTOModel>
	{
		/// <summary>
		/// The request must hold at least one OriginDestination, because First() throws on an empty
		/// list. OriginIsCity, DestinationIsCity, DepartureDate, Adult, Child and Infant must all
		/// be set, because .Value throws on an empty nullable.
		/// </summary>
		public Task<CharterFlightSearchRequestDTOModel> Handle(CharterCreateSearchRequestCommand inputParams, CancellationToken cancellationToken)
		{
			// ReturnDate is filled only when exactly two legs exist, and it is taken from the last
			// leg's departure. One leg, or three or more, gives a null ReturnDate. For example, a
			// two-leg request yields both dates as yyyy-MM-dd strings, while a one-leg request
			// yields only DepartureDate.
			CharterFlightSearchRequestDTOModel result = new CharterFlightSearchRequestDTOModel()
			{
				OriginDestination = new()
				{
					Origin = new()
					{
						Code = inputParams.FlightSearchRequest.OriginDestinations.First().Origin,						
						IsCity = inputParams.FlightSearchRequest.OriginDestinations.First().OriginIsCity.Value
					},
					Destination = new()
					{
						Code = inputParams.FlightSearchRequest.OriginDestinations.First().Destination,						
						IsCity = inputParams.FlightSearchRequest.OriginDestinations.First().DestinationIsCity.Value
					}
				},
				JourneyDates = new()
				{
					DepartureDate = inputParams.FlightSearchRequest.OriginDestinations.First().DepartureDate.Value.ToString("yyyy-MM-dd"),
					ReturnDate = inputParams.FlightSearchRequest.OriginDestinations.Count == 2 ? inputParams.FlightSearchRequest.OriginDestinations.Last().DepartureDate.Value.ToString("yyyy-MM-dd") : null
				},
				PassengerCount = new()
				{
					Adult = inputParams.FlightSearchRequest.Adult.Value,
					Child = inputParams.FlightSearchRequest.Child.Value,
					Infant = inputParams.FlightSearchRequest.Infant.Value,
				},
				Options = new()
				{
					IncludePendingIssuance = inputParams.FlightSearchRequest.Options.IncludePendingIssuance,
					MaxPendingIssuanceWait = inputParams.FlightSearchRequest.Options.MaxPendingIssuanceWait
				}
			};					
			return Task.FromResult(result);
		}
	}
}

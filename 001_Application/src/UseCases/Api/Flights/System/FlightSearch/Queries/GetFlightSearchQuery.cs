/*
 * MediatR query for one stored flight search, identified by client id and flight proposal id.
 */
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Queries
{
    public class GetFlightSearchQuery : IRequest<FlightSearchesModel>
    {
        public int clientId { get; set; }
        public string flightProposalID { get; set; }
    }
}

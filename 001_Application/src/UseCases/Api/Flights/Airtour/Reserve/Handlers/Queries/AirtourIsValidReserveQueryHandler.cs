/*
 * Checks whether a matching reservation already exists by querying stored requests through the
 * repository, and reports that request's reference if one is found. A stored request matches when
 * all of these hold: it has the same provider ID and Reserved status, it has the same route, some
 * proposal group departs at the first search group's departure time, and at least one passenger
 * shares a key with a booking passenger. When nothing matches, the result is (false, empty
 * string).
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.UseCases.Api.Flights.Airtour.Reserve.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Handlers.Queries
{
    public class AirtourIsValidReserveQueryHandler : IRequestHandler<AirtourIsValidReserveQuery, (bool isValid, string reference)>
    {
        private readonly IRepository<RequestsModel> _repository;

        public AirtourIsValidReserveQueryHandler(IRepository<RequestsModel> repository)
        {
            _repository = repository;
        }

        public async Task<(bool isValid, string reference)> Handle(AirtourIsValidReserveQuery inputParams, CancellationToken cancellationToken)
        {
            // Passenger keys are built the same way on both sides: document or passport number, an
            // underscore, the first name, a space, then the last name, as in "X123_ANNA SMITH". A
            // single shared passenger is enough to match.
            var searchIssueRequests = await _repository.ExecuteQuery<RequestsModel>(_repository.Where(c =>
                                         c.RequestFlightProposal.ProviderId == inputParams.clientProvider.ProviderId &&
                                         c.RequestStatusTypeId == (int)Application.Enums.Shared.RequestStatusTypes.Reserved &&
                                         c.RequestFlightProposal.Route == inputParams.flightSearchProposal.Route &&
                                         c.RequestFlightProposal.RequestFlightProposalGroups.Any(c => c.DepartureDateTime == inputParams.flightSearchProposal.FlightSearchProposalGroups.First().DepartureDateTime)
                                         &&
                                         c.RequestPassengers.Select(d => d.DocumentNumber + "_" + d.FirstName_EN + " " + d.LastName_EN).Any(v =>
                                         inputParams.BookingRequest.Passengers.Select(x => x.PassportNumber + "_" + x.FirstName + " " + x.LastName).Contains(v)
                                         )
                                     ));

            var flight = searchIssueRequests.FirstOrDefault();

            // When several requests match, only the first one the query returns supplies the
            // reference. No ordering is applied.
            return flight == null ? (false, string.Empty) : (true, flight.Reference);
            
        }

    }
}

/*
 * Finds the stored flight search whose proposal references contain the given proposal id. If the
 * search has not been stored yet, it polls the Mongo repository again. A search that is never
 * found, or that belongs to another client, raises InvalidFlightProposalIdException.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightSearch.Queries;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Queries;

internal class GetFlightSearchQueryHandler : IRequestHandler<GetFlightSearchQuery, FlightSearchesModel>
{
    private readonly IMongoRepository<FlightSearchesModel> _flightsearchMongoRepository;

    public GetFlightSearchQueryHandler(IMongoRepository<FlightSearchesModel> flightsearchMongoRepository)
    {
        _flightsearchMongoRepository = flightsearchMongoRepository;
    }

    public async Task<FlightSearchesModel> Handle(GetFlightSearchQuery request, CancellationToken cancellationToken)
    {
        var count = 0;
        var hasFound = false;
        FlightSearchesModel? flightSearch = null;

        // Twenty attempts with a 500 ms pause after each miss give about 10 seconds before giving
        // up.
        while (count < 20)
        {
            flightSearch = await _flightsearchMongoRepository.FindOne(c => c.FlightSearchProposalReferences.Any(d => d == request.flightProposalID));
            if (flightSearch != null)
            {
                hasFound = true;
                break;
            }
            await Task.Delay(500);
            count += 1;
        }

        // Both failures throw the same exception, so the caller cannot tell a missing search from
        // one owned by another client.
        if (!hasFound || flightSearch!.ClientId != request.clientId)
        {
            throw new InvalidFlightProposalIdException("");
        }

        return flightSearch!;
    }
}

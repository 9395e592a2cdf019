/*
 * Turns a flight search summary carried by the command into a history document and hands it to a
 * Mongo repository for insertion. Handle copies route, passenger, timing and per-provider fields
 * one to one. It then starts the insert without awaiting it, so the caller gets Unit.Value before
 * the write finishes.
 */
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands
{
    public class CreateFlightSearchHistoriesCommandHandler : IRequestHandler<CreateFlightSearchHistoriesCommand, Unit>
    {
        /// <summary>
        /// Repository for the history collection; Handle uses it for a single InsertOneAsync call.
        /// </summary>
        private readonly IMongoRepository<FlightSearcheHistoriesModel> _flightSearcheHistoriesMongoRepository;

        public CreateFlightSearchHistoriesCommandHandler(
             IMongoRepository<FlightSearcheHistoriesModel> flightSearcheHistoriesMongoRepository)
        {
            _flightSearcheHistoriesMongoRepository = flightSearcheHistoriesMongoRepository;
        }

        public async Task<Unit> Handle(CreateFlightSearchHistoriesCommand inputParams, CancellationToken cancellationToken)
        {
            // A command without a search summary writes nothing and returns Unit.Value at once.
            if (inputParams.FlightSearch == null)
                return Unit.Value;

            // Fields are copied as they are, with no validation. FlightSearchProvidersData must
            // not be null, because Select is called on it directly.
            var model = new FlightSearcheHistoriesModel
            {
                ClientId = inputParams.FlightSearch.ClientId,
                ReqRouteCount = inputParams.FlightSearch.ReqRouteCount,
                OriginCode1 = inputParams.FlightSearch.OriginCode1,
                OriginCode1IsCity = inputParams.FlightSearch.OriginCode1IsCity,
                DestinationCode1 = inputParams.FlightSearch.DestinationCode1,
                DestinationCode1IsCity = inputParams.FlightSearch.DestinationCode1IsCity,
                DepartureDate1 = inputParams.FlightSearch.DepartureDate1,

                OriginCode2 = inputParams.FlightSearch.OriginCode2,
                OriginCode2IsCity = inputParams.FlightSearch.OriginCode2IsCity,
                DestinationCode2 = inputParams.FlightSearch.DestinationCode2,
                DestinationCode2IsCity = inputParams.FlightSearch.DestinationCode2IsCity,
                DepartureDate2 = inputParams.FlightSearch.DepartureDate2,

                AdultCount = inputParams.FlightSearch.AdultCount,
                ChildCount = inputParams.FlightSearch.ChildCount,
                InfantCount = inputParams.FlightSearch.InfantCount,
                ExecTime = inputParams.FlightSearch.ExecTime,
                RegDateTime = inputParams.FlightSearch.RegDateTime,
                FlightSearchProvidersData = inputParams.FlightSearch.FlightSearchProvidersData.Select(c => new FlightSearchHistoryProvidersDataModel
                {
                    ProviderId = c.ProviderId,
                    ResultCount = c.ResultCount,
                    ExecTime = c.ExecTime,
                }).ToList()
            };


            // The insert runs on the thread pool and its task is neither kept nor awaited. An
            // exception from InsertOneAsync therefore does not surface from this handler, and the
            // cancellation token is not passed on.
            Task.Run(async () =>
            {
                await _flightSearcheHistoriesMongoRepository.InsertOneAsync(model);
            });


            return Unit.Value;
        }

    }
}

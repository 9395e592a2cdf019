/*
 * Acts as a MediatR handler that turns a generic flight search DTO into the provider's flight
 * search request, with no I/O. Route, dates and passengers come from the input's
 * origin-destination legs and counts. The currency comes from the client provider on the command.
 * Most other flags are fixed values.
 */
using Application.DTOs.Api.Flights.Paximum.FlightSearch;

using Application.UseCases.Api.Flights.Paximum.Search.Commands;
using MediatR;
using Application.Objects.Shared;

using Microsoft.Extensions.Options;
using System.Linq;
using System.Reflection.Metadata;
using System.Security.Cryptography;


namespace Application.UseCases.Api.Flights.Paximum.Search.Handlers.Commands
{
    public class PaximumCreateSearchRequestCommandHandler : IRequestHandler<PaximumCreateSearchRequestCommand, PaximumFlightSearchRequestDTOModel>
    {
        private readonly IOptions<AppConfig> _appConfig;
        public PaximumCreateSearchRequestCommandHandler(IOptions<AppConfig> appConfig)
        {
            _appConfig = appConfig;
        }
        public Task<PaximumFlightSearchRequestDTOModel> Handle(PaximumCreateSearchRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Handle needs at least one origin-destination leg, since First() throws on an empty
            // sequence. Every nullable value read with .Value must be set, or it throws
            // InvalidOperationException. ServiceTypes holds the leg count as a string, so a round
            // trip gives "2".
            PaximumFlightSearchRequestDTOModel? paximumFlightSearchRequestDTOModel = new PaximumFlightSearchRequestDTOModel()
            {
                ProductType = 3, //Flight
                ServiceTypes = [inputParams.flightSearchRequestDTOModel.OriginDestinations.Count().ToString()],
                DepartureLocations = new List<PaximumLocationDTOModel>()
                {
                    new PaximumLocationDTOModel(){
                        // Origin is taken from the first leg only, so legs between the first and
                        // the last add no locations here.
                        Id = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().Origin,
                        Type = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().OriginIsCity!.Value ? 2 : 5
                        } //City=2
                },
                ArrivalLocations = new List<PaximumLocationDTOModel>()
                {
                    new PaximumLocationDTOModel(){
                        Id = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().Destination,
                        Type = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().DestinationIsCity!.Value ? 2 : 5
                        } //City=2
                },

                CheckIn = inputParams.flightSearchRequestDTOModel.OriginDestinations.First().DepartureDate!.Value,
                Night = (inputParams.flightSearchRequestDTOModel.OriginDestinations.Count() == 2) ?
                (inputParams.flightSearchRequestDTOModel.OriginDestinations.Last().DepartureDate!.Value - inputParams.flightSearchRequestDTOModel.OriginDestinations.First().DepartureDate!.Value).Days : 0,

                Passengers = new List<PaximumPassengerDTOModel>()
                {
                    new PaximumPassengerDTOModel(){
                        // All three passenger types (1, 2 and 3, from Adult, Child and Infant) are
                        // always sent, even when a count is zero.
                        Type=1,
                        Count = inputParams.flightSearchRequestDTOModel.Adult!.Value
                        },
                    new PaximumPassengerDTOModel(){
                        Type=2,
                        Count = inputParams.flightSearchRequestDTOModel.Child!.Value
                        },
                    new PaximumPassengerDTOModel(){
                        Type=3,
                        Count = inputParams.flightSearchRequestDTOModel.Infant!.Value
                        },
                },

                SearchBrandedFares = true,
                AcceptPendingProviders = false,
                ForceFlightBundlePackage = false,
                DisablePackageOfferTotalPrice = true,
                CalculateFlightFees = true,
                SupportedFlightReponseListTypes = new List<int> { 2 },
                Culture = "en-US",
                Currency = inputParams.ClientProvider.Provider.Currency.Code,
            };

            // The request is built synchronously, so it is wrapped in an already-completed task,
            // and the cancellation token is never checked.
            return Task.FromResult(paximumFlightSearchRequestDTOModel);
        }
    }
}

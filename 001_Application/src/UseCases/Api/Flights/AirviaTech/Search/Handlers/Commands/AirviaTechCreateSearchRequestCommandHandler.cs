/*
 * Builds the AirviaTech flight search request in memory from the generic flight search DTO and
 * does no I/O. Passenger counts, the leg list and the search type all come from the incoming
 * model, while the language is fixed to English and the cabin type list is left empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Handlers.Commands;

public class AirviaTechCreateSearchRequestCommandHandler : IRequestHandler<AirviaTechCreateSearchRequestCommand,AirviaTechFlightSearchRequestDTOModel>
{
    #region Methods
    /// <summary>
    /// Segments follow OriginDestinations in order, one per leg. Each leg's DepartureDate and
    /// OriginIsCity must be set, because the cast and .Value throw on null. One leg gives "Oneway",
    /// and any count above one, including a three-leg request, gives "Roundtrip".
    /// </summary>
    public Task<AirviaTechFlightSearchRequestDTOModel> Handle(AirviaTechCreateSearchRequestCommand inputParams,
        CancellationToken cancellationToken)
    {
        // Task.FromResult wraps the finished model, since nothing here is awaited.
        return Task.FromResult(new AirviaTechFlightSearchRequestDTOModel()
        {
            languageCode = "EN",
            searchType = inputParams.FlightSearchRequestDTOModel.OriginDestinations.Count > 1 ? "Roundtrip" : "Oneway",
            transactionId = null,
            searchPassengers = new List<AirviaTechSearchPassengerDTOModel>()
            {
                new AirviaTechSearchPassengerDTOModel()
                {
                    // All three passenger entries are always sent, even with a count of zero.
                    // Adult, Child and Infant must each have a value, since .Value on an empty
                    // nullable throws InvalidOperationException.
                    passengerType = "ADT",
                    passengerCount = inputParams.FlightSearchRequestDTOModel.Adult.Value
                },
                new AirviaTechSearchPassengerDTOModel()
                {
                    passengerType = "CHD",
                    passengerCount = inputParams.FlightSearchRequestDTOModel.Child.Value
                },
                new AirviaTechSearchPassengerDTOModel()
                {
                    passengerType = "INF",
                    passengerCount = inputParams.FlightSearchRequestDTOModel.Infant.Value
                }
            },
            searchSegments = inputParams.FlightSearchRequestDTOModel.OriginDestinations.Select(c =>
                new AirviaTechSearchSegmentDTOModel()
                {
                    departureDate = (DateTime)c.DepartureDate,
                    destination = new AirviaTechDestinationDTOModel()
                    {
                        originDestinationType = c.OriginIsCity.Value ? "City" : "Airport",
                        iataCode = c.Destination,
                    },
                    origin = new AirviaTechOriginDTOModel()
                    {
                        originDestinationType = c.OriginIsCity.Value ? "City" : "Airport",
                        iataCode = c.Origin,
                    },
                }).ToList(),
            cabinTypes = new List<object>()
        });
    }
    #endregion
}

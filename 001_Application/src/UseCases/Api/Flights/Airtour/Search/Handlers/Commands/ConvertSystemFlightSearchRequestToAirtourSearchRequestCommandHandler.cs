/*
 * Translates a system flight search request into a provider search request and returns it as an
 * already completed task. The credentials come from the client provider. Each origin-destination
 * becomes one leg with its departure date and location codes. The passenger counts become a fixed
 * list of three traveler entries.
 */
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.UseCases.Api.Flights.Airtour.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Search.Handlers.Commands
{
    public class ConvertSystemFlightSearchRequestToAirtourSearchRequestCommandHandler : IRequestHandler<ConvertSystemFlightSearchRequestToAirtourSearchRequestCommand, AirtourFlightSearchRequestDTOModel>
    {
        public Task<AirtourFlightSearchRequestDTOModel> Handle(ConvertSystemFlightSearchRequestToAirtourSearchRequestCommand inputParams, CancellationToken cancellationToken)
        {
            return Task.FromResult(new AirtourFlightSearchRequestDTOModel
            {
                POS = new AirtourPOSDTOModel
                {
                    Username = inputParams.clientProvider.Provider.Username,
                    Password = inputParams.clientProvider.Provider.Password
                },
                OriginDestinationInformation = [.. inputParams.flightSearchRequestDTOModel.OriginDestinations.Select(p => new AirtourOriginDestinationInformationDTOModel()
                {
                    DepartureDateTime = p.DepartureDate.Value ,
                    OriginLocation = new AirtourLocationDTOModel
                    {
                        LocationCode = p.Origin
                    },
                    DestinationLocation = new AirtourLocationDTOModel
                    {
                        LocationCode = p.Destination
                    }
                })],

                TravelerInfoSummary = new AirtourTravelerInfoSummaryDTOModel() {
                    AirTravelerAvail= [
                    new AirtourAirTravelerAvailDTOModel()
                    {
                        // All three entries, ADL, CHD and INF, are always sent, even when a
                        // quantity is zero. Adult, Child and Infant must each have a value, or
                        // .Value throws. For example, 2 adults, no children and 1 infant yield
                        // quantities 2, 0 and 1.
                        Code = "ADL" ,
                        Quantity = inputParams.flightSearchRequestDTOModel.Adult.Value,
                    },
                    new AirtourAirTravelerAvailDTOModel()
                    {
                        Code ="CHD",
                        Quantity = inputParams.flightSearchRequestDTOModel.Child.Value,
                    },
                    new AirtourAirTravelerAvailDTOModel()
                    {
                        Code ="INF",
                        Quantity = inputParams.flightSearchRequestDTOModel.Infant.Value,
                    }
                ]
                }
            });
        }
    }
}

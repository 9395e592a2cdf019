/*
 * Flattens charter search trips so each resulting trip holds exactly one offer per itinerary.
 * One-way trips yield one trip per offer of their first itinerary; every other TripType pairs each
 * offer of the first itinerary with each offer of the last, giving the cross product. Trip-level
 * fields are copied onto every result, and MapItinerary rebuilds an itinerary around a single
 * chosen offer.
 */
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.Enums.Shared;
using Application.UseCases.Api.Flights.Charter.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Search.Handlers.Commands
{
    internal class CharterSplitTripFlightsCommandHandler : IRequestHandler<CharterSplitTripFlightsCommand, List<CharterFlightSearchResponseTripDTOModel>>
    {
        public Task<List<CharterFlightSearchResponseTripDTOModel>> Handle(CharterSplitTripFlightsCommand inputParams, CancellationToken cancellationToken)
        {
            var unPivotedList = new List<CharterFlightSearchResponseTripDTOModel>();

            // Any value other than OneWay, not only a round trip, takes the two-itinerary branch
            // below.
            if (inputParams.TripType == TripType.OneWay)
            {
                foreach (var trip in inputParams.CharterFlightSearchResponseTrips)
                {
                    // Only the first itinerary is used, and First() throws
                    // InvalidOperationException if a trip has no itineraries; a trip whose
                    // itinerary has 4 offers adds 4 trips.
                    var itinerary = trip.Itineraries.First();

                    foreach (var offer in itinerary.Offers)
                    {
                        var newTrip = new CharterFlightSearchResponseTripDTOModel
                        {
                            Currency = trip.Currency,
                            Route = trip.Route,
                            TripType = trip.TripType,
                            TripKey = trip.TripKey,
                            Itineraries = new List<CharterFlightSearchResponseItinerarieDTOModel> { MapItinerary(itinerary, offer) }
                        };

                        unPivotedList.Add(newTrip);
                    }
                }
            }
            else
            {
                foreach (var trip in inputParams.CharterFlightSearchResponseTrips)
                {
                    // First and last itinerary serve as outbound and return; when a trip has a
                    // single itinerary both refer to it, so its offers are paired with themselves,
                    // and itineraries between the two are not carried over.
                    var departure = trip.Itineraries.First();
                    var returnTrip = trip.Itineraries.Last();

                    // Each departure offer is combined with each return offer: 3 departure offers
                    // and 2 return offers give 6 trips, and a leg with no offers gives none for
                    // that trip.
                    foreach (var departureOffer in departure.Offers)
                    {
                        foreach (var returnOffer in returnTrip.Offers)
                        {
                            var newTrip = new CharterFlightSearchResponseTripDTOModel
                            {
                                Currency = trip.Currency,
                                Route = trip.Route,
                                TripType = trip.TripType,
                                TripKey = trip.TripKey,
                                Itineraries = new List<CharterFlightSearchResponseItinerarieDTOModel>
                            {
                                MapItinerary(departure, departureOffer),
                                MapItinerary(returnTrip, returnOffer)
                            }
                            };

                            unPivotedList.Add(newTrip);
                        }
                    }
                }
            }


            // Result order follows input trip order, then departure offer, then return offer.
            return Task.FromResult(unPivotedList);
        }

        /// <summary>
        /// Copies the itinerary's own fields and replaces its offer list with a new one holding
        /// only a copy of the given offer, so the input itinerary is not changed.
        /// </summary>
        private CharterFlightSearchResponseItinerarieDTOModel MapItinerary(CharterFlightSearchResponseItinerarieDTOModel itinerary, CharterFlightSearchResponseOfferDTOModel offer)
        {
            return new CharterFlightSearchResponseItinerarieDTOModel
            {
                ItineraryKey = itinerary.ItineraryKey,
                DepartureDateTime = itinerary.DepartureDateTime,
                ArrivalDateTime = itinerary.ArrivalDateTime,
                Origin = itinerary.Origin,
                Destination = itinerary.Destination,
                Direction = itinerary.Direction,
                FlightStatus = itinerary.FlightStatus,
                Note = itinerary.Note,
                NumberOfStops = itinerary.NumberOfStops,
                Segments = itinerary.Segments,
                SequenceNo = itinerary.SequenceNo,
                Supplier = itinerary.Supplier,
                TotalDuration = itinerary.TotalDuration,
                TotalLayoverDuration = itinerary.TotalLayoverDuration,
                ValidatingAirline = itinerary.ValidatingAirline,
                Offers = new List<CharterFlightSearchResponseOfferDTOModel>
            {
                new CharterFlightSearchResponseOfferDTOModel
                {
                    AvailableSeats = offer.AvailableSeats,
                    BaggageAllowances = offer.BaggageAllowances,
                    BookingClass = offer.BookingClass,
                    CabinClass = offer.CabinClass,
                    Currency = offer.Currency,
                    FareBasis = offer.FareBasis,
                    OfferKey = offer.OfferKey,
                    PriceBreakdowns = offer.PriceBreakdowns,
                    PriceSummary = offer.PriceSummary,
                }
            }
            };
        }
    }
}

/*
 * Maps a chosen search proposal and the booking request into the Airtour flight-book request. It
 * fills in the provider login, one origin-destination option per proposal group with one segment
 * per group detail, a fixed fare breakdown, and one traveler entry per passenger. The output type
 * matches AirtourReserveCommand.airtourFlightBookRequest, which is the request the reserve handler
 * sends. Names and dates are normalized while they are copied.
 */
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Handlers.Commands;
/// <summary>
/// clientProvider.Provider, flightSearchProposal and request.Passengers are dereferenced without
/// checks, so they must be set; flightSearch is not read here.
/// </summary>
internal class AirtourCreateReserveRequestCommandHandler : IRequestHandler<AirtourCreateReserveRequestCommand, AirtourFlightBookRequestDTOModel>
{
    /// <summary>
    /// Airtour Create Reserve Request Command
    /// </summary>
    /// <param name="inputParams"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<AirtourFlightBookRequestDTOModel> Handle(AirtourCreateReserveRequestCommand inputParams, CancellationToken cancellationToken)
    {
        // Passenger names are upper-cased and then trimmed, so " doe " becomes "DOE". NameTitle is
        // "MS" only when the upper-cased Gender equals "FEMALE", so "female" gives "MS" and any
        // other non-null value gives "MR". Departure times are rewritten as yyyy-MM-ddTHH:mm:ss,
        // and birth and passport-expiry dates as yyyy-MM-dd, via Convert.ToDateTime. The fare
        // breakdown always holds three entries, ADL, CHD and INF, each with Quantity 1 and the
        // proposal's adult, child or infant reference price, whatever the passenger mix.
        AirtourFlightBookRequestDTOModel REQUEST = new AirtourFlightBookRequestDTOModel
        {
            POS = new AirtourPOSDTOModel
            {
                Username = inputParams.clientProvider.Provider.Username,
                Password = inputParams.clientProvider.Provider.Password
            },
            AirItinerary = new AirtourAirItineraryDTOModel
            {
                OriginDestinationOptions = inputParams.flightSearchProposal.FlightSearchProposalGroups.Select(g => new AirtourOriginDestinationOptionsDTOModel
                {
                    FlightSegment = g.FlightSearchProposalGroupDetails.Select(f => new AirtourFlightSegmentDTOModel
                    {
                        DepartureAirport = new AirtourAirportDTOModel { LocationCode = f.OriginCode },
                        ArrivalAirport = new AirtourAirportDTOModel { LocationCode = f.DestinationCode },
                        BookingClassAvails = new List<AirtourBookingClassAvailsDTOModel>
                        {
                            new AirtourBookingClassAvailsDTOModel
                            {
                                // Each segment carries exactly one booking-class entry: the
                                // detail's FlightClass as the booking designator and its FlightID,
                                // as a string, as RPH.
                                ResBookDesigCode = f.FlightClass,
                                RPH = f.FlightID.ToString()
                            }
                        },
                        DepartureDateTime = Convert.ToDateTime(f.DepartureDateTime).ToString("yyyy-MM-ddTHH:mm:ss")
                    }).ToList()
                }).ToList()
            },
            PriceInfo = new AirtourPriceInfoDTOModel
            {
                PTC_FareBreakDowns = new List<AirtourPTC_FareBreakDownsDTOModel>
                {
                    new AirtourPTC_FareBreakDownsDTOModel { PassengerTypeQuantity = new AirtourPassengerTypeQuantityDTOModel { Code = "ADL", Quantity = 1 }, PassengerFare = new AirtourPassengerFareDTOModel { TotalFare = new AirtourFareDTOModel { Amount = Convert.ToDecimal(inputParams.flightSearchProposal.AdultPriceRef) } } },
                    new AirtourPTC_FareBreakDownsDTOModel { PassengerTypeQuantity = new AirtourPassengerTypeQuantityDTOModel { Code = "CHD", Quantity = 1 }, PassengerFare = new AirtourPassengerFareDTOModel { TotalFare = new AirtourFareDTOModel { Amount = Convert.ToDecimal(inputParams.flightSearchProposal.ChildPriceRef) } } },
                    new AirtourPTC_FareBreakDownsDTOModel { PassengerTypeQuantity = new AirtourPassengerTypeQuantityDTOModel { Code = "INF", Quantity = 1 }, PassengerFare = new AirtourPassengerFareDTOModel { TotalFare = new AirtourFareDTOModel { Amount = Convert.ToDecimal(inputParams.flightSearchProposal.InfantPriceRef) } } }
                }
            },
            TravelerInfo = inputParams.request.Passengers.Select(p => new AirtourTravelerInfoDTOModel
            {
                PersonName = new AirtourPersonNameDTOModel { GivenName = p.FirstName.ToUpper().Trim(), Surname = p.LastName.ToUpper().Trim(), NameTitle = p.Gender.ToUpper() == "FEMALE" ? "MS" : "MR" },
                ContactInfo = new AirtourContactInfoDTOModel { Mobile = new AirtourMobileDTOModel { PhoneNumber = "09990000000", CountryCode = "", AreaCode = "" }, Email = "reservations@agency.example" },
                Document = new AirtourDocumentDTOModel { DocType = "P", DocID = p.PassportNumber, DocIssueCountry = p.PlaceOfIssue, ExpireDate = Convert.ToDateTime(p.PassportExpiryDate).ToString("yyyy-MM-dd"), Nationality = p.PlaceOfBirth },
                BirthDate = Convert.ToDateTime(p.DateOfBirth).ToString("yyyy-MM-dd"),
                PassengerTypeCode = p.Type,
                Gender = p.Gender
            }).ToList()
        };
        // Nothing is awaited, so the built request is returned as a completed task.
        return Task.FromResult(REQUEST);
    }
}

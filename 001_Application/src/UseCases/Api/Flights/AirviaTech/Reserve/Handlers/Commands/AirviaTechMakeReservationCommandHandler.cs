/*
 * Maps a booking request onto the supplier's make-reservation request and sends it through the
 * rest client, returning the client's ApiResponse as is. First it looks up the first proposal
 * group's origin and destination airports in the airports cache. That lookup decides, per
 * passenger, whether a national identity number or passport details are sent. Passenger ids,
 * titles, gender and person types are converted to the supplier's codes, and the contact block
 * reuses the first passenger's name with fixed language, phone and email values.
 */
using Application.Contracts.Application.MemoryCache.Shared;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.DTOs.Api.Flights.AirviaTech.Reserve.MakeReservation;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Reserve.Commands;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Handlers.Commands
{
    internal class AirviaTechMakeReservationCommandHandler : IRequestHandler<AirviaTechMakeReservationCommand, ApiResponse<AirviaTechMakeReservationResponseDTOModel>>
    {
        private readonly IAirviaTechMakeReservationRestClient _airviaTechMakeReservationRestClient;
        private IAirportsMemoryCache _airportsMemoryCache;
        public AirviaTechMakeReservationCommandHandler(IAirviaTechMakeReservationRestClient airviaTechMakeReservationRestClient, IAirportsMemoryCache airportsMemoryCache)
        {
            _airviaTechMakeReservationRestClient = airviaTechMakeReservationRestClient;
            _airportsMemoryCache = airportsMemoryCache;
        }

        public async Task<ApiResponse<AirviaTechMakeReservationResponseDTOModel>> Handle(AirviaTechMakeReservationCommand inputParams, CancellationToken cancellationToken)
        {
            // Only the first proposal group is consulted, so on multi-group itineraries the
            // country check reflects that group's origin and destination alone.
            var fromAirport = await _airportsMemoryCache.Find(inputParams.FlightSearchProposal.FlightSearchProposalGroups.First().OriginCode);
            string originCountryCode = fromAirport.CountryCode;

            // A route counts as domestic when both airports share a CountryCode. For example, with
            // both airports in 'XX', a passenger whose PlaceOfBirth is 'XX' is sent identityNumber
            // with no passportInfo. A passenger born elsewhere, or any passenger on a cross-border
            // route, is sent passportInfo instead.
            string destinationCountryCode = (await _airportsMemoryCache.Find(inputParams.FlightSearchProposal.FlightSearchProposalGroups.First().DestinationCode)).CountryCode;

            // Check if the origin and destination countries are the same
            bool isSameCountryCodes = originCountryCode == destinationCountryCode;

            // passengerId is the 1-based position ('1', '2', ...). A Gender of 'FEMALE', in any
            // case, gives 'Ms' and 'F'; anything else gives 'Mr' and 'M'. Type 'ADL' becomes
            // 'ADT'. A passport number starting with a letter is split, so 'U1234567' gives serial
            // 'U' and number '1234567', while '1234567' gives an empty serial and the full number.
            // DateOfBirth, PassportExpiryDate and a non-empty PassportNumber are required wherever
            // they are read.
            var request = new AirviaTechMakeReservationRequestDTOModel()
            {
                languageCode = "EN",
                requestDate = null,
                transactionId = inputParams.AirviaTechPriceDetailsResponse.transactionId,
                priceDetailId = inputParams.AirviaTechPriceDetailsResponse.priceDetailId,
                offerIds = [inputParams.OfferId]
                ,
                clientReference = inputParams.ReserveRequest.Reference,
                passengers = inputParams.ReserveRequest.Passengers.Select((passenger, index) => new AirviaTechPassengerDTOModel()
                {
                    passengerId = (index + 1).ToString(),
                    title = passenger.Gender.ToUpper() == "FEMALE" ? "Ms" : "Mr",
                    name = passenger.FirstName,
                    surname = passenger.LastName,
                    birthdate = passenger.DateOfBirth!.Value.ToString("yyyy-MM-dd"),
                    genderType = passenger.Gender.ToUpper() == "FEMALE" ? "F" : "M",
                    personType = passenger.Type.ToUpper() == "ADL" ? "ADT" : passenger.Type.ToUpper(),
                    milesNumbers = null,
                    identityNumber = isSameCountryCodes && originCountryCode == passenger.PlaceOfBirth ? passenger.IdentityNumber : null,
                    citizenshipCountry = passenger.PlaceOfBirth,
                    hesCode = null,
                    passportInfo = isSameCountryCodes && originCountryCode == passenger.PlaceOfBirth ? null :
                    new AirviaTechPassportInfoDTOModel()
                    {
                        serial = char.IsLetter(passenger.PassportNumber[0]) ? passenger.PassportNumber[0].ToString() : "",
                        number = !char.IsLetter(passenger.PassportNumber[0]) ? passenger.PassportNumber : passenger.PassportNumber[1..],
                        expireDate = passenger.PassportExpiryDate!.Value.ToString("yyyy-MM-dd"),
                        issueCountry = passenger.PlaceOfIssue
                    }
                }).ToList(),

                contact = new AirviaTechContactDTOModel()
                {
                    name = inputParams.ReserveRequest.Passengers.First().FirstName,
                    surname = inputParams.ReserveRequest.Passengers.First().LastName,
                    languagePreference = "EN",
                    phone = new AirviaTechPhoneDTOModel()
                    {
                        countryCode = 90,
                        areaCode = "555",
                        phoneNumber = "0000000"
                    },
                    email = "sales@travel-agency.example"
                }
            };

            // The rest client also receives the booking's ReservationID and ClientProvider
            // alongside the mapped request.
            return await _airviaTechMakeReservationRestClient.SendRequest(request, inputParams.ReserveRequest.ReservationID, inputParams.ClientProvider);
        }
    }
}

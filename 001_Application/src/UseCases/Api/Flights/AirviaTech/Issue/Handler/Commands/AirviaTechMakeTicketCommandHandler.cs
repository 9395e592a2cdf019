/*
 * Builds an AirviaTech make-ticket request from a stored reservation and sends it through the
 * make-ticket REST client. The three offer identifiers are unpacked from ReservationIDEx.
 * Passenger records are mapped to the provider's passenger shape. Whether a passenger travels on a
 * national identity number or on passport data depends on the country codes of the first flight
 * group's airports, which come from the airports memory cache.
 */
using Application.Contracts.Application.MemoryCache.Shared;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.DTOs.Api.Flights.AirviaTech.Issue.MakeTicket;
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Issue.Handler.Commands
{
    public class AirviaTechMakeTicketCommandHandler
        : IRequestHandler<AirviaTechMakeTicketCommand, ApiResponse<AirviaTechIssueResponseDTOModel>>
    {
        private readonly IAirviaTechMakeTicketRestClient _airviaTechMakeTicketRestClient;
        private IAirportsMemoryCache _airportsMemoryCache;

        public AirviaTechMakeTicketCommandHandler(
            IAirviaTechMakeTicketRestClient airviaTechMakeTicketRestClient, IAirportsMemoryCache airportsMemoryCache)
        {
            _airviaTechMakeTicketRestClient = airviaTechMakeTicketRestClient;
            _airportsMemoryCache = airportsMemoryCache;
        }

        public async Task<ApiResponse<AirviaTechIssueResponseDTOModel>> Handle(AirviaTechMakeTicketCommand inputParams, CancellationToken cancellationToken)
        {
            // Only the first proposal group's origin and destination are looked up. The cache must
            // return an airport for both codes, because CountryCode is read without a null check.
            var originCountyCode = (await _airportsMemoryCache.Find(inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.First().OriginCode)).CountryCode;
            var destinationCountryCode = (await _airportsMemoryCache.Find(inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.First().DestinationCode))                .CountryCode;
            // A journey counts as domestic only when both airports share a country code, which
            // decides the document type per passenger.
            var isSameCountryCodes = originCountyCode == destinationCountryCode;

            // ReservationIDEx must hold at least three '&'-separated parts: transactionId,
            // priceDetailId and the single offer id. For example, "T1 & P2 & O3" gives "T1", "P2"
            // and ["O3"]. Passenger ids are 1-based positions in the list. Any gender other than
            // FEMALE, in any case, maps to Mr/M, and the age type ADL becomes ADT. A passenger
            // born in the origin country on a domestic journey sends DocumentNumber as the
            // identity number. Everyone else sends passport data, where a leading letter is split
            // off as the serial: "U1234567" gives serial "U" and number "1234567". DateOfBirth
            // must be set, as must a non-empty DocumentNumber and PassportExpiryDate when passport
            // data is built. Contact uses the first passenger's name with a fixed phone and email.
            var makeTicketRequest = new AirviaTechMakeTicketRequestDTOModel()
            {
                languageCode = "EN",
                requestDate = null,
                transactionId = inputParams.ReserveRequest.ReservationIDEx.Split('&')[0].Trim(),
                priceDetailId = inputParams.ReserveRequest.ReservationIDEx.Split('&')[1].Trim(),
                offerIds = [inputParams.ReserveRequest.ReservationIDEx.Split('&')[2].Trim()],
                clientReference = inputParams.ReserveRequest.Reference,
                passengers = inputParams.ReserveRequest.RequestPassengers.Select((passenger, index) => new AirviaTechPassengerDTOModel()
                {
                    passengerId = (index + 1).ToString(),
                    title = passenger.Gender.ToUpper() == "FEMALE" ? "Ms" : "Mr",
                    name = passenger.FirstName_EN,
                    surname = passenger.LastName_EN,
                    birthdate = passenger.DateOfBirth.Value.ToString("yyyy-MM-dd"),
                    genderType = passenger.Gender.ToUpper() == "FEMALE" ? "F" : "M",
                    personType = passenger.AgeType.ToUpper() == "ADL" ? "ADT" : passenger.AgeType.ToUpper(),
                    milesNumbers = null,
                    identityNumber = isSameCountryCodes && originCountyCode == passenger.PlaceOfBirth ? passenger.DocumentNumber : null,
                    citizenshipCountry = passenger.PlaceOfBirth,
                    hesCode = null,
                    passportInfo = isSameCountryCodes && originCountyCode == passenger.PlaceOfBirth ? null : new AirviaTechPassportInfoDTOModel()
                    {
                        serial = char.IsLetter(passenger.DocumentNumber[0]) ? passenger.DocumentNumber[0].ToString() : "",
                        number = char.IsLetter(passenger.DocumentNumber[0]) ? passenger.DocumentNumber[1..] : passenger.DocumentNumber,
                        expireDate = passenger.PassportExpiryDate.Value.ToString("yyyy-MM-dd"),
                        issueCountry = passenger.PlaceOfIssue,
                    },
                }).ToList(),

                contact = new AirviaTechContactDTOModel()
                {
                    name = inputParams.ReserveRequest.RequestPassengers.First().FirstName_EN,
                    surname = inputParams.ReserveRequest.RequestPassengers.First().LastName_EN,
                    languagePreference = "EN",
                    phone = new AirviaTechPhoneDTOModel()
                    {
                        countryCode = 90,
                        areaCode = "555",
                        phoneNumber = "5550100"
                    },
                    email = "sales@travel-agency.example"
                }

            };

            // The reservation id and client provider are passed alongside the request for the
            // client to use.
            return await _airviaTechMakeTicketRestClient.SendRequest(makeTicketRequest, inputParams.ReserveRequest.ReservationID, inputParams.ClientProvider);
        }
    }
}

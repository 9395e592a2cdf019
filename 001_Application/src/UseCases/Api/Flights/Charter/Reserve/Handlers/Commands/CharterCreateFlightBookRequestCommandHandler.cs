/*
 * Turns a search proposal plus a customer booking request into the charter flight-book body. The
 * proposal's FlightProposalReferenceEx is decoded into a trip key and offer keys, contact data
 * comes from the booking request, and each passenger is remapped field by field.
 */
using Application.DTOs.Api.Flights.Charter.Reserve.FlightBook;
using Application.UseCases.Api.Flights.Charter.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Reserve.Handlers.Commands
{
    internal class CharterCreateFlightBookRequestCommandHandler : IRequestHandler<CharterCreateFlightBookRequestCommand, CharterFlightBookRequestDTOModel>
    {
        public Task<CharterFlightBookRequestDTOModel> Handle(CharterCreateFlightBookRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Decoding runs first, so a malformed reference throws FormatException before any part
            // of the body is built.
            var decodedResult = DecodeProviderReferenceId(inputParams.flightSearchProposal.FlightProposalReferenceEx);

            // Passenger type "ADL" is sent as "ADT" and any other type passes through unchanged;
            // dates use yyyy-MM-dd, and a null birth or passport expiry date stays null through
            // the ?. call.
            return Task.FromResult(new CharterFlightBookRequestDTOModel
            {
                TripKey = decodedResult.tripKey,
                OfferKeys = decodedResult.offerKeys,
                ContactInfo = new CharterFlightBookRequestContactInfoDTOModel
                {
                    Email = inputParams.reserveRequest.Email,
                    PhoneNumber = inputParams.reserveRequest.Mobile,
                },
                Passengers = inputParams.reserveRequest.Passengers.Select(p => new CharterFlightBookRequestPassengerDTOModel
                {
                    Gender = p.Gender,
                    FirstName = p.FirstName,
                    LastName = p.LastName,
                    DateOfBirth = p.DateOfBirth?.ToString("yyyy-MM-dd"),
                    PassengerType = p.Type == "ADL" ? "ADT" : p.Type,
                    Nationality = p.PlaceOfBirth,
                    NationalID = p.IdentityNumber,
                    PassportInfo = new CharterFlightBookRequestPassportInfoDTOModel
                    {
                        Number = p.PassportNumber,
                        ExpiryDate = p.PassportExpiryDate?.ToString("yyyy-MM-dd"),
                        IssueCountry = p.PlaceOfIssue
                    }
                })
                .ToList()
            });
        }

        /// <summary>
        /// Expects "tripGuid|offerGuid1&amp;offerGuid2": splitting "T|A&amp;B" yields trip key T
        /// and offer keys [A, B].
        /// </summary>
        private (Guid tripKey, List<Guid> offerKeys) DecodeProviderReferenceId(string providerReferenceId)
        {
            // Split the combined string into its parts
            var parts = providerReferenceId.Split('|');

            // Exactly one '|' is accepted; "T" alone or "T|A|B" gives a part count other than two
            // and is rejected.
            if (parts.Length != 2)
            {
                throw new FormatException("Invalid ProviderReferenceId format");
            }

            var tripKeyPart = parts[0];
            var offerKeysPart = parts[1];

            // Split the offer keys by delimiter and parse them back into GUIDs
            var offerKeysList = offerKeysPart.Split('&', StringSplitOptions.RemoveEmptyEntries).ToList();
            var offerKeys = new List<Guid>();

            // Empty pieces from "&&" or a trailing '&' were dropped by RemoveEmptyEntries, so
            // "T|A&&B&" still yields two keys and "T|" yields none; a non-GUID piece makes
            // Guid.Parse throw FormatException.
            foreach (var offerKeyStr in offerKeysList)
            {
                offerKeys.Add(Guid.Parse(offerKeyStr));
            }

            return (Guid.Parse(tripKeyPart), offerKeys);
        }
    }
}

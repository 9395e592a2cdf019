/*
 * Validates and normalizes a booking request before reservation. Contact fields are cleaned and
 * the proposal IDs, contact lengths and passenger list are checked as a whole. A single
 * FlightProposalID is folded into the FlightProposalIDs list. Each passenger is then checked field
 * by field, stopping at the first bad field, and valid passengers are rewritten into canonical
 * form. Finally passengers are sorted by type and the request gets a new ReservationID and
 * Reference. Errors throw InvalidInputParametersException or InvalidPassengerParametersException,
 * and the request is changed in place and returned.
 */
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.Enums.Shared;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using Application.Utilities;
using MediatR;
using System.Text.RegularExpressions;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Handlers.Commands
{
    public class ValidateAndInitialFlightReserveRequestCommandHandler
        : IRequestHandler<ValidateAndInitialFlightReserveRequestCommand, BookingRequestDTOModel>
    {
        public Task<BookingRequestDTOModel> Handle(ValidateAndInitialFlightReserveRequestCommand inputParams, CancellationToken cancellationToken)
        {
            inputParams.Request.Email = inputParams.Request.Email?.Trim().Replace(" ", "");
            inputParams.Request.Mobile = inputParams.Request.Mobile?.Trim().Replace(" ", "");
            // Phone is always replaced by the cleaned Mobile, whatever the caller sent.
            inputParams.Request.Phone = inputParams.Request.Mobile;

            // Exactly one proposal shape is accepted. Either FlightProposalID is a valid GUID and
            // the list is null, or FlightProposalID is null and the list holds one or two entries
            // that all parse as GUIDs. Both present or both missing throws. Email must be 8–100
            // characters and Mobile 10–20 characters; null fails because a lifted comparison with
            // null is false. At least one passenger is required.
            if (((inputParams.Request.FlightProposalID != null && Guid.TryParse(inputParams.Request.FlightProposalID, out _) && inputParams.Request.FlightProposalIDs == null)
                || (inputParams.Request.FlightProposalID == null && inputParams.Request.FlightProposalIDs != null && (inputParams.Request.FlightProposalIDs.Count == 1 || inputParams.Request.FlightProposalIDs.Count == 2)))
                && (inputParams.Request.FlightProposalIDs == null || (inputParams.Request.FlightProposalIDs != null && inputParams.Request.FlightProposalIDs.Count > 0 && Guid.TryParse(inputParams.Request.FlightProposalIDs[0], out _)))
                && (inputParams.Request.FlightProposalIDs == null || (inputParams.Request.FlightProposalIDs != null && (inputParams.Request.FlightProposalIDs.Count == 1 || (inputParams.Request.FlightProposalIDs.Count == 2 && Guid.TryParse(inputParams.Request.FlightProposalIDs[1], out _)))))
                && (inputParams.Request.Email?.Length >= 8)
                && (inputParams.Request.Email?.Length <= 100)
                && (inputParams.Request.Mobile?.Length >= 10)
                && (inputParams.Request.Mobile?.Length <= 20)
                && (inputParams.Request.Passengers != null)
                && (inputParams.Request.Passengers.Count > 0))
            {
                // The single ID is moved into the list and cleared, so later code only needs to
                // read FlightProposalIDs.
                if (inputParams.Request.FlightProposalID != null && Guid.TryParse(inputParams.Request.FlightProposalID, out _) && inputParams.Request.FlightProposalIDs == null)
                {
                    inputParams.Request.FlightProposalIDs = new List<string> { inputParams.Request.FlightProposalID };
                    inputParams.Request.FlightProposalID = null;
                }
            }
            else
            {
                throw new InvalidInputParametersException();
            }

            // CorrectParams carries through the checks: each check runs only if the earlier ones
            // passed, so ErrorMessage holds the first failure. passengerNumber is 1-based for
            // messages.
            var CorrectParams = true;
            var ErrorMessage = "";
            var passengerNumber = 1;

            foreach (var passenger in inputParams.Request.Passengers)
            {
                //...Type...//
                CorrectParams = !string.IsNullOrEmpty(passenger.Type) && Objects.Shared.StaticVariables.TravelerTypes.Contains(passenger.Type.ToUpper() + ",");
                if (!CorrectParams)
                    ErrorMessage = $"The 'Type' of passenger {passengerNumber} is invalid";

                //...Gender...//
                if (CorrectParams)
                {
                    CorrectParams = !string.IsNullOrEmpty(passenger.Gender) && Objects.Shared.StaticVariables.TravelerGenders.Contains(passenger.Gender.ToUpper() + ",");
                    if (!CorrectParams)
                        ErrorMessage = $"The 'Gender' of passenger {passengerNumber} is invalid";
                }

                //...FirstName...//
                if (CorrectParams)
                {
                    // The trimmed name must be 2–50 characters of ASCII letters and whitespace. A
                    // null name fails on the length test, and && then keeps a null from reaching
                    // Regex.IsMatch.
                    CorrectParams = passenger.FirstName?.Trim().Length >= 2
                                 && passenger.FirstName?.Trim().Length <= 50
                                 && Regex.IsMatch(passenger.FirstName?.Trim(), @"^([a-zA-Z]|\s)+$");
                    if (!CorrectParams)
                        ErrorMessage = $"The 'FirstName' of passenger {passengerNumber} is invalid";
                }
                //...LastName...//
                if (CorrectParams)
                {
                    CorrectParams = passenger.LastName?.Trim().Length >= 2
                                 && passenger.LastName?.Trim().Length <= 50
                                 && Regex.IsMatch(passenger.LastName?.Trim(), @"^([a-zA-Z]|\s)+$");
                    if (!CorrectParams)
                        ErrorMessage = $"The 'LastName' of passenger {passengerNumber} is invalid";
                }
                //...DateOfBirth...//
                if (CorrectParams)
                {
                    // Must be strictly before today. A null date compares false and fails.
                    CorrectParams = passenger.DateOfBirth < DateTime.Today;
                    if (!CorrectParams)
                        ErrorMessage = $"The 'DateOfBirth' of passenger {passengerNumber} is invalid";
                }
                //...PlaceOfBirth...//
                if (CorrectParams)
                {
                    // Exactly two ASCII letters after trimming: " de " passes and is later stored
                    // as "DE".
                    CorrectParams = passenger.PlaceOfBirth?.Trim().Length == 2
                                 && Regex.IsMatch(passenger.PlaceOfBirth?.Trim(), @"^([a-zA-Z])+$");
                    if (!CorrectParams)
                        ErrorMessage = $"The 'PlaceOfBirth' of passenger {passengerNumber} is invalid";
                }

                //...Passport/Identity...//
                var passportExists = false;
                if (CorrectParams)
                {
                    // Any non-blank PassportNumber marks the passenger as a passport holder. The
                    // expiry must then be after today and the place of issue must be two letters.
                    // Without a passport, the identity check accepts blank values, and any
                    // non-blank value passes IsValidIdentityNo, so this branch does not reject.
                    passportExists = IsValidPassportNo(passenger.PassportNumber);
                    if (passportExists)
                    {
                        CorrectParams = passenger.PassportExpiryDate > DateTime.Today;
                        if (!CorrectParams)
                            ErrorMessage = $"The 'PassportExpiryDate' of passenger {passengerNumber} is invalid";
                        if (CorrectParams)
                        {
                            CorrectParams = passenger.PlaceOfIssue?.Trim().Length == 2
                                         && Regex.IsMatch(passenger.PlaceOfIssue?.Trim(), @"^([a-zA-Z])+$");
                            if (!CorrectParams)
                                ErrorMessage = $"The 'PlaceOfIssue' of passenger {passengerNumber} is invalid";
                        }
                    }
                    else
                    {
                        CorrectParams = string.IsNullOrWhiteSpace(passenger.IdentityNumber) || IsValidIdentityNo(passenger.IdentityNumber);
                        if (!CorrectParams)
                            ErrorMessage = $"The 'PassportNumber/IdentityNumber' of passenger {passengerNumber} is invalid";
                    }
                }

                // Stops at the first invalid passenger. That passenger is not normalized and later
                // passengers are not examined.
                if (!CorrectParams)
                    break;

                // Only values that passed the checks above reach here. Gender becomes "Female" for
                // any casing of FEMALE and "Male" for every other allowed value.
                passenger.Type = passenger.Type.ToUpper();
                passenger.Gender = passenger.Gender.ToUpper() == "FEMALE" ? "Female" : "Male";
                passenger.FirstName = passenger.FirstName.Trim();
                passenger.LastName = passenger.LastName.Trim();
                passenger.DateOfBirth = passenger.DateOfBirth.Value.Date;
                passenger.PlaceOfBirth = passenger.PlaceOfBirth?.Trim().ToUpper();

                // Only one document kind is kept: passport holders lose IdentityNumber, and
                // everyone else loses all passport fields.
                if (passportExists)
                {
                    passenger.PassportNumber = passenger.PassportNumber.Trim().ToUpper();
                    passenger.PassportExpiryDate = passenger.PassportExpiryDate.Value.Date;
                    passenger.PlaceOfIssue = passenger.PlaceOfIssue.Trim().ToUpper();

                    passenger.IdentityNumber = null;
                }
                else
                {
                    passenger.PassportNumber = null;
                    passenger.PassportExpiryDate = null;
                    passenger.PlaceOfIssue = null;

                    passenger.IdentityNumber = passenger.IdentityNumber?.Trim().ToUpper();
                }

                passengerNumber++;
            }
            // The flag is re-checked after the loop because a break leaves it false, and this is
            // where the stored message is reported.
            if (!CorrectParams)
            {
                throw new InvalidPassengerParametersException(ErrorMessage);
            }

            // LINQ OrderBy is stable, so passengers of the same type keep their submitted order.
            inputParams.Request.Passengers = inputParams.Request.Passengers.OrderBy(p => p.Type).ToList();
            inputParams.Request.ReservationID = Guid.NewGuid().ToString();
            // Reference is 4 capital letters followed by 6 digits, such as "ABCD123456". Nothing
            // here checks it for uniqueness.
            inputParams.Request.Reference = RandomStringGenerator.Generate(RandomStringType.CapitalLetters, 4) + RandomStringGenerator.Generate(RandomStringType.Digits, 6);

            return Task.FromResult(inputParams.Request);
        }

        /// <summary>
        /// A passport number is valid when it is not null, empty or whitespace; no format is
        /// checked.
        /// </summary>
        private bool IsValidPassportNo(string PassportNo)
        {
            return !string.IsNullOrWhiteSpace(PassportNo?.Trim());
        }
        private bool IsValidIdentityNo(string IdentityNo)
        {
            return !string.IsNullOrWhiteSpace(IdentityNo?.Trim());
        }
    }
}

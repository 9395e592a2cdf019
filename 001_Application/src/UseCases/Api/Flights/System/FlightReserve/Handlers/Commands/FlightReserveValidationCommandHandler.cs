/*
 * Checks a reservation request against the search it came from and fills in missing passenger
 * documents, throwing on the first failed rule. Passenger counts, the 20-minute search age, and
 * client and provider credit are checked first. Then the airports cache resolves the countries of
 * the first proposal's first group. Passengers with neither passport nor identity number get
 * placeholder documents on a same-country flight and are rejected otherwise, with the request's
 * passenger objects changed in place.
 */
using Application.Contracts.Application.MemoryCache.Shared;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.Exceptions;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using Domain.MongoModels.Bookings;
using Domain.MongoModels.Logs;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Handlers.Commands
{
    class FlightReserveValidationCommandHandler : IRequestHandler<FlightReserveValidationCommand, Unit>
    {
        IAirportsMemoryCache _airportsMemoryCache;
        public FlightReserveValidationCommandHandler(IAirportsMemoryCache airportsMemoryCache)
        {
            _airportsMemoryCache = airportsMemoryCache;
        }

        public async Task<Unit> Handle(FlightReserveValidationCommand inputParams, CancellationToken cancellationToken)
        {
            // Type is upper-cased first, so "adl" counts as an adult; any other type falls in none
            // of the three counts.
            if (inputParams.Request.Passengers.Where(c => c.Type.ToUpper() == "ADL").Count() != inputParams.FlightSearch.AdultCount)
                throw new MismatchAdultCountException("");

            if (inputParams.Request.Passengers.Where(c => c.Type.ToUpper() == "CHD").Count() != inputParams.FlightSearch.ChildCount)
                throw new MismatchChildCountException("");

            if (inputParams.Request.Passengers.Where(c => c.Type.ToUpper() == "INF").Count() != inputParams.FlightSearch.InfantCount)
                throw new MismatchInfantCountException("");

            // RegDateTime must be in UTC to compare with UtcNow; a search exactly 20 minutes old
            // still passes.
            if (DateTime.UtcNow.Subtract(inputParams.FlightSearch.RegDateTime).TotalMinutes > 20)
                throw new SearchExpiredException("");

            // Fails when the balance does not cover the summed TotalPrice and the credit limit has
            // an expiration date that is already reached; a null expiration date never fails here.
            if (inputParams.ClientProvider.Client.CreditAmount < inputParams.FlightSearchProposals.Sum(c => c.TotalPrice)
                && (inputParams.ClientProvider.Client.CreditLimitExpirationDate.HasValue && inputParams.ClientProvider.Client.CreditLimitExpirationDate.Value <= DateTime.UtcNow))
                throw new InsufficientCreditException("| Credit: " + inputParams.ClientProvider.Client.CreditAmount.ToString("#,##0.00") + " " + inputParams.ClientProvider.Client.Currency.Code);

            // With a usable limit, the balance plus the limit must cover the total, e.g. balance
            // 100, limit 50 and total 140 pass, while a total of 160 throws.
            if (inputParams.ClientProvider.Client.CreditAmount < inputParams.FlightSearchProposals.Sum(c => c.TotalPrice)
                   && (inputParams.ClientProvider.Client.CreditAmount + inputParams.ClientProvider.Client.CreditLimit) < inputParams.FlightSearchProposals.Sum(c => c.TotalPrice))
                throw new InsufficientCreditException("| Credit: " + inputParams.ClientProvider.Client.CreditAmount.ToString("#,##0.00") + " " + inputParams.ClientProvider.Client.Currency.Code);

            if (!inputParams.ClientProvider.Provider.IsMultiCurrency && inputParams.ClientProvider.Provider.CreditAmount < inputParams.FlightSearchProposals.Sum(c => c.TotalFareRef))
                throw new InsufficientCreditException("| Credit: (-1)");

            // Only the first proposal's first group decides the countries, so later legs of the
            // trip play no part in isInternalFlight.
            var originCountryCode = (await _airportsMemoryCache.Find(inputParams.FlightSearchProposals.First().FlightSearchProposalGroups.First().OriginCode)).CountryCode;
            var destinationCountryCode = (await _airportsMemoryCache.Find(inputParams.FlightSearchProposals.First().FlightSearchProposalGroups.First().DestinationCode)).CountryCode;

            bool isInternalFlight = originCountryCode == destinationCountryCode;
            var index = 1;
            foreach (var passenger in inputParams.Request.Passengers)
            {
                bool _validPass = false;
                // Passengers with either document number present are left untouched and never
                // rejected.
                if (string.IsNullOrWhiteSpace(passenger.PassportNumber) && string.IsNullOrWhiteSpace(passenger.IdentityNumber))
                {
                    if (isInternalFlight)
                    {
                        // A passenger born in the origin country gets a fixed identity number and
                        // no passport; anyone else gets a fixed passport number valid for five
                        // years, issued at their PlaceOfBirth.
                        if (passenger.PlaceOfBirth == originCountryCode)
                        {
                            passenger.PassportNumber = null;
                            passenger.PassportExpiryDate = null;
                            passenger.PlaceOfIssue = null;
                            passenger.IdentityNumber = "00000";
                        }
                        else
                        {
                            passenger.PassportNumber = "00000";
                            passenger.PassportExpiryDate = DateTime.Today.AddYears(5).Date;
                            passenger.PlaceOfIssue = passenger.PlaceOfBirth;
                            passenger.IdentityNumber = null;
                        }
                        _validPass = true;
                    }
                    // _validPass is set only on the internal branch, so a passenger without
                    // documents on an international flight always throws; index counts every
                    // passenger from 1.
                    if (!_validPass)
                        throw new InvalidPassengerParametersException($"The 'PassportNumber/IdentityNumber' of passenger {index} is invalid");
                }
                index++;
            }
            return Unit.Value;
        }
    }
}

/*
 * Validates a flight search request against the calling client and fills in defaults in place,
 * then returns the same instance. The steps run in order: the client check, default options, the
 * bounds on the pending-issuance wait, the timeout, passenger counts, the overall shape, each leg,
 * and finally the date order of two legs. Any failure throws, and values normalized before the
 * throw stay on the request.
 */
using MediatR;
using Microsoft.Extensions.Options;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.Exceptions.Api;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands;

public class ValidateAndInitialFlightSearchRequestCommandHandler : IRequestHandler<ValidateAndInitialFlightSearchRequestCommand, FlightSearchRequestDTOModel>
{
    private readonly IOptions<AppConfig> _appConfig;

    public ValidateAndInitialFlightSearchRequestCommandHandler(IOptions<AppConfig> appConfig)
    {
        _appConfig = appConfig;
    }

    public Task<FlightSearchRequestDTOModel> Handle(ValidateAndInitialFlightSearchRequestCommand inputParams, CancellationToken cancellationToken)
    {
        #region ValidateStart

        // Runs first because the timeout default below reads client.Timeout.
        if (inputParams.client == null || !inputParams.client.IsActive)
        {
            throw new UnauthorizedException("");
        }

        // A request without options gets a default object, so later reads of Options need no null
        // checks.
        if (inputParams.request.Options == null)
        {
            inputParams.request.Options = new OptionDTOModel
            {
                Airlines = new(),
                TimeOut = 0,
                GetRoundTripsBySeperatedIfAvailable = false,
                IncludePendingIssuance = false,
                MaxPendingIssuanceWait = null,
            };
        }

        // Checked only when pending issuance is on and a wait is given: 4 or 301 throws, while 5
        // and 300 pass.
        if (inputParams.request.Options.IncludePendingIssuance && inputParams.request.Options.MaxPendingIssuanceWait != null && (inputParams.request.Options.MaxPendingIssuanceWait < 5 || inputParams.request.Options.MaxPendingIssuanceWait > 300))
            throw new InvalidInputParametersException("");

        // A value of zero or less, or above 90000, is replaced by client.Timeout times 1000. For
        // example, 0 with a client timeout of 30 becomes 30000, while 45000 is kept.
        inputParams.request.Options.TimeOut = inputParams.request.Options.TimeOut <= 0 || inputParams.request.Options.TimeOut > 90000 ? (inputParams.client.Timeout * 1000) : inputParams.request.Options.TimeOut;

        // Null counts become 0, so a request with no adult count then fails the Adult <= 0 check
        // below.
        if (inputParams.request.Adult == null)
        { inputParams.request.Adult = 0; }

        if (inputParams.request.Child == null)
        { inputParams.request.Child = 0; }

        if (inputParams.request.Infant == null)
        { inputParams.request.Infant = 0; }

        // Requires one or two legs, at least one adult, no more infants than adults, and at most
        // nine travellers. For example, 2 adults, 3 children and 4 infants total 9 but still fail,
        // because the infants outnumber the adults.
        if (
            inputParams.request.OriginDestinations == null ||
            !inputParams.request.OriginDestinations.Any() ||
            (inputParams.request.OriginDestinations.Count() > 2) ||
            inputParams.request.Adult <= 0 ||
            inputParams.request.Adult < inputParams.request.Infant ||
            inputParams.request.Adult + inputParams.request.Child + inputParams.request.Infant > 9
        )
            throw new InvalidInputParametersException("");

        var isValid = true;
        foreach (var od in inputParams.request.OriginDestinations)
        {
            od.Origin = od.Origin?.ToUpper();
            od.Destination = od.Destination?.ToUpper();

            od.OriginIsCity ??= true;
            od.DestinationIsCity ??= true;
            // A missing date becomes today, and any time part is dropped so the past-date check
            // compares whole days.
            if (od.DepartureDate == null)
                od.DepartureDate = DateTime.Today;
            else
				od.DepartureDate = od.DepartureDate.Value.Date;

            // Each leg needs differing three-letter codes, upper-cased above, and a date not
            // before today; the first leg that fails ends the loop.
            if (!(
                od.Origin?.Length == 3 &&
                od.Destination?.Length == 3 &&
                od.Origin != od.Destination &&
                od.DepartureDate.Value.Date >= DateTime.Today))
            { isValid = false; break; }
        }
        if (!isValid)
            throw new InvalidInputParametersException("");

        isValid = true;
        // With two legs the first may not depart after the second; legs on the same day pass.
        if (inputParams.request.OriginDestinations.Count() == 2)
        {
            if (inputParams.request.OriginDestinations.First().DepartureDate.Value.Date > inputParams.request.OriginDestinations.Last().DepartureDate.Value.Date)
                isValid = false;
        }
        if (!isValid)
            throw new InvalidInputParametersException("");

        #endregion ValidateEnd

        return Task.FromResult(inputParams.request);
    }
}

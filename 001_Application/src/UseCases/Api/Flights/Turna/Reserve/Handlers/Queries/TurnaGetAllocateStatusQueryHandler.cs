/*
 * Decides whether a Turna allocate result is usable for booking. A failed call is reported as
 * invalid with no error code. A price that differs from the reference total by the configured
 * passenger price-change limit is invalid with FM205. Any other case is valid.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.System.Shared;
using Application.Enums.Api;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Turna.Reserve.Queries;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Handlers.Queries;
public class TurnaGetAllocateStatusQueryHandler : IRequestHandler<TurnaGetAllocateStatusQuery, FlightValidateStatusDTOModel>
{
    private readonly IFlightUtilities _flightUtilities;
    private readonly IOptions<AppConfig> _appConfig;
    public TurnaGetAllocateStatusQueryHandler(IFlightUtilities flightUtilities,
                                              IOptions<AppConfig> appConfig)
    {
        _flightUtilities = flightUtilities;
        _appConfig = appConfig;
    }

    public Task<FlightValidateStatusDTOModel> Handle(TurnaGetAllocateStatusQuery inputParams, CancellationToken cancellationToken)
    {
        // Failure is checked first, so Response and Products are read only on a successful call.
        if (!inputParams.turnaAllocateResponse.IsSuccess)
        {
            return Task.FromResult(new FlightValidateStatusDTOModel
            {
                IsValid = false,
                FlightErrorCode = null
            });
        }

        // The new price is the sum of PriceSummary.TotalFare over all returned products. For
        // example, fares of 120 and 80 give 200, which is passed to IsPriceChanged together with
        // totalPriceRef and the configured limit.
        if (_flightUtilities.IsPriceChanged(inputParams.turnaAllocateResponse.Response.Products.Sum(c => c.PriceSummary.TotalFare), inputParams.totalPriceRef, (decimal)_appConfig.Value.PAXPriceChangeLimit))
        {
            return Task.FromResult(new FlightValidateStatusDTOModel
            {
                IsValid = false,
                FlightErrorCode = FlightErrorCode.FM205
            });
        }
        
        return Task.FromResult(new FlightValidateStatusDTOModel
        {
            IsValid = true,
            FlightErrorCode = null
        });
    }
}

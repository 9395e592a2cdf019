/*
 * Decides whether a provider payment response lets issuing continue, and reports the outcome as a
 * FlightValidateStatusDTOModel instead of throwing. A failed response is invalid with no error
 * code. A successful one has its fares compared with the reference total through
 * IFlightUtilities.IsPriceChanged and the configured PAXPriceChangeLimit, and a change yields
 * FM205. The result is valid only when both checks pass.
 */
using Application.DTOs.Api.Flights.System.Shared;
using Application.Enums.Api;
using Application.Extentions.Shared;
using Application.UseCases.Api.Flights.Turna.Issue.Queries;
using Application.Objects.Shared;
using Application.Contracts.Application.Utilities.Api;
using Application.Utilities.Shared;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Api.Flights.Turna.Issue.Handler.Queries
{
    public class TurnaGetPaymentStatusQueryHandler : IRequestHandler<TurnaGetPaymentStatusQuery, FlightValidateStatusDTOModel>
    {
        private readonly IFlightUtilities _flightUtilities;
        private readonly IOptions<AppConfig> _appConfig;

        public TurnaGetPaymentStatusQueryHandler(IFlightUtilities flightUtilities, IOptions<AppConfig> appConfig)
        {
            _flightUtilities = flightUtilities;
            _appConfig = appConfig;
        }
        public Task<FlightValidateStatusDTOModel> Handle(TurnaGetPaymentStatusQuery inputParams, CancellationToken cancellationToken)
        {
            // Returning here before Response is read means the product list is never touched when
            // IsSuccess is false.
            if (!inputParams.turnaPaymentResponse.IsSuccess)
            {
                return Task.FromResult(new FlightValidateStatusDTOModel()
                {
                    IsValid = false,
                    FlightErrorCode = null
                });
            }
            // Sums TotalFare over every product; for example, products of 500 and 700 give 1200,
            // which is checked against totalPriceRef. How the limit is applied is decided inside
            // IsPriceChanged.
            if (_flightUtilities.IsPriceChanged(
                                       inputParams.turnaPaymentResponse.Response.Products.Sum(c => c.PriceSummary.TotalFare),
              inputParams.totalPriceRef, _appConfig.Value.PAXPriceChangeLimit)
            )
            {
                return Task.FromResult(new FlightValidateStatusDTOModel()
                {
                    IsValid = false,
                    FlightErrorCode = FlightErrorCode.FM205
                });
            }
            return Task.FromResult(new FlightValidateStatusDTOModel()
            {
                IsValid = true,
                FlightErrorCode = null
            });
        }
    }
}

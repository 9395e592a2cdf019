/*
 * Carries the input for the payment status check: the provider's wrapped payment response and the
 * reference total that its summed product fares are compared against.
 */
using Application.DTOs.Api.Flights.System.Shared;
using Application.DTOs.Api.Flights.Turna.Issue.Payment;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Issue.Queries
{
    public class TurnaGetPaymentStatusQuery : IRequest<FlightValidateStatusDTOModel>
    {
        public ApiResponse<TurnaPaymentResponseDTOModel> turnaPaymentResponse { get; set; }
        public decimal totalPriceRef { get; set; }
    }
}

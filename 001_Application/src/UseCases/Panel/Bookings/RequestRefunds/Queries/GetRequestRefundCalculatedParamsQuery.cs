/*
 * A MediatR query that carries a refund request model and returns its calculated refund results.
 */
using Application.DTOs.Panel.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Queries;

public class GetRequestRefundCalculatedParamsQuery :
    IRequest<RequestRefundCalculationResultsDTOModel>
{
    public RequestRefundsDTOModel Request { get; set; } = null!;
}

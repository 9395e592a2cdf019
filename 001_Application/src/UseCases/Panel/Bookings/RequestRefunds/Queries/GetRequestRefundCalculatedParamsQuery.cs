using Application.Enums.Providers;
using Application.DTOs.Panel.Bookings;
using Application.Objects.Base.Sys;
using MediatR;
using Application.DTOs.Panel.Providers;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Queries;

/// <summary>
/// Asks for refund amounts calculated from the given refund data, without persisting anything.
/// </summary>
public class GetRequestRefundCalculatedParamsQuery :
    IRequest<RequestRefundCalculationResultsDTOModel>
{
    public RequestRefundsDTOModel Request { get; set; } = null!;
}

/*
 * MediatR command with price details, whose TempRequestId selects the record, and the id of the
 * user making the change.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Commands;

public class UpdateTempRequestPriceDetailsCommand : IRequest<SysResult>
{
    public TempRequestPriceDetailsDTOModel Request { get; set; }

    public int CurrentUserId { get; set; }
}

/*
 * MediatR command with one general-information DTO, whose TempRequestId picks the record, and the
 * acting user's id for ModUserId.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Commands;

public class UpdateTempRequestGeneralInformationCommand : IRequest<SysResult>
{
    public TempRequestGeneralInformationDTOModel Request { get; set; }

    public int CurrentUserId { get; set; }
}

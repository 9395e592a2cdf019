/*
 * MediatR command with one passenger DTO per traveller; the handler finds the record through the
 * first entry's TempRequestId.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Commands;

public class UpdateTempRequestPassengersInformationCommand : IRequest<SysResult>
{
    public List<TempRequestPassengersInformationDTOModel> Request { get; set; }

    public int CurrentUserId { get; set; }
}

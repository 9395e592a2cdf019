/*
 * MediatR command with itinerary entries, the first taken as outbound and a second as inbound,
 * plus the editing user's id.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Commands;

public class UpdateTempRequestItineraryInfoCommand : IRequest<SysResult>
{
    public List<TempRequestItineraryInfoDTOModel> Request { get; set; }

    public int CurrentUserId { get; set; }
}

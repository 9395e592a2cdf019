/*
 * MediatR command carrying an add-temp-requests DTO and the acting user's id, answered with a
 * SysResult string.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Commands;

public class CreateManualTempRequestsCommand : IRequest<SysResult<string>>
{
    public AddTempRequestsDTOModel Request { get; set; }

    public int CurrentUserId { get; set; }
}

/*
 * MediatR command carrying a full temp-request DTO and the acting user's id; its handler answers
 * with the new record's id.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Commands;

public class CreateSystematicTempRequestsCommand : IRequest<SysResult<int>>
{
    public TempRequestsDTOModel TempRequest { get; set; }

    public int CurrentUserId { get; set; }
}

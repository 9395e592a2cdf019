/*
 * A MediatR command that carries a temp request model, a client credit id and the acting user id,
 * and returns an int inside SysResult.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Commands;
public class CreateManualRequestsCommand :
IRequest<SysResult<int>>
{
    public TempRequestsDTOModel TempRequest { get; set; } = null!;
    public int ClientCreditId { get; set; }
    public int CurrentUserId { get; set; }
}

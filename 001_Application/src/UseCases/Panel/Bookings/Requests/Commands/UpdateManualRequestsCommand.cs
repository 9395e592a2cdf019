/*
 * A MediatR command that carries a temp request model and the acting user id and returns a pair of
 * ints inside SysResult.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Commands;
public class UpdateManualRequestsCommand :
IRequest<SysResult<(int , int )>>
{
    public TempRequestsDTOModel TempRequest { get; set; } = null!;
    public int CurrentUserId { get; set; }
}

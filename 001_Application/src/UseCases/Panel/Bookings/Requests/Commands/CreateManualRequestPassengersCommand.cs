/*
 * A MediatR command that pairs a temp request model with the RequestId of an existing request and
 * returns a plain SysResult.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Commands;
public class CreateManualRequestPassengersCommand :
IRequest<SysResult>
{
    public int RequestId { get; set; }
    public TempRequestsDTOModel TempRequest { get; set; } = null!;
}

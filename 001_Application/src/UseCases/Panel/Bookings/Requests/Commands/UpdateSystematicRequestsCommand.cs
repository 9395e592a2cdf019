/*
 * A MediatR command that carries a systematic request model and returns a plain SysResult.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Commands;
public class UpdateSystematicRequestsCommand : IRequest<SysResult>
{

    public SystematicRequestsDTOModel Request { get; set; }

}

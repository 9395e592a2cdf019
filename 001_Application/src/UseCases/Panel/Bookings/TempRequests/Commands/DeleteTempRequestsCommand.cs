/*
 * MediatR command listing the integer ids of temp requests to remove, answered with a plain
 * SysResult.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Base;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Commands;

public class DeleteTempRequestsCommand : IRequest<SysResult>
{
    public List<IntegerIdentifierDTOModel> Request { get; set; }
}

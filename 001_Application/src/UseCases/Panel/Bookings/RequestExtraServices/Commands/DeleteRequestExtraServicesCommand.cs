/*
 * Names, by RequestId, the request whose extra-service record is removed.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestExtraServices.Commands;




public class DeleteRequestExtraServicesCommand : IRequest<SysResult<int>>
{
    public int RequestId { get; set; }
}

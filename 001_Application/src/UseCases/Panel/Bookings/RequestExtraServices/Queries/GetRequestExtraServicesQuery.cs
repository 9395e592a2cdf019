/*
 * Asks for the extra-services details of the booking identified by RequestId.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestExtraServices.Queries;


public class GetRequestExtraServicesQuery : IRequest<SysResult<RequestExtraServicesDTOModel>>
{
    public int RequestId { get; set; }
}

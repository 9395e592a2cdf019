/*
 * Carries the input for attaching extra services to an issued request. ClientCreditId must be set,
 * because the handler reads its Value.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestExtraServices.Commands;

public class CreateRequestExtraServicesCommand : IRequest<SysResult<(int requestExtraServiceId, int clientCreditId)>>
{

    public RequestExtraServicesDTOModel ViewModel { get; set; }

    public int? ClientCreditId { get; set; }

    public int CurrentUserId { get; set; }

}

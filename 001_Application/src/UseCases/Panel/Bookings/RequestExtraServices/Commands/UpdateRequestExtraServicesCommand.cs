/*
 * Carries the new extra-services amount and comment for a request, plus the id of the user making
 * the edit.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestExtraServices.Commands;

public class UpdateRequestExtraServicesCommand : IRequest<SysResult<(int requestExtraServiceId, int clientCreditId)>>
{

    public RequestExtraServicesDTOModel ViewModel { get; set; }

    public int CurrentUserId { get; set; }
}

/*
 * Asks which action the extra-services amount in Request needs against the stored proposal.
 */
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestExtraServices.Queries;

public class GetRequestExtraServicesCurdActionTypeQuery : IRequest<(CrudActionType crudActionType, int clientId)>
{
    public RequestExtraServicesDTOModel Request { get; set; }
}

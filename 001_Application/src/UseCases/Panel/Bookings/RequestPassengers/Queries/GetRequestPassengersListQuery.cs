/*
 * Carries the caller's user group, user id and passenger filters for a MediatR request that
 * returns a SysResult.
 */
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestPassengers.Queries;
public class GetRequestPassengersListQuery : IRequest<SysResult>
{
    public UserGroup userGroup { get; set; }
    public int userId { get; set; }

    public RequestPassengersFilterDTOModel filters { get; set; }
}

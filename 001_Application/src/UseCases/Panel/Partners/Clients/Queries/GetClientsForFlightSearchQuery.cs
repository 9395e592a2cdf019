/*
 * MediatR request for a flat list of client combo items, carrying the caller's user group and user
 * id.
 */
using Application.Enums.Panel;
using Application.Objects.Panel;
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Panel.Partners.Clients.Queries;

#region query
public class GetClientsForFlightSearchQuery : IRequest<SysResult<List<ComboBoxItems>>>
{
    public UserGroup userGroup { get; set; }
    public int userId { get; set; }
}
#endregion

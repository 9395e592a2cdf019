/*
 * MediatR request for grouped client combo items. userGroup decides whether all clients are listed
 * or only the client linked to userId.
 */
using Application.Enums.Panel;
using Application.Objects.Panel;
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Panel.Partners.Clients.Queries;

#region query
public class GetClientsForComboBoxQuery : IRequest<SysResult<List<ComboBoxItemGroups>>>
{
    public UserGroup userGroup { get; set; }
    public int userId { get; set; }
    public int? CityId { get; set; }
}
#endregion

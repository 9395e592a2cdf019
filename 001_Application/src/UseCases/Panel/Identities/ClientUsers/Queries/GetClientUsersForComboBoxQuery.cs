/*
 * Asks for the users of the client given by ClientId, shaped as combo-box items.
 */
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Identities.ClientUsers.Queries;

public class GetClientUsersForComboBoxQuery : IRequest<SysResult<List<ComboBoxItems>>>
{
    public int ClientId { get; set; }
}

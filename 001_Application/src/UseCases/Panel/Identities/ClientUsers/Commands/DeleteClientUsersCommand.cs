/*
 * MediatR command that carries the integer identifiers of the client users to delete.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Base;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Commands;

public class DeleteClientUsersCommand: IRequest<SysResult>
{
    public List<IntegerIdentifierDTOModel> Request { get; set; }
}    

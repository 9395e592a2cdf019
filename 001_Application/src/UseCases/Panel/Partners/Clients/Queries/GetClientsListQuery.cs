/*
 * MediatR request with no parameters for the client list, answered with an untyped SysResult.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using MediatR;
namespace Application.UseCases.Panel.Partners.Clients.Queries;

#region Query
public class GetClientsListQuery : IRequest<SysResult>
{

}
#endregion

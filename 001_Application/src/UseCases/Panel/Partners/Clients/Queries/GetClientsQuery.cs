/*
 * MediatR request for a single client selected by Id, answered with a SysResult wrapping a
 * ClientsDTOModel.
 */
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Queries;

#region Query
public class GetClientsQuery : IRequest<SysResult<ClientsDTOModel>>
{
    public int Id { get; set; }
}
#endregion

/*
 * MediatR command carrying the edited ClientsDTOModel of one client, answered with a SysResult.
 */
using Application.Objects.Panel;
using MediatR;
namespace Application.UseCases.Panel.Partners.Clients.Commands
{
    public class UpdateClientsCommand : IRequest<SysResult>
    {
        #region Properties
        public DTOs.Panel.Partners.ClientsDTOModel Request { get; set; }
        #endregion
    }
}

/*
 * MediatR command listing the integer ids of the clients to delete, answered with a SysResult.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Commands
{
    public class DeleteClientsCommand : IRequest<SysResult>
    {
        #region  Properties

        public List<IntegerIdentifierDTOModel> Request { get; set; }

        #endregion
    }
}

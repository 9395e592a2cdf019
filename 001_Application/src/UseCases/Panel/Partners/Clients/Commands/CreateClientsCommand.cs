/*
 * MediatR command wrapping one AddClientsDTOModel, which holds the new client's data and its first
 * user's data.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Commands
{
    public class CreateClientsCommand : IRequest<SysResult>
    {
        #region Properties
        public AddClientsDTOModel Request { get; set; }
        #endregion
    }
}

/*
 * Request object carrying an integer Id and a ClientProviderFindBy value, sent through MediatR and
 * answered with a SysResult.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientProviders.Queries
{
    public class GetClientProvidersListQuery : IRequest<SysResult>
    {
        #region Properties
        public int Id { get; set; }
        public ClientProviderFindBy ClientProviderFindBy { get; set; }
        #endregion
    }
}

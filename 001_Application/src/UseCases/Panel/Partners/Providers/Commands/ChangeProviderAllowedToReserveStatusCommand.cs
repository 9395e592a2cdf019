/*
 * MediatR command that carries only the Id of the provider whose allowed-to-reserve status is
 * changed. It is answered with an untyped SysResult, and the handler receiving it decides how the
 * status changes.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Providers.Handlers.Commands;
using Application.UseCases.Panel.Partners.Providers.Handlers.Queries;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.Providers.Commands;

#region Query

    public class ChangeProviderAllowedToReserveStatusCommand : IRequest<SysResult>
    {
        public int Id { get; set; }
    }

#endregion

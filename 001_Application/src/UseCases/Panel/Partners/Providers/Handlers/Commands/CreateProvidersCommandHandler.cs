/*
 * Registers a new provider after checking that its name is not already taken. The stored row takes
 * most fields from the request, while the handler fixes several of them itself. New providers
 * start inactive, allowed to reserve and without active route sync, and no event is published when
 * one is created.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Providers.Commands;
using Domain.Models.Partners;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Commands
{
    public class CreateProvidersCommandHandler : IRequestHandler<CreateProvidersCommand, SysResult>
    {
        private readonly IRepository<ProvidersModel> _repository;

        public CreateProvidersCommandHandler(IRepository<ProvidersModel> repository)
        {
            _repository = repository;
        }

        public async Task<SysResult> Handle(CreateProvidersCommand inputParams, CancellationToken cancellationToken)
        {
            // Names must be unique: any existing row with an equal Name blocks creation. This is
            // checked before the row is built.
            if (await _repository.FirstOrDefaultAsync(c => c.Name == inputParams.Request.Name) != null)
                throw new BusinessLogicErrorException(string.Format(SharedResources.ItemIsAlreadyRegistered, SharedResources.Name));

            // IsActive is forced to false, so a new provider has to be activated separately with
            // the toggle command.
            var data = new ProvidersModel
            {
                Name = inputParams.Request.Name,
                IsActive = false,
                IsMultiCurrency = inputParams.Request.IsMultiCurrency.ToBoolean(),
                CurrencyId = inputParams.Request.IsMultiCurrency.ToBoolean() ? 2 : inputParams.Request.CurrencyId,
                AgencyCode = inputParams.Request.AgencyCode,
                APIKey = inputParams.Request.APIKey,
                IsAllowedToReserve = true,
                Username = inputParams.Request.Username,
                Password = inputParams.Request.Password,
                Comment = inputParams.Request.Comment,
                ProviderTypeId = inputParams.Request.ProviderTypeId,
                ModUserId = inputParams.CurrentUserId,
                RegDateTime = DateTime.UtcNow,
                URL = inputParams.Request.URL,
                HasActiveRouteSync = false
            };

            // The row is only queued by AddAsync and is written by the SaveChangesAsync that
            // follows.
            await _repository.AddAsync(data);
            await _repository.SaveChangesAsync();

            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded
            };
        }
    }
}

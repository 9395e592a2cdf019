/*
 * Edits one client's name, timeout, active flag, credit limit and credit-limit expiry. The API
 * username, password hash, currency and comment are left as they were. After saving, it publishes
 * a ClientProviderUpdatedEvent through the mediator, but only when the active flag actually
 * changed.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Partners;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Commands;
using Domain.Models.Partners;
using MediatR;
namespace Application.UseCases.Panel.Partners.Clients.Handlers.Commands
{
    public class UpdateClientsCommandHandler : IRequestHandler<UpdateClientsCommand, SysResult>
    {
        #region Fields
        private readonly Contracts.Persistence.Shared.IRepository<ClientsModel> _repository;
        private readonly Contracts.Application.Identities.Panel.ICurrentUserContext _currentUserContext;
        private readonly MediatR.IMediator _mediator;

        #endregion

        #region Constructors
        public UpdateClientsCommandHandler(Contracts.Persistence.Shared.IRepository<ClientsModel> repository,ICurrentUserContext currentUserContext, IMediator mediator)
        {
            _repository = repository;
            _currentUserContext = currentUserContext;
            _mediator = mediator;
        }
        #endregion

        #region Methods

        public async Task<SysResult> Handle(UpdateClientsCommand request, CancellationToken cancellationToken)
        {
            var data =await _repository.SingleOrDefaultAsync(c => c.Id == request.Request.Id);
            if (data is null)
                throw new Exception(SharedResources.DataWasNotFound);

            // This check runs after the lookup, so an unknown id is reported before a negative
            // limit; zero is allowed.
            if (request.Request.CreditLimit < 0)
            {
                throw new ValidationErrorException(SharedResources.InvalidCreditLimit);
            }

            // This must be computed before IsActive is overwritten below, or the two values would
            // always match. Example: stored active and request converting to false gives true, so
            // the event is published.
            var isRunClientProviderUpdatedEvent = data.IsActive != request.Request.IsActive.ToBoolean();

            data.Name = request.Request.ClientName;
            data.ModDateTime = DateTime.UtcNow;
            data.ModUserId = _currentUserContext.GetUserId();
            data.Timeout = request.Request.Timeout;
            data.IsActive = request.Request.IsActive.ToBoolean();
            data.CreditLimit = request.Request.CreditLimit;
            // The expiry is parsed the same way as on create: blank text clears it to null.
            data.CreditLimitExpirationDate = !string.IsNullOrWhiteSpace(request.Request.CreditLimitExpirationDate)
                ? request.Request.CreditLimitExpirationDate
                    .ToDate(_currentUserContext.GetCalendarType(), "/")
                    .ToUtcDateTime(_currentUserContext.GetTimeZone())
                    .GetDayEndUTC(_currentUserContext.GetTimeZone()) : null;


            _repository.Update(data);
            await _repository.SaveChangesAsync();

            // The event is sent only after SaveChangesAsync. The client's Id goes as ProviderId,
            // with the token updater off and the client-parameter update on.
            if (isRunClientProviderUpdatedEvent)
            {
                await _mediator.Publish(new Panel.Partners.ClientProviders.Events.ClientProviderUpdatedEvent
                {
                    ProviderId = data.Id,
                    IsExecuteProviderTokenUpdater = false,
                    IsExecuteUpdateClientParameters = true
                });
            }
            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyEdited,
            };
        }
        #endregion
    }
}

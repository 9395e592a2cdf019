/*
 * Flips a provider's IsAllowedToReserve flag and saves it. Unlike the active-status toggle, no
 * event is published, so nothing else is told about the change.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Providers.Commands;
using Domain.Models.Partners;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Commands
{
    public class ChangeProviderAllowedToReserveStatusCommandHandler : IRequestHandler<ChangeProviderAllowedToReserveStatusCommand, SysResult>
    {
        private readonly IRepository<ProvidersModel> _providersRepository;

        public ChangeProviderAllowedToReserveStatusCommandHandler(IRepository<ProvidersModel> providersRepository)
        {
            _providersRepository = providersRepository;
        }

        public async Task<SysResult> Handle(ChangeProviderAllowedToReserveStatusCommand request, CancellationToken cancellationToken)
        {
            // An unknown id yields null and raises a business-logic error before anything is
            // written.
            var localResult = await _providersRepository.SingleOrDefaultAsync(c => c.Id == request.Id);

            if (localResult == null)
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);

            // This is a toggle, not a set: the request carries only the id, and each call reverses
            // the current value.
            localResult.IsAllowedToReserve = !localResult.IsAllowedToReserve;
            _providersRepository.Update(localResult);
            await _providersRepository.SaveChangesAsync();

            // Success is reported once SaveChangesAsync has completed; no other result is produced
            // on this path.
            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.OperationDoneSuccessfully
            };
        }
    }
}

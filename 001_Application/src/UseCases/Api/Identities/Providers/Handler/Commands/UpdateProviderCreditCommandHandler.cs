/*
 * Changes one provider's stored credit by a given amount and saves it, as the MediatR handler for
 * UpdateProviderCreditCommand. The handler loads the provider by id through the shared repository,
 * adjusts CreditAmount, passes the entity to Update and then calls SaveChangesAsync.
 */
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Api.Identities.Providers.Commands;
using Domain.Models.Partners;
using MediatR;
using System.Buffers;


namespace Application.UseCases.Api.Identities.Providers.Handler.Commands;

internal class UpdateProviderCreditCommandHandler : IRequestHandler<UpdateProviderCreditCommand, Unit>
{
    private readonly IRepository<ProvidersModel> _providersRepository;

    public UpdateProviderCreditCommandHandler(IRepository<ProvidersModel> providersRepository)
    {
        _providersRepository = providersRepository;
    }

    public async Task<Unit> Handle(UpdateProviderCreditCommand request, CancellationToken cancellationToken)
    {
        var provider = await _providersRepository.SingleOrDefaultAsync(c => c.Id == request.providerId);

        // The amount is added, not subtracted, so its sign decides the effect: a credit of 100
        // with an amount of -30 becomes 70, and with 30 becomes 130.
        provider.CreditAmount += request.providerDeductionAmount;

        _providersRepository.Update(provider);

        await _providersRepository.SaveChangesAsync();

        return Unit.Value;
    }
}

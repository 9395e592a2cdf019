/*
 * A MediatR command with a provider id and a decimal amount, answered with Unit.
 */
using MediatR;

namespace Application.UseCases.Api.Identities.Providers.Commands;

public class UpdateProviderCreditCommand : IRequest<Unit>
{
    public int providerId { get; set; }
    public decimal providerDeductionAmount { get; set; }
}

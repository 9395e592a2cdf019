/*
 * Marks a type as tied to one provider through its ProviderType value.
 */
using Domain.Enums;

namespace Application.Contracts.Application.Abstractions.Api
{
    public interface IUpdateProviderApiKey
    {
        ProviderType ProviderType { get; }
    }
}

/*
 * Names one provider to run for a client search, by type and id.
 */
using Domain.Enums;

namespace Application.DTOs.Api.Flights.System.Search.Response;

public class ExecutableProviderForClientSearchDTOModel
{
    public ProviderType ProviderType { get; set; }
    public int ProviderId { get; set; }
}

/*
 * MediatR request naming the provider whose system-added search rules are to be removed.
 */
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands;

public class DeleteAddedBySystemSearchRuleCommand : IRequest<Unit>
{
    public int ProviderId { get; set; }
}

/*
 * MediatR update request for search rules carrying the edited model, a manual-update flag and an
 * acting user id that may be null.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands
{
    public class UpdateFlightSearchRulesCommand : IRequest<SysResult>
    {
        public required FlightSearchRulesDTOModel viewModel { get; set; }
        public bool IsManualUpdate { get; set; }
        public int? CurrentUserId { get; set; }
    }
}

/*
 * Carries the Ids of the flight search output rules to delete, each wrapped in an
 * IntegerIdentifierDTOModel.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Commands
{
    public class DeleteFlightSearchOutputRulesCommand : IRequest<SysResult>
    {
        public List<IntegerIdentifierDTOModel> Request { get; set; }
    }
}

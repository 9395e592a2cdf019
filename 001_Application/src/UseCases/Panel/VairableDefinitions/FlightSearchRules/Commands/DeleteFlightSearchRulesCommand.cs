/*
 * MediatR request listing the integer ids of the flight search rules to delete, answered with a
 * SysResult.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands;

public class DeleteFlightSearchRulesCommand : IRequest<SysResult>
{
    public List<IntegerIdentifierDTOModel> Request { get; set; }
}

/*
 * Request carrying a list of integer id wrappers that name the flight fare rules to delete.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Commands;

public class DeleteFlightFareRulesCommand : IRequest<SysResult>
{
    public List<IntegerIdentifierDTOModel> Request { get; set; }
}

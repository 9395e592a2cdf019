/*
 * Parameterless request asking for every airport as combo-box items inside a SysResult.
 */
using Application.Objects.Panel;
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Panel.VairableDefinitions.Airport.Queries
{
    public class GetAirportsForComboBoxQuery : IRequest<SysResult<List<ComboBoxItems>>>
    {
    }
}

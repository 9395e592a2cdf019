/*
 * Parameterless request asking for every country as combo-box items inside a SysResult.
 */
using Application.Objects.Panel;
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Panel.VairableDefinitions.Countries.Queries
{
    public class GetCountriesForComboBoxQuery : IRequest<SysResult<List<ComboBoxItems>>>
    {
    }
}

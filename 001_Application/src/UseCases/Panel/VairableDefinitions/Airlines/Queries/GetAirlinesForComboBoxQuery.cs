/*
 * Parameterless request asking for every airline as combo-box items wrapped in a SysResult.
 */
using Application.Objects.Panel;
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Panel.VairableDefinitions.Airlines.Queries
{
    public class GetAirlinesForComboBoxQuery : IRequest<SysResult<List<ComboBoxItems>>>
    {
    }
}

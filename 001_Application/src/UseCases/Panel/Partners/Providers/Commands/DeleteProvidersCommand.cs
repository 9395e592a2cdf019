/*
 * MediatR command carrying a list of integer identifier DTOs, one per provider to delete.
 */
using System.Collections.Generic;
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.Providers.Commands;

public class DeleteProvidersCommand : IRequest<SysResult>
{
    public List<IntegerIdentifierDTOModel> Request { get; set; }
}

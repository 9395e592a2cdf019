/*
 * Refreshes provider API keys by finding, through reflection over the executing assembly, every
 * concrete type that implements both IUpdateProviderApiKey and IRequest<Unit>. Each type is
 * instantiated, checked against the requested provider types, and sent through the mediator. A
 * failing command is logged, and the loop moves on to the next one.
 */
using Application.Contracts.Application.Abstractions.Api;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Common;
using Domain.Enums;
using MediatR;
using System.Reflection;

namespace Application.Services.Api.Flight.System;
public class UpdateProvidersApiKeyService: IUpdateProvidersApiKeyService, IScoped
{
    private readonly IMediator _mediator;
    private readonly ISystemBackgroundworkerExceptionLogger _systemBackgroundworkerExceptionLogger;

    public UpdateProvidersApiKeyService(
        IMediator mediator,
        ISystemBackgroundworkerExceptionLogger systemBackgroundworkerExceptionLogger)
    {
        _mediator = mediator;
        _systemBackgroundworkerExceptionLogger = systemBackgroundworkerExceptionLogger;
    }

    public async Task ExecuteAsync(List<ProviderType> providerTypes)
    {
        // The scan runs on every call and covers only types in this assembly.
        var commandTypes = Assembly.GetExecutingAssembly()
                                    .GetTypes()
                                    .Where(t => typeof(IUpdateProviderApiKey).IsAssignableFrom(t) &&
                                                typeof(IRequest<Unit>).IsAssignableFrom(t) &&
                                                !t.IsInterface &&
                                                !t.IsAbstract)
                                    .ToList();

        foreach (var commandType in commandTypes)
        {
            // CreateInstance needs a public parameterless constructor, so command types are built
            // with default property values apart from what their constructor sets.
            var command = Activator.CreateInstance(commandType) as IUpdateProviderApiKey;
            if (command is not null)
            {
                // A null or empty list selects every command. For example, a list holding only
                // Sepehr sends just the commands whose ProviderType is Sepehr.
                if (providerTypes is null || providerTypes.Any() == false || providerTypes.Contains(command.ProviderType))
                {
                    try
                    {
                        await _mediator.Send((IRequest<Unit>)command);
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and the loop continues, so one provider's
                        // failure does not stop the remaining updates.
                        _systemBackgroundworkerExceptionLogger.Write(ex);
                    }
                }
            }
        }
    }
}

/*
 * Notification sent after a client-provider link changes, naming the provider and which follow-up
 * actions its handler runs.
 */
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientProviders.Events;

public class ClientProviderUpdatedEvent : INotification
{
    public int ProviderId { get; set; }
    public bool IsExecuteUpdateClientParameters { get; set; }
    public bool IsExecuteProviderTokenUpdater { get; set; }
}

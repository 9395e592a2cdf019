/*
 * MediatR notification carrying a provider's id, its new active-route-sync flag and the id of the
 * user who made the change.
 */
using MediatR;

namespace Application.UseCases.Panel.Partners.Providers.Events
{
    public class ProviderUpdatedEvent : INotification
    {
        public int ProviderId { get; set; }
        public bool HasActiveRouteSync { get; set; }
        public int CurrentUserId { get; set; }
    }
}

/*
 * Bundles a package's cancellation and change policies; both lists start null until assigned.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaPolicyDTOModel
    {
        public List<TurnaCancellationPolicyDTOModel> CancellationPolicies { get; set; } = null!;
        public List<TurnaChangePolicyDTOModel> ChangePolicies { get; set; } = null!;
    }
}

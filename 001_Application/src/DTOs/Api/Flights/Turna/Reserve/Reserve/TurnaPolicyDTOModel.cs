/*
 * Groups the cancellation and change penalty lists; either may be null or empty.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaPolicyDTOModel
    {
        public List<TurnaCancellationPolicyDTOModel> CancellationPolicies { get; set; }
        public List<TurnaChangePolicyDTOModel> ChangePolicies { get; set; }
    }
}

/*
 * Bundles the cancellation and change policy lists of a package, and either list may be null.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut
{
    public class TurnaPolicyDTOModel
    {
        public List<TurnaCancellationPolicyDTOModel>? CancellationPolicies { get; set; }
        public List<TurnaChangePolicyDTOModel>? ChangePolicies { get; set; }
    }
}

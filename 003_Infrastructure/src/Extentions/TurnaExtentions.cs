/*
 * Splits a provider reference string into the two Turna session request headers.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Extentions
{
    public static class TurnaExtentions
    {
        /// <summary>
        /// The input must contain " ^ " and later " | ", or Substring throws. E.g. "abc ^ tok | x":
        /// " ^ " sits at 3 and " | " at 9, so the id is "abc" and the token length is 9-3-3=3,
        /// giving "tok".
        /// </summary>
        public static List<KeyValuePair<string, string>> ToTurnaRequestHeaders(this string flightProposalReferenceEx)
        {
            return new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Turna-Session-Id", flightProposalReferenceEx.Substring(0, flightProposalReferenceEx.IndexOf(" ^ ")).Trim()),
                new KeyValuePair<string, string>("Turna-Session-Token",
                    flightProposalReferenceEx.Substring(flightProposalReferenceEx.IndexOf(" ^ ") + 3, flightProposalReferenceEx.IndexOf(" | ") - flightProposalReferenceEx.IndexOf(" ^ ") - 3).Trim())
            };
        }
    }
}

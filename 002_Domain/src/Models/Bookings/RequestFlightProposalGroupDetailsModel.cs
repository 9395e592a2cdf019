/*
 * Holds one flight segment within a proposal group, linked to its RequestFlightProposalGroupsModel
 * through RequestFlightProposalGroupId. A segment carries its endpoints (code, airport and city),
 * the marketing and operating airline, flight number, times, duration, aircraft, cabin class and
 * its baggage allowances.
 */
using Domain.Models.Base;
using Domain.Models.Identities;
using Domain.Models.Partners;
using System;
using System.Collections.Generic;

namespace Domain.Models.Bookings
{
    public class RequestFlightProposalGroupDetailsModel : Base.IdentifierModel, Contracts.IEntity
    {
        public RequestFlightProposalGroupDetailsModel()
        {
            // Starts the baggage collection empty, so code can add allowances to a new segment
            // without a null check.
            RequestFlightProposalGroupDetailBaggages = new HashSet<RequestFlightProposalGroupDetailBaggagesModel>();
        }

        public int RequestFlightProposalGroupId { get; set; }
        public virtual Bookings.RequestFlightProposalGroupsModel RequestFlightProposalGroup { get; set; }


        public string? FlightID { get; set; }


        public string? OriginCode { get; set; }
        public string? OriginAirportName { get; set; }
        public string? OriginCity { get; set; }

        public string? DestinationCode { get; set; }
        public string? DestinationAirportName { get; set; }
        public string? DestinationCity { get; set; }


        public string? MarketingAirline { get; set; }
        public string? OperatingAirline { get; set; }
        public string? FlightNumber { get; set; }


        /// <summary>
        /// Both times are nullable, so code that sorts segments or computes layovers must handle a
        /// missing departure or arrival.
        /// </summary>
        public DateTime? DepartureDateTime { get; set; }


        public DateTime? ArrivalDateTime { get; set; }


        /// <summary>
        /// Duration is a string, not a TimeSpan, so it must be parsed before use in any arithmetic.
        /// </summary>
        public string? Duration { get; set; }
        public string? Aircraft { get; set; }
        public string? FlightClass { get; set; }



        public ICollection<RequestFlightProposalGroupDetailBaggagesModel> RequestFlightProposalGroupDetailBaggages { get; set; }
    }
}

/*
 * Models a baggage-allowance reply for an order: an envelope of audit, error and result. The
 * result is a list of per-flight allowances, each naming a flight number, airport pair and class
 * code. The request type has no members.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.IATI.Order.OrderBaggage
{
    public class IATIAuditDTOModel
    {
        public bool Test { get; set; }
        public string Reference { get; set; }
        public string Request_IP { get; set; }
        public string Service { get; set; }
        public string Timestamp { get; set; }
    }
    public class IATIBaggageDTOModel
    {
        public string Flight_Number { get; set; }
        public string Departure_Airport { get; set; }
        public string Arrival_Airport { get; set; }
        public string Class_Code { get; set; }
        /// <summary>
        /// Baggage_Amount is an int kept beside the Baggage_Type and Alternative_Type strings. An
        /// unset amount reads as 0, the same as an explicit zero.
        /// </summary>
        public int Baggage_Amount { get; set; }
        public string Baggage_Type { get; set; }
        public string Alternative_Baggage_Type { get; set; }
    }
    public class IATIErrorDTOModel
    {
        public string Error_Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
    public class IATIOrderBaggageRequestDTOModel
    {
    }
    public class IATIOrderBaggageResponsesDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
    public class IATIResultDTOModel
    {
        public List<IATIBaggageDTOModel> Baggage { get; set; }
    }
}

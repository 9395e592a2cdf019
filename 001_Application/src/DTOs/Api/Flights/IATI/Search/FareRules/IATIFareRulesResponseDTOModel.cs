/*
 * Models the fare-rules exchange. The request sends a fare-detail key. The reply wraps audit,
 * error and a result that lists, per flight segment, its route, date, class and fare basis, with a
 * list of rule sections and texts.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.IATI.Search.FareRules
{
    public class IATIAuditDTOModel
    {
        public bool Test { get; set; }
        public string Reference { get; set; }
        public string Request_IP { get; set; }
        public string Service { get; set; }
        public string Timestamp { get; set; }
    }
    public class IATIErrorDTOModel
    {
        public string Error_Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
    /// <summary>
    /// Fare_Detail_Key has the same name and type as the one on the fare-pricing result.
    /// </summary>
    public class IATIFareRulesRequestDTOModel
    {
        public string Fare_Detail_Key { get; set; }
    }
    public class IATIFareRulesResponsesDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
    public class IATIFlightRuleDTOModel
    {
        public string Flight_Number { get; set; }
        public string Departure_Airport { get; set; }
        public string Arrival_Airport { get; set; }
        public string Departure_Date { get; set; }
        public string Flight_Class { get; set; }
        public string Fare_Basis_Code { get; set; }
        public List<IATIRuleDTOModel> Rules { get; set; }
    }
    public class IATIResultDTOModel
    {
        public List<IATIFlightRuleDTOModel> Rules { get; set; }
    }
    /// <summary>
    /// Each rule is a section label and its text, both plain strings.
    /// </summary>
    public class IATIRuleDTOModel
    {
        public string Rule_Section { get; set; }
        public string Rule { get; set; }
    }
}

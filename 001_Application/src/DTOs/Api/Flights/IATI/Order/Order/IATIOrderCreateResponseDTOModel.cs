/*
 * Models the parts of an order reply: an envelope with audit, error and result. The result carries
 * order status, price, option deadline, booking references, flight legs, passengers with identity
 * documents, and the issuing office. The types only nest one another and have no methods or
 * validation. Same-named classes in the sibling option, baggage and search namespaces are separate
 * types, so an IATIAuditDTOModel from here can only become one from there by copying its fields.
 */
using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.IATI.Order.Order
{
    public class IATIAuditDTOModel
    {
        public bool Test { get; set; }
        public string Reference { get; set; }
        public string Request_IP { get; set; }
        public string Service { get; set; }
        public string Timestamp { get; set; }
    }
    public class IATIBookingInfoDTOModel
    {
        public string Airline_Pnr { get; set; }
        public string Pnr { get; set; }
    }
    public class IATICNICDTOModel
    {
        public string No { get; set; }
    }
    public class IATIErrorDTOModel
    {
        public string Error_Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
    public class IATIFoidDTOModel
    {
        public string Citizenship_Country { get; set; }
        public string No { get; set; }
    }
    public class IATIIdentityInfoDTOModel
    {
        public IATICNICDTOModel CNIC { get; set; }
        public IATIFoidDTOModel Foid { get; set; }
        public IATIPassportDTOModel Passport { get; set; }
        public IATITCDTOModel TC { get; set; }
        public string Type { get; set; }
        public bool Not_Turkish_Citizen { get; set; }
        public bool Not_Pakistan_Citizen { get; set; }
    }
    /// <summary>
    /// One flight segment of the order. It holds its own Airline_Pnr and Order_Id apart from the
    /// ones on the result and booking info, and nothing here keeps those copies equal.
    /// </summary>
    public class IATILegDTOModel
    {
        public string Flight_Number { get; set; }
        public string Airline_Pnr { get; set; }
        public string Aircraft { get; set; }
        public IATILocationAndTimeDTOModel Departure_Info { get; set; }
        public IATILocationAndTimeDTOModel Arrival_Info { get; set; }
        public int Order_Id { get; set; }
        public string Provider_Key { get; set; }
        public string Operator_Name { get; set; }
        public string Operating_Iata { get; set; }
        public string Terminal { get; set; }
        public string Class_Code { get; set; }
        public string Cabin_Type { get; set; }
        public string Segment_No { get; set; }
        public string Marketing_Carrier_Code { get; set; }
        public string Operating_Carrier_Code { get; set; }
    }
    /// <summary>
    /// Departure and arrival of a leg share this type. Date is kept as text, so parsing and
    /// time-zone handling fall to whoever reads it.
    /// </summary>
    public class IATILocationAndTimeDTOModel
    {
        public string Airport_Code { get; set; }
        public string Date { get; set; }
        public string Airport_Name { get; set; }
        public string City_Name { get; set; }
        public string Terminal_No { get; set; }
    }
    public class IATIOfficeDTOModel
    {
        public int Office_Id { get; set; }
        public string Office_Name { get; set; }
    }
    public class IATIOptionInfoDTOModel
    {
        public string Pnr { get; set; }
        public string Last_Ticketing_Date { get; set; }
    }
    public class IATIOrderPriceDTOModel
    {
        public string Currency_Code { get; set; }
        /// <summary>
        /// Total is a double that carries no currency of its own; Currency_Code beside it names the
        /// currency. An unset Total reads as 0, the same as an explicit zero.
        /// </summary>
        public double Total { get; set; }
    }
    /// <summary>
    /// Has no members, so a serializer writes it as an empty object.
    /// </summary>
    public class IATIOrderRequestDTOModel
    {
    }
    /// <summary>
    /// Three-part envelope whose Result is the order result type declared in this namespace.
    /// </summary>
    public class IATITokenResponseDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
    public class IATIPassportDTOModel
    {
        public string Citizenship_Country { get; set; }
        public string End_Date { get; set; }
        public string No { get; set; }
    }
    /// <summary>
    /// One traveller. Identity documents sit under Identity_Info, which may be null or hold any mix
    /// of its document objects.
    /// </summary>
    public class IATIPaxDTOModel
    {
        public string Name { get; set; }
        public string LastName { get; set; }
        public string BirthDate { get; set; }
        public string Type { get; set; }
        public string Gender { get; set; }
        public IATIIdentityInfoDTOModel Identity_Info { get; set; }
        public string ETicket { get; set; }
    }
    public class IATIResultDTOModel
    {
        public bool Cancellable { get; set; }
        public bool Credit_Card_Payment { get; set; }
        public int Order_Id { get; set; }
        public string Provider { get; set; }
        public string Creation_Date { get; set; }
        public string Note { get; set; }
        public string Status { get; set; }
        public string Contact_Email { get; set; }
        public string Contact_Phone_Number { get; set; }
        public IATIOrderPriceDTOModel Price_Info { get; set; }
        /// <summary>
        /// Pax_Count is an independent integer and is not derived from Pax_List.Count.
        /// </summary>
        public int Pax_Count { get; set; }
        public string Ticketed_Office_Name { get; set; }
        public IATIOptionInfoDTOModel Option_Info { get; set; }
        public IATIBookingInfoDTOModel Booking_Info { get; set; }
        /// <summary>
        /// Legs and Pax_List stay null when no list was assigned. Callers that enumerate them need
        /// a null check first: a foreach over a null Legs throws NullReferenceException.
        /// </summary>
        public List<IATILegDTOModel> Legs { get; set; }
        public List<IATIPaxDTOModel> Pax_List { get; set; }
        public IATIOfficeDTOModel Office { get; set; }
    }
    public class IATITCDTOModel
    {
        public string No { get; set; }
        public string Hes_Code { get; set; }
    }
}

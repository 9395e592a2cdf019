/*
 * Models the fare-pricing exchange. The request names departure and return fare keys plus
 * passenger counts by type. The reply wraps audit, error and a result holding a fare-detail key,
 * price breakdowns per passenger type, offers with their services and change rules, the selected
 * departure and return flights, per-provider flight information and the office. The classes only
 * nest one another and hold no logic. Several share names with types in sibling namespaces but are
 * separate types here.
 */
using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.IATI.Search.Fare
{
    public class IATIAuditDTOModel
    {
        public bool Test { get; set; }
        public string Reference { get; set; }
        public string Request_IP { get; set; }
        public string Service { get; set; }
        public string Timestamp { get; set; }
    }
    /// <summary>
    /// Has the same three strings as IATIProviderWarningsDTOModel but is a distinct type, so values
    /// pass between the two only by copying.
    /// </summary>
    public class IATIBaggageWarningsDTOModel
    {
        public string Operator_Code { get; set; }
        public string Operator_Name { get; set; }
        public string Description { get; set; }

    }
    public class IATIBookingClassDTOModel
    {
        public string Departure_Airport { get; set; }
        public string Arrival_Airport { get; set; }
        public string Carrier { get; set; }
        public string Flight_Number { get; set; }
        public string Class_Code { get; set; }
    }
    /// <summary>
    /// Used both as a list on an offer and as a single value on each selected flight.
    /// </summary>
    public class IATIChangeRuleDTOModel
    {
        public string Type { get; set; }
        public string Before_Departure_Status { get; set; }
        public string Bfter_Departure_Status { get; set; }
    }
    public class IATIErrorDTOModel
    {
        public string Error_Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
    public class IATIFareBaggageDTOModel
    {
        public int Amount { get; set; }
        public string Type { get; set; }
        public string Alternative_Type { get; set; }
        public string Class_Code { get; set; }
        public string Departure_Airport { get; set; }
        public string Arrival_Airport { get; set; }
        public string Carrier { get; set; }
        public string Flight_Number { get; set; }
    }
    /// <summary>
    /// Currency_Code and Price_Info sit beside the per-type Pax_Fares list. Nothing here sums the
    /// per-type prices into the top-level Price_Info.
    /// </summary>
    public class IATIFareDetailDTOModel
    {
        public string Currency_Code { get; set; }
        public IATIPriceInfoDTOModel Price_Info { get; set; }
        public List<IATIPaxFareDTOModel> Pax_Fares { get; set; }
    }
    /// <summary>
    /// Has the same members as IATIPaxFareDTOModel, but the two are separate types, so an offer's
    /// Fares list cannot hold IATIPaxFareDTOModel instances.
    /// </summary>
    public class IATIFareDTOModel
    {
        public string Currency_Code { get; set; }
        public IATIPriceInfoDTOModel Price_Info { get; set; }
        public string Pax_Type { get; set; }
        public int Number_Of_Pax { get; set; }
        public List<IATIFareBaggageDTOModel> Baggage_Allowances { get; set; }
    }
    public class IATIFareRequestDTOModel
    {
        public string Departure_Fare_Key { get; set; }
        /// <summary>
        /// Return_Fare_Key is its own string, and nothing here requires it to be set alongside
        /// Departure_Fare_Key.
        /// </summary>
        public string Return_Fare_Key { get; set; }
        /// <summary>
        /// Each entry pairs a passenger Type string with a Count. A party of two passengers of one
        /// type and one of another becomes two entries, with Count 2 and Count 1.
        /// </summary>
        public List<IATIPaxListDTOModel> Pax_List { get; set; }
    }
    public class IATIFareResponseDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
    /// <summary>
    /// Departure_Time and Arrival_Time are strings, so ordering or duration math needs parsing
    /// first.
    /// </summary>
    public class IATIFlightDTOModel
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Departure_Time { get; set; }
        public string Arrival_Time { get; set; }
        public string Flight_Number { get; set; }
        public string Operator_Airline_Code { get; set; }
        public string Marketing_Airline_Code { get; set; }
        public string Class_Code { get; set; }
        public string Cabin_Type { get; set; }
    }
    /// <summary>
    /// Per-provider notes. Change_Infos is a single string, while Permitted_Actions and
    /// Pnr_Requirements are string lists that stay null when unset.
    /// </summary>
    public class IATIFlightInformationDTOModel
    {
        public string Provider_Key { get; set; }
        public IATIProviderWarningsDTOModel Provider_Warnings { get; set; }
        public IATIBaggageWarningsDTOModel Baggage_Warnings { get; set; }
        public string Change_Infos { get; set; }
        public List<string> Permitted_Actions { get; set; }
        public List<string> Pnr_Requirements { get; set; }
        public List<IATIPaxRequirementDTOModel> Pax_Requirement { get; set; }
    }
    public class IATIOfferDetailDTOModel
    {
        public string Name { get; set; }
        public List<string> Descriptions { get; set; }
    }
    /// <summary>
    /// One offer. Total_Price is a double kept apart from the Price_Info totals inside Fares.
    /// Can_Book and Can_Rezerve are separate flags, and both read false when unset.
    /// </summary>
    public class IATIOfferDTOModel
    {
        public string Offer_Key { get; set; }
        public List<IATIOfferDetailDTOModel> Offer_Details { get; set; }
        public List<IATIFareDTOModel> Fares { get; set; }
        public List<IATIServiceDTOModel> Services { get; set; }
        public double Total_Price { get; set; }
        public string Currency_Code { get; set; }
        public string Fare_Type { get; set; }
        public bool Non_Refundable { get; set; }
        public bool Can_Book { get; set; }
        public bool Can_Rezerve { get; set; }
        /// <summary>
        /// Last_Ticket_Date is text, so comparing it with the current time needs parsing by the
        /// caller.
        /// </summary>
        public string Last_Ticket_Date { get; set; }
        public List<IATIChangeRuleDTOModel> Change_Rules { get; set; }
        public string Offer_Type { get; set; }
        public bool Default_Offer { get; set; }
        public List<IATIBookingClassDTOModel> Booking_Classes { get; set; }
    }
    public class IATIOfferLegDTOModel
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Departure_Time { get; set; }
        public string Arrival_Time { get; set; }
        public string Flight_Number { get; set; }
        public string Flight_Class { get; set; }
        public string Operator_Airline_Code { get; set; }
        public string Marketing_Airline_Code { get; set; }
        public string Segment_Status { get; set; }
        public string Fare_Basis_Code { get; set; }
    }
    public class IATIOfficeDTOModel
    {
        public int Office_Id { get; set; }
        public string Office_Name { get; set; }
    }
    public class IATIPaxFareDTOModel
    {
        public string Currency_Code { get; set; }
        public IATIPriceInfoDTOModel Price_Info { get; set; }
        public string Pax_Type { get; set; }
        public int Number_Of_Pax { get; set; }
        public List<IATIFareBaggageDTOModel> Baggage_Allowances { get; set; }
    }
    public class IATIPaxListDTOModel
    {
        public string Type { get; set; }
        public int Count { get; set; }
    }
    public class IATIPaxRequirementDTOModel
    {
        public string Pax_Type { get; set; }
        /// <summary>
        /// The ? marks this string as nullable for the compiler's nullable analysis only; at
        /// runtime it is the same string type as the others.
        /// </summary>
        public string? Pax_Requirements { get; set; }
    }
    /// <summary>
    /// Six independent doubles. No member is computed from the others, so any total shown must come
    /// from the values supplied.
    /// </summary>
    public class IATIPriceInfoDTOModel
    {
        public double Total_Fare { get; set; }
        public double Base_Fare { get; set; }
        public double Service_Fee { get; set; }
        public double Agency_Commission { get; set; }
        public double Tax { get; set; }
        public double Supplement { get; set; }
    }
    public class IATIProviderWarningsDTOModel
    {
        public string Operator_Code { get; set; }
        public string Operator_Name { get; set; }
        public string Description { get; set; }
    }
    /// <summary>
    /// Fare_Detail_Key has the same name and type as the fare-rules request's Fare_Detail_Key.
    /// Departure and return selections are separate lists of one type, and each is null until
    /// assigned.
    /// </summary>
    public class IATIResultDTOModel
    {
        public string Fare_Detail_Key { get; set; }
        public IATIFareDetailDTOModel Fare_Detail { get; set; }
        public IATIOfferDTOModel Offers { get; set; }
        public List<IATISelectedFlightDTOModel> Departure_Selected_Flights { get; set; }
        public List<IATISelectedFlightDTOModel> Return_Selected_Flights { get; set; }
        public List<IATIFlightInformationDTOModel> Flight_Informations { get; set; }
        public IATIOfficeDTOModel Office { get; set; }
        public bool MultiProvider { get; set; }
    }
    /// <summary>
    /// Pairs one flight with one stop-airport entry and one change rule, each a single object
    /// rather than a list.
    /// </summary>
    public class IATISelectedFlightDTOModel
    {
        public IATIFlightDTOModel Flight { get; set; }
        public IATIStopAirportDTOModel Stop_Airports { get; set; }
        public IATIChangeRuleDTOModel Change_Rules { get; set; }
    }
    /// <summary>
    /// Offer_Legs uses IATIOfferLegDTOModel, whose segment fields differ from IATIFlightDTOModel:
    /// it has Flight_Class, Segment_Status and Fare_Basis_Code where the flight has Class_Code and
    /// Cabin_Type.
    /// </summary>
    public class IATIServiceDTOModel
    {
        public string Service_Id { get; set; }
        public string Service_Type { get; set; }
        public string Description { get; set; }
        public string Chargeable_Type { get; set; }
        public List<string> Media_Items { get; set; }
        public List<string> Explanation_Texts { get; set; }
        public List<IATIOfferLegDTOModel> Offer_Legs { get; set; }
        public string Supplier_Code { get; set; }
    }
    /// <summary>
    /// Holds one airport code with a list of free-text notes.
    /// </summary>
    public class IATIStopAirportDTOModel
    {
        public string Airport_Code { get; set; }
        public List<string> Notes { get; set; }
    }
}

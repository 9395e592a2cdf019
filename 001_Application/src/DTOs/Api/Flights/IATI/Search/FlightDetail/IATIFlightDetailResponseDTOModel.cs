/*
 * Models the flight-detail exchange. The request sends one fare key. The reply wraps audit, error
 * and a result giving the provider key, package info, the legs (with airport, timing, airline and
 * baggage data), the fares with their price breakdowns, the office and a book type. The classes
 * only hold data. Several, such as price info, pax fares and fare baggage, repeat the member lists
 * of the fare-pricing types, yet they are distinct types in this namespace, so values move between
 * them only by copying.
 */
using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.IATI.Search.FlightDetail
{
    public class IATIAirlineInfoDTOModel
    {
        public string Carrier_Code { get; set; }
        public string Carrier_Name { get; set; }
        public string Operator_Code { get; set; }
        public string Operator_Name { get; set; }
        public string Validating_Carrier_Code { get; set; }
        public string Operating_Airline_Code { get; set; }
    }
    public class IATIAuditDTOModel
    {
        public bool Test { get; set; }
        public string Reference { get; set; }
        public string Request_IP { get; set; }
        public string Service { get; set; }
        public string Timestamp { get; set; }
    }
    /// <summary>
    /// Unlike the fare baggage type, this one carries Passenger_Type and no route or carrier, so
    /// each entry names a passenger type instead of a segment.
    /// </summary>
    public class IATIBaggageDTOModel
    {
        public int Amount { get; set; }
        public string Type { get; set; }
        public string Alternative_Type { get; set; }
        public string Class_Code { get; set; }
        public string Passenger_Type { get; set; }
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
    public class IATIFareDetailDTOModel
    {
        public string Currency_Code { get; set; }
        public IATIPriceInfoDTOModel Price_Info { get; set; }
        public List<IATIPaxFareDTOModel> Pax_Fares { get; set; }
    }
    /// <summary>
    /// Each fare pairs its Fare_Key with Fare_Info and a single Default_Offer detail object.
    /// </summary>
    public class IATIFareDTOModel
    {
        public string Fare_Key { get; set; }
        public IATIFareInfoDTOModel Fare_Info { get; set; }
        public IATIOfferDetailDTOModel Default_Offer { get; set; }
    }
    /// <summary>
    /// Class_Codes and Cabin_Types are separate lists with no enforced length match. Free_Seats
    /// reads 0 when unset, the same as an explicit 0.
    /// </summary>
    public class IATIFareInfoDTOModel
    {
        public List<string> Class_Codes { get; set; }
        public List<string> Cabin_Types { get; set; }
        public IATIFareDetailDTOModel Fare_Detail { get; set; }
        public int Free_Seats { get; set; }
    }
    /// <summary>
    /// Fare_Key has the same name and type as IATIFareDTOModel.Fare_Key in this namespace's result.
    /// </summary>
    public class IATIFlightDetailRequestDTOModel
    {
        public string Fare_Key { get; set; }
    }
    public class IATIFlightDetailResponsesDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
    /// <summary>
    /// Departure_Info and Arrival_Info share one type. Baggages and Cabin_Baggages are two lists of
    /// the same baggage type, told apart only by which property holds them.
    /// </summary>
    public class IATILegDTOModel
    {
        public string Flight_Number { get; set; }
        public string Aircraft { get; set; }
        public IATILocationAndTimeDTOModel Departure_Info { get; set; }
        public IATILocationAndTimeDTOModel Arrival_Info { get; set; }
        public IATITimeInfoDTOModel Time_Tnfo { get; set; }
        public IATIAirlineInfoDTOModel Airline_Info { get; set; }
        public List<IATIBaggageDTOModel> Baggages { get; set; }
        public List<IATIBaggageDTOModel> Cabin_Baggages { get; set; }
    }
    public class IATILocationAndTimeDTOModel
    {
        public string Airport_Code { get; set; }
        public string Date { get; set; }
        public string Airport_Name { get; set; }
        public string City_Name { get; set; }
        public string Terminal_No { get; set; }
    }
    public class IATIOfferDetailDTOModel
    {
        public string Name { get; set; }
        public List<string> Descriptions { get; set; }
    }
    public class IATIOfficeDTOModel
    {
        public int Office_Id { get; set; }
        public string Office_Name { get; set; }
    }
    /// <summary>
    /// Package_Key is a separate string beside the Packaged flag, and nothing here requires a key
    /// when Packaged is true.
    /// </summary>
    public class IATIPackageInfoDTOModel
    {
        public bool Packaged { get; set; }
        public string Package_Key { get; set; }
    }
    public class IATIPaxFareDTOModel
    {
        public string Currency_Code { get; set; }
        public IATIPriceInfoDTOModel Price_Info { get; set; }
        public string Pax_Type { get; set; }
        public int Number_Of_Pax { get; set; }
        public List<IATIFareBaggageDTOModel> Baggage_Allowances { get; set; }
    }
    public class IATIPriceInfoDTOModel
    {
        public double Total_Fare { get; set; }
        public double Base_Fare { get; set; }
        public double Service_Fee { get; set; }
        public double Agency_Commission { get; set; }
        public double Tax { get; set; }
        public double Supplement { get; set; }
    }
    /// <summary>
    /// Legs and Fares are independent lists, and nothing here pairs a fare with particular legs by
    /// index.
    /// </summary>
    public class IATIResultDTOModel
    {
        public string Provider_Key { get; set; }
        public IATIPackageInfoDTOModel Package_Info { get; set; }
        public List<IATILegDTOModel> Legs { get; set; }
        public List<IATIFareDTOModel> Fares { get; set; }
        public IATIOfficeDTOModel Office { get; set; }
        public string Book_Type { get; set; }
    }
    /// <summary>
    /// Number_Of_Stops is text while the other counts are ints. If the hour and minute fields split
    /// one duration, 2 h 35 min would be Flight_Time_Hour 2 and Flight_Time_Minute 35, which is
    /// 2*60+35 = 155 minutes in total.
    /// </summary>
    public class IATITimeInfoDTOModel
    {
        public string Number_Of_Stops { get; set; }
        public int Leg_Duration_Time_Minute { get; set; }
        public int Wait_Time_In_Minute_Before_Next_Leg { get; set; }
        public int Flight_Time_Hour { get; set; }
        public int Flight_Time_Minute { get; set; }
        public int Layover_Time_In_Minutes { get; set; }
        public bool Day_Cross { get; set; }
    }
}

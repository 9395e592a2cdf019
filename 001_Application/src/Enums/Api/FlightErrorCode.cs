/*
 * Error codes whose display text comes from Description attributes. Members have no explicit
 * values, so each integer is the member's position in the declaration, not the digits in its name:
 * FM001 is 0 and FM404 is 20.
 */
using Application.Enums.Panel;
using System.ComponentModel;

namespace Application.Enums.Api;

public enum FlightErrorCode
{
    [Description("Internal Error")]
    FM001,
    [Description("Authentication Failed")]
    FM401,
    [Description("Invalid Authentication Access Key")]
    FM402,
    [Description("Capacity is not enough")]
    FM201,
    [Description("Price has changed")]
    FM205,
    [Description("Provider Not Available")]
    FM060,
    [Description("Unavailable")]
    FM410,
    [Description("Target System Internal Error")]
    FM050,
    [Description("Invalid Input Parameters")]
    FM101,
    [Description("Invalid Origin and/or Destination")]
    FM102,
    [Description("Invalid Passenger Parameter:")]
    FM103,
    [Description("Invalid FlightProposalID Parameter")]
    FM104,
    [Description("N ADULT given while search but M ADULT information present in booking request")]
    FM105,
    [Description("N CHILD given while search but M CHILD information present in booking request")]
    FM106,
    [Description("N INFANT given while search but M INFANT information present in booking request")]
    FM107,
    [Description("The departure and return flights do not match")]
    FM108,
    [Description("Search result expired")]
    FM140,
    [Description("Reservation expired")]
    FM141,
    [Description("Invalid Request")]
    FM150,
    [Description("Invalid Price")]
    FM160,
    [Description("No flight found")]
    FM404,
    [Description("Insufficient Credit")]
    FM901,
    /// <summary>
    /// FM908, FM909 and FM910 share the same description text, so that text alone cannot tell the
    /// three apart.
    /// </summary>
    [Description("Error occurred! Contact support.")]
    FM908,
    [Description("Error occurred! Contact support.")]
    FM909,
    [Description("Error occurred! Contact support.")]
    FM910,
    [Description("Price Change Confirmation Error!")]
    FM911,
    /// <summary>
    /// Adding a member anywhere but the end shifts the integer of every later member, which changes
    /// the meaning of any integer already stored or sent; FM408 is 26 and FM403 is 27.
    /// </summary>
    [Description("Invalid response received from provider")]
    FM408,
    [Description("Reserved unavailable!")]
    FM403,
}

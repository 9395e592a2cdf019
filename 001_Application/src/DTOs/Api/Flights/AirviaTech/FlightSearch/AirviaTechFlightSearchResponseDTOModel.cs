/*
 * Holds an AirviaTech search reply: transaction metadata, a success flag and messages, then a
 * searchId with its expiry, the flights found and brand data.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;

namespace Application.DTOs.Api.Flights.AirviaTech.FlightSearch;

/// <summary>
/// DTO for AirviaTech Flight Search Response
/// </summary>
public class AirviaTechFlightSearchResponseDTOModel
{
    public string transactionId { get; set; }

    public DateTime requestDate { get; set; }

    public string currencyCode { get; set; }

    public string languageCode { get; set; }

    public bool success { get; set; }

    public List<AirviaTechMessageDTOModel> messages { get; set; }

    public int executionTime { get; set; }

    public string searchId { get; set; }

    /// <summary>
    /// expiresOn is a non-nullable DateTime, so if it is never set it stays default(DateTime), the
    /// minimum value, rather than null.
    /// </summary>
    public DateTime expiresOn { get; set; }

    public List<AirviaTechFlightDTOModel> flights { get; set; }

    public List<AirviaTechBrandDTOModel> brands { get; set; }
}

using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Application.DTOs.Api.Flights.System.Search.Request;

#region FlightSearchRequestDTOModel

public class FlightSearchRequestDTOModel
{
    public List<OriginDestinationDTOModel>? OriginDestinations { get; set; }

    public int? Adult { get; set; }
    public int? Child { get; set; }
    public int? Infant { get; set; }

    public OptionDTOModel? Options { get; set; }
}

/// <summary>
/// The annotation limits take effect only when DataAnnotations validation runs, for example through
/// model binding; a value of 4 or 51 characters then fails.
/// </summary>
public class FlightSearchWithCredentialRequestDTOModel : FlightSearchRequestDTOModel
{
    [Required, MinLength(5), MaxLength(50)]
    public string Username { get; set; } = null!;

    [Required, MinLength(5), MaxLength(50)]
    public string Password { get; set; } = null!;
}
#endregion

public class OptionDTOModel
{
    public double TimeOut { get; set; }
    public List<string>? Airlines { get; set; }
    /// <summary>
    /// When false, round-trip results from providers scraped through their API are not offered as
    /// combined round trips.
    /// </summary>
    public bool GetRoundTripsBySeperatedIfAvailable { get; set; } = false; //kapalı olursa, api üzerinden scraping yapılan providerlarda roundtrip uçuşları birleştirip sunulmaz

    /// <summary>
    /// When false, pending-issuance proposals are left out of the results, exceptions included.
    /// </summary>
    public bool IncludePendingIssuance { get; set; } = false; //false olursa, pending issuance flight proposal'lar dönmez (istisnalar dahil)
    /// <summary>
    /// null means no limit is applied; 0 means only proposals with no pending-issuance case are
    /// returned.
    /// </summary>
    public int? MaxPendingIssuanceWait { get; set; } = null; //1..X şeklinde, null => anlamlı evetlendirme yok, 0 => pending issuance case 'i olmayan olanları getir, ayrı ayrı getirilen roundtrip uçuşlar için max bekleme (passenostransporting)
}

public class OriginDestinationDTOModel
{
    public string? Origin { get; set; }
    public bool? OriginIsCity { get; set; }

    public string? Destination { get; set; }
    public bool? DestinationIsCity { get; set; }

    public DateTime? DepartureDate { get; set; }
}

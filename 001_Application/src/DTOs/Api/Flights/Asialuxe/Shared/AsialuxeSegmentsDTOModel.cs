/*
 * Models Asialuxe flight segments: each segment has baggage texts, durations, plane, class, flight
 * numbers, stop time, departure and arrival endpoints, airline and extra services. The endpoint
 * and service types are declared beside the segment, and the offer, check-availability and booking
 * responses hold segments as lists of lists.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Asialuxe.Shared
{
    // Departure & Arrival bilgileri
    public class AsialuxeFlightEndpointDTOModel
    {
        /// <summary>
        /// The date is kept as a raw string; no parsing happens here.
        /// </summary>
        public string date { get; set; }
        public string terminal { get; set; }
        public string code { get; set; }
        public string city { get; set; }
    }

    // Ek servis bilgileri
    public class AsialuxeServiceDTOModel
    {
        public string Title { get; set; }
        public string Status { get; set; }
        public int Price { get; set; }
        public string Type { get; set; }
        public string Class { get; set; }
    }

    // Segments bilgileri
    public class AsialuxeSegmentsDTOModel
    {
        public string baggage { get; set; }
        public string handbag { get; set; }
        /// <summary>
        /// duration and stop_time are nullable; duration_str holds the text form alongside the
        /// number.
        /// </summary>
        public int? duration { get; set; }
        public string duration_str { get; set; }
        public string plane { get; set; }

        // "class" C# da reserved keyword olduğu için farklı isim veriyoruz
        [JsonProperty("class")]
        public string Class { get; set; }

        public string flight { get; set; }
        public string flight_number { get; set; }
        public int? stop_time { get; set; }
        public AsialuxeFlightEndpointDTOModel departure { get; set; }
        public AsialuxeFlightEndpointDTOModel arrival { get; set; }
        public AsialuxeAviaCompanyDTOModel avia_company { get; set; }
        public List<AsialuxeServiceDTOModel> service { get; set; }
    }
}

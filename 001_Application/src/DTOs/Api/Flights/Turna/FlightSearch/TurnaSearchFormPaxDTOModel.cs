/*
 * Requested passenger type, given as a string, and how many passengers of it.
 */
using System;

namespace Application.DTOs.Api.Flights.Turna.FlightSearch;


public class TurnaSearchFormPaxDTOModel
{
    public string Type { get; set; }
    public int Count { get; set; }
}

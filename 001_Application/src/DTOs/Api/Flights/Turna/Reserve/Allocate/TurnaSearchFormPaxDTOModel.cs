/*
 * A passenger type as text and how many passengers of that type travel.
 */
using System;

namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaSearchFormPaxDTOModel
    {
        public string? Type { get; set; }
        public int Count { get; set; }
    }
}

/*
 * A search request made of the route legs to search and the counts for each passenger type, and
 * both lists may be null.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaSearchFormDTOModel
    {
        public List<TurnaSearchFormLegDTOModel>? Legs { get; set; }
        public List<TurnaSearchFormPaxDTOModel>? Paxes { get; set; }
    }
}

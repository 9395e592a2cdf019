/*
 * Holds the list of tax entries.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourTaxesDTOModel
    {
        public List<AirtourTaxDTOModel> Tax { get; set; }
    }
}

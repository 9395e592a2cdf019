/*
 * Passenger identity for BookOption, with the same fields as the Book namespace version except
 * that the four document blocks are declared non-nullable.
 */
using System;

namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATIIdentityInfoDTOModel
    {
        public IATICNICDTOModel CNIC { get; set; }
        public IATIFoidDTOModel Foid { get; set; }
        public IATIPassportDTOModel Passport { get; set; }
        public IATITCDTOModel TC { get; set; }
        public string Type { get; set; }
        public bool Not_Turkish_Citizen { get; set; }
        public bool Not_Pakistan_Citizen { get; set; }
    }
}

/*
 * The identity of a passenger: four nullable document blocks, a Type string and two citizenship
 * flags. Nothing here enforces that the filled document block matches Type.
 */
using System;

namespace Application.DTOs.Api.Flights.IATI.Book.Book
{
    public class IATIIdentityInfoDTOModel
    {
        /// <summary>
        /// Nullable, so document kinds that are not used can be left null.
        /// </summary>
        public IATICNICDTOModel? CNIC { get; set; }
        public IATIFoidDTOModel? Foid { get; set; }
        public IATIPassportDTOModel? Passport { get; set; }
        public IATITCDTOModel? TC { get; set; }
        public string Type { get; set; }
        public bool Not_Turkish_Citizen { get; set; }
        public bool Not_Pakistan_Citizen { get; set; }
    }
}

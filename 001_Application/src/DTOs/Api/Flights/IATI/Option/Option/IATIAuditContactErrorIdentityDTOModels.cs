/*
 * Holds plain data for the audit block, error block, contact details and traveller identity
 * documents of option-service data in this namespace. No class has behavior, so each value is
 * exactly what was assigned. Unset strings and objects stay null, and unset booleans stay false.
 */
using System;

namespace Application.DTOs.Api.Flights.IATI.Option.Option
{
    public class IATIAuditDTOModel
    {
        public bool Test { get; set; }
        public string Reference { get; set; }
        public string Request_IP { get; set; }
        public string Service { get; set; }
        public string Timestamp { get; set; }
    }
    public class IATICNICDTOModel
    {
        public string No { get; set; }
    }
    public class IATIContactDTOModel
    {
        public string Email { get; set; }
        public IATIPhoneDTOModel Phone { get; set; }
    }
    public class IATIErrorDTOModel
    {
        public string Error_Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
    public class IATIFoidDTOModel
    {
        public string Citizenship_Country { get; set; }
        public string No { get; set; }
    }
    /// <summary>
    /// CNIC, Foid, Passport and TC may be set in any mix alongside the Type string. The two
    /// citizenship flags are plain booleans, and nothing here keeps them in line with which
    /// document objects are present.
    /// </summary>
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

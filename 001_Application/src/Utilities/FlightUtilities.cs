/*
 * Singleton flight helpers. They normalize airline codes per client, map codes to display names,
 * screen text for disallowed characters or phrases, and compare prices within a tolerance. Only
 * GetValidatedAirlineCode reads configuration, through the injected AppConfig options, to choose
 * per client which code family to return. HasIllegalExpr also reads the shared
 * StaticVariables.ExcludedExpInMsg list.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.Contracts.Common;
using Application.Objects.Shared;
using Microsoft.Extensions.Options;
using System.Text.RegularExpressions;

namespace Application.Utilities
{
    public class FlightUtilities : IFlightUtilities,ISingleton
    {
        #region Constructor
        private readonly IOptions<AppConfig> _appConfig;
        public FlightUtilities(IOptions<AppConfig> appConfig)
        {
            _appConfig = appConfig;
        }
        #endregion
        /// <summary>
        /// Collapses each known alias of an airline to one canonical code; for several airlines,
        /// that code depends on whether the client is listed in the setting. Matching uses the
        /// upper-cased code, so "ira" maps like "IRA". A null code throws at ToUpper. An unknown
        /// code falls to the default arm, which returns the input with its original casing. Some
        /// arms return the same code whichever way the flag goes.
        /// </summary>
        public string GetValidatedAirlineCode(int clientId, string airlineCode)
        {
            // The setting is a comma-separated id list. A comma is prepended and the id is
            // searched as ",id,". So "5,12," matches client 12 but not client 1 or 2, and the last
            // id in the list only matches when the setting ends with a comma.
            var useNewAirlineIRZ = ("," + _appConfig.Value.ClientsForValidateAirlineCode).Contains("," + clientId.ToString() + ",");
            // Function to update airline codes based on provided mappings
            return airlineCode.ToUpper() switch
            {
                "IR" or "IRA" => "IR",
                // Airtour Iran/ بالعكس
                "B9" or "IRB" => "B9",
                // Aseman Airline / بالعكس
                "EP" or "IRC" => "EP",
                // RahAsmane Saha Airline / بالعكس
                "ZZ" or "SA" or "IRZ" or "_007" => useNewAirlineIRZ ? "IRZ" : "SA",
                // Kish Airways
                "Y9" or "KIS" => useNewAirlineIRZ ? "KIS" : "Y9",
                // Mahan Air / بالعكس
                "W5" or "IRM" => "W5",
                // Caspian Airline/بالعكس
                "IV" or "RV" or "CPN" => useNewAirlineIRZ ? "CPN" : "IV",
                // Karun Airline /بالعكس
                "NV" or "IRG" => useNewAirlineIRZ ? "IRG" : "NV",
                // Qeshm Air / بالعكس
                "QB" or "IRQ" => "QB",
                // Taftan Airline
                "TF" => "TF",
                // Zagros Airlines / بالعكس
                "ZV" or "ZO" or "IZG" => useNewAirlineIRZ ? "IZG" : "ZV",
                // Taban Air / بالعكس
                "HH" or "TBM" or "TBN" => useNewAirlineIRZ ? "TBN" : "HH",
                // ATA Airlines / بالعكس
                "I3" or "TBZ" => "I3",
                // Iran Meraj Airline
                "JI" or "J1" or "_JI" or "MRJ" => useNewAirlineIRZ ? "MRJ" : "JI",
                // Pouyah Air
                "PY" or "Z4" or "PYA" => useNewAirlineIRZ ? "PYA" : "PY",
                // Aria Shatir Persian/ بالعكس
                "AK" => "AK",
                // RahAsmane Iranian Airlines/ بالعكس
                "RI" or "IRU" => "IRU",
                // Pars Air
                "PR" or "PA" or "PRS" => useNewAirlineIRZ ? "PRS" : "PA",
                // Sepehran / بالعكس
                "IS" or "SHI" or "_008" => "SHI",
                // Varesh Airlines
                "VR" or "_VR" or "VRH" => useNewAirlineIRZ ? "VRH" : "VR",
                // فلاى پرشيا
                "FP" or "FPI" or "_009" => useNewAirlineIRZ ? "FPI" : "FP",
                // گردشگری يزد ايرويز از ايران
                "DZ" or "AZD" or "DZD" or "YZD" => useNewAirlineIRZ ? "YZD" : "YZD",
                // AVA Airlines
                "AX" or "AXV" => useNewAirlineIRZ?"AXV":"AXV",
                // THY Turkish Airlines
                "TK" => "TK",
                // ENNAStar Airlines / بالعكس
                "TI" or "TWI" => useNewAirlineIRZ ? "TWI" : "TI",

                // تورك هاوا يولو
                "VF" or "AJ" or "AAA" or "AJ0" => "VF",

                // ماوى كك هوا ياللارى
                "MGA" or "MGH" => "MGH",

                //Fly Baghdad
                "IF" or "FBA" => "IF",

                //Pegasus
                "PC" => "PC",

                //IA
                "IA" => "IA",

                //Georgian Wings
                "D4" => "D4",

                //Air Arabia
                "G9" => "G9",
                //FlyDubai
                "FZ" => "FZ",

                _ => airlineCode,
            };
         }

        /// <summary>
        /// Maps a code or alias to a display name. It tolerates null through ?., and returns null
        /// for null or unknown codes. Some aliases that GetValidatedAirlineCode accepts, such as
        /// "IRA", "IRM" or "TBN", have no entry here and also return null.
        /// </summary>
        public string GetAirlineName(string airlineCode)
        {
            return airlineCode?.ToUpper() switch
            {
                "IR" => "Iran Air",
                "B9" => "Iran Airtour",
                "EP" => "Aseman Airlines",
                "ZZ" or "SA" or "_007" or "IRZ" => "Saha Airlines",
                "Y9" or "KIS" => "Kish Airlines",
                "W5" => "Mahan Air",
                "IV" or "CPN" => "Caspian Airlines",
                "NV" or "IRG" => "Karun Airlines",
                "QB" or "IRQ" => "Qeshm Air",
                "TF" => "Taftan",
                "ZV" or "IZG" => "Zagros Airlines",
                "HH" or "TBM" => "Taban Airlines",
                "I3" or "TBZ" => "ATA Airlines",
                "JI" or "MRJ" => "Meraj Airlines",
                "PY" or "PYA" => "Pouya Air",
                "AK" => "Atrak Airlines",
                "RI" or "IRU" => "Chabahar Airlines",
                "PA" or "PR" or "PRS" => "Pars Air",
                "IS" or "SHI" or "_008" => "Sepehran Airlines",
                "VR" or "VRH" => "Varesh Airlines",
                "FP" or "FPI" or "_009" => "Fly Persia",
                "AZD" or "DZD" or "YZD" or "DZ" => "Yazd Airways",
                "AX" or "AXV" => "AVA Airlines",
                "TK" => "Turkish Airlines",
                "TI" or "TWI" => "Tailwind Airlines",
                "AJ" or "AJ0" or "AAA" or "VF" => "AJet",
                "MGA" or "MGH" => "Mavi Gok Airlines",
                "IF" or "FBA" => "Fly Baghdad",
                "PC" => "Pegasus Airlines",
                "IA" => "Iraqi Airways",
                "D4" => "Georgian Wings",
                "G9" => "Air Arabia",
                "FZ" => "Flydubai",
                _ => null,
            };
        }
        /// <summary>
        /// Flags text that contains any character from the regex's code-point set, or any
        /// comma-separated entry of StaticVariables.ExcludedExpInMsg. Null or empty text is never
        /// flagged.
        /// </summary>
        public bool HasIllegalExpr(string Expr)
        {
            Regex regex = new Regex(@"[\u0622\u0627\u0628\u067E\u062A-\u062C\u0686\u062D-\u0632\u0698\u0633-\u063A\u0641\u0642\u06A9\u06AF\u0644-\u0648\u06CC]");
            var arexcludedexpInMsg = false;

            if (!string.IsNullOrEmpty(Expr))
            {
                var excludedItems = StaticVariables.ExcludedExpInMsg.Split(',');

                foreach (var item in excludedItems)
                {
                    // Entries are compared as stored against the lower-cased text, so only
                    // lower-case entries can match. The loop stops at the first hit.
                    arexcludedexpInMsg = Expr.ToLower().Contains(item);
                    if (arexcludedexpInMsg) break;
                }
            }

            return (!string.IsNullOrEmpty(Expr) && (regex.IsMatch(Expr))) || arexcludedexpInMsg;
        }
        /// <summary>
        /// Reports whether two prices differ by strictly more than the tolerance. With a tolerance
        /// of 0.5, 100 and 100.5 count as unchanged, while 100 and 100.51 count as changed.
        /// </summary>
        public bool IsPriceChanged(object value1, object value2, decimal tolerance)
        {
            try
            {
                // Convert.ToDecimal turns a null object into 0, so a missing value compares as a
                // zero price.
                decimal decimalValue1 = Convert.ToDecimal(value1);
                decimal decimalValue2 = Convert.ToDecimal(value2);

                // Compare the two decimal values considering the tolerance
                return Math.Abs(decimalValue1 - decimalValue2) > tolerance;
            }
            catch
            {
                // Any value that cannot be converted is reported as a change.
                return true;
            }
        }
    }
}

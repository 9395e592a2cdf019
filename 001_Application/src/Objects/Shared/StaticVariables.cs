/*
 * Holds a route template constant and shared comma-separated lists as static fields. All of them
 * except the constant can change at runtime.
 */
namespace Application.Objects.Shared;

public static class StaticVariables
{
    public const string DefaultApiRoute = "api/v{version:apiVersion}/[area]/[controller]/[action]";
    /// <summary>
    /// Like TravelerTypes and TravelerGenders, this list ends with a comma, so a plain split on
    /// commas leaves an empty last entry.
    /// </summary>
    public static string DOMAirports = "ABD,AKW,AEU,AJK,ADU,OMH,IFN,AWZ,IHR,IIL,BBL,BJB,BXR,BDH,BND,IAQ,BUZ,XBJ,PFQ,KHA,TBZ,THR,JSK,KNR,JAR,JYR,ZBR,KHK,KHD,KHY,DEF,RZR,RAS,RJN,ACZ,ZAH,JWN,SRY,AFZ,CKT,SNX,SDG,SYJ,SXI,RUD,CQD,SYZ,TCX,PGU,FAZ,GZW,GSM,KKS,PYK,KER,KSH,KLM,KIH,GCH,GBT,LRR,LFM,LVP,IMQ,MRX,ACP,MHD,NSH,HDM,YES,AZD,IKA,";
    public static string ExcludedCodesFromMahan = "";

    public static string TravelerTypes = "ADL,CHD,INF,";

    public static string TravelerGenders = "MALE,FEMALE,";

    public static string ExcludedExpInMsg = "balance,credit,sufficient,!!";
}

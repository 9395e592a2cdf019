/*
 * Numbered codes from 1 to 11. Several members are second names for an earlier value, such as
 * CharterWS for Charter, so a stored number cannot show which name was used.
 */
namespace Domain.Enums
{
    public enum ProviderType
    {
        Sepehr = 1,
        Charter = 2,
        CharterWS = Charter,
        Leopard = 3,
        Paximum = 4,
        Airvia = Paximum,
        Turna = 5,
        BiletInfo = 6,
        Airtour = 7,
        Travelist = 8,
        TaravelistAmadeus = Travelist,
        AirviaTech = 9,
        AIRVIATECH = AirviaTech,
        Asialuxe = 10,
        Charter118 = 11,
        Charter118WS = Charter118
    }
}

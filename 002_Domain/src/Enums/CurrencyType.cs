/*
 * Currency codes; TRY is another name for Lira's value 2.
 */
namespace Domain.Enums
{
    public enum CurrencyType
    {
        USD = 1,
        Lira = 2,
        TRY = Lira
    }
}

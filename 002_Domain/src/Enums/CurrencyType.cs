namespace Domain.Enums
{
    public enum CurrencyType
    {
        Lira = 1,
        TRY = Lira,
        USD = 2
    }
}

namespace Application.Enums.Shared;

/// <summary>
/// Where currency converter configuration is read from.
/// </summary>
public enum CurrencyConvertorReadSource
{
    /// <summary>
    /// Read configs values from In Memory Cach
    /// </summary>
    InMemory = 1,
    /// <summary>
    /// Read configs values from Database
    /// </summary>
    Database = 2
}

namespace Panel.Areas
{
    public enum ApplicationArea
    {
        Bookings,
        Identities,
        VairableDefinitions
    }
}

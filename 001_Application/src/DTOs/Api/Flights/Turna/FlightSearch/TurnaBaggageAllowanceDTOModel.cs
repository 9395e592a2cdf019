namespace Application.DTOs.Api.Flights.Turna.FlightSearch
{
    // Bagaj limiti bilgilerini taşıyan sınıf
    public class TurnaBaggageAllowanceDTOModel
    {
        // Bagaj türü (örneğin: Personal, Cabin, Checked)
        public string PaxType { get; set; }

        // Bagajın birimi (örneğin: Unit, Kg)
        public string Unit { get; set; }

        // Bagajın birimi (örneğin: Unit, Kg)
        public string UnitNew { get; set; }

        // Bagaj miktarı
        public int Amount { get; set; }

        // Bagaj miktarı
        public int AmountNew { get; set; }

        // Bagaj parça sayısı
        public int PieceCount { get; set; }
    }
}

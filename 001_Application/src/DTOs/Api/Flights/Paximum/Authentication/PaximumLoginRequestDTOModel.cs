namespace Application.DTOs.Api.Flights.Paximum.Authentication
{
    /// <summary>
    /// Agency credentials for the login call.
    /// </summary>
    public class PaximumLoginRequestDTOModel
    {
        public string Agency { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
    }
}

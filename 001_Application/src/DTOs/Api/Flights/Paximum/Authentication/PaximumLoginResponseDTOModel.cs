namespace Application.DTOs.Api.Flights.Paximum.Authentication
{
    /// <summary>
    /// Login response; check Header.Success before using the token in Body.
    /// </summary>
    public class PaximumLoginResponseDTOModel
    {
        public PaximumHeaderDTOModel Header { get; set; }
        public PaximumBodyDTOModel Body { get; set; }
    }

}

/*
 * Kavenegar template SMS request: receptor, template name and string token values.
 */
namespace Infrastructure.Objects.Kavenegar
{
    public class KavenegarTemplateBaseRequest
    {
        public string receptor { get; set; }
        /// <summary>
        /// Only tokens 1, 2, 3, 10 and 20 exist here, and any left unset stay null.
        /// </summary>
        public string token1 { get; set; }
        public string template { get; set; }
        public string token10 { get; set; }
        public string token20 { get; set; }
        public string token2 { get; set; }
        public string token3 { get; set; }
    }
}

/*
 * Single Kavenegar SMS request: receptor, sender, message text and an optional Unix time.
 */
namespace Infrastructure.Objects.Kavenegar
{
    public class KavenegarRequest
    {
        public string receptor { get; set; }
        public string sender { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Null when no time is given.
        /// </summary>
        public long? unixDateTime { get; set; }
    }
}

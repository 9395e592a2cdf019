/*
 * Health report at one timestamp: total and running counts, which are set separately from the
 * per-service detail list.
 */
namespace Application.DTOs.Shared
{
    public class BackgroundServiceHealthStatusResponseDTOModel
    {
        public DateTime Timestamp { get; set; }
        public int TotalServices { get; set; }
        public int RunningServices { get; set; }
        public List<BackgroundServiceHealthStatusDetailDTOModel> Services { get; set; }

    }
}

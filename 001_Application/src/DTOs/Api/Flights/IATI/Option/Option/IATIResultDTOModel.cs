/*
 * The option result, which can carry one Option, a list in Options, or neither. Both are nullable
 * and nothing here requires exactly one of them, so a reader has to check both.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.Option
{
    public class IATIResultDTOModel
    {
        #region Private Variables
        #endregion

        #region DTO Properties
        /// <summary>
        /// single Option
        /// </summary>
        public IATIOptionDTOModel? Option { get; set; }

        /// <summary>
        /// multi Options
        /// </summary>
        public List<IATIOptionDTOModel>? Options { get; set; }
        #endregion
    }
}

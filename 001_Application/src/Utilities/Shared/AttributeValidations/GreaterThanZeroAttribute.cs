/*
 * Validation attribute that accepts a value only when it converts to a decimal greater than zero.
 */
using System.ComponentModel.DataAnnotations;

namespace Application.Utilities.Shared.AttributeValidations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class GreaterThanZeroAttribute : ValidationAttribute
    {
        public GreaterThanZeroAttribute()
        {
        }

        public override bool IsValid(object value)
        {
            // Null passes, so the attribute can sit on optional values; Required must be added to
            // demand a value.
            if (value == null)
                return true;

            try
            {
                return Convert.ToDecimal(value) > 0;
            }
            catch
            {
                // Values that Convert.ToDecimal rejects, such as a non-numeric string, fail
                // validation here and do not throw.
                return false;
            }
        }
    }
}

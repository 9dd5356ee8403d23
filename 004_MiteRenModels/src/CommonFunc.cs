using System;
using System.ComponentModel.DataAnnotations;

namespace MiteRen.Models
{
    /// <summary>
    /// Normalises the text fields of the request models before they are validated. Every helper
    /// turns null into "", so the rules that follow can read .Length.
    /// </summary>
    public static class CommonFunc
    {
        public static string ToUpper(string value)
        {
            return ToNormal(value).ToUpper();
        }

        public static string ToNormal(string value)
        {
            return (value ?? string.Empty).Trim();
        }

        /// <summary>
        /// "staging" and "STAGING" both become "Staging".
        /// </summary>
        public static string ToUpperLower(string value)
        {
            value = ToNormal(value);
            if (value.Length == 0)
                return value;
            return value.Substring(0, 1).ToUpper() + value.Substring(1).ToLower();
        }

        public static void ValidateString(string name, string value, int min, int max)
        {
            int length = (value ?? string.Empty).Length;
            if (length < min || length > max)
                throw new Exception(min == 0 ? $"{name} must not exceed {max} chars" : $"{name} must be {min}-{max} chars");
        }
    }

    public static class CustomValidation
    {
        public static ValidationResult CheckRequiredDate(DateTime value, ValidationContext context)
        {
            if (value == default(DateTime))
                return new ValidationResult($"{context.DisplayName} is required");
            return ValidationResult.Success;
        }
    }
}

using System;

namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// The rules of Verifications called on the checked value itself (x.NotEmptyOrWhitespace(),
    /// x.NotNull(), x.NotEmpty()), as the edit view models' verification rules write them; each
    /// hands on to the rule of the same name, so the result and its message are the same.
    /// </summary>
    public static class VerificationsRulesExtensions
    {
        public static Tuple<bool, string> NotEmptyOrWhitespace(this string value) => Verifications.String.NotEmptyOrWhitespace(value);

        public static Tuple<bool, string> NotNull(this object value) => Verifications.Object.NotNull(value);

        public static Tuple<bool, string> NotEmpty(this int? value) => Verifications.Int.NotEmpty(value);

        public static Tuple<bool, string> NotEmpty(this double? value) => Verifications.Double.NotEmpty(value);
    }
}

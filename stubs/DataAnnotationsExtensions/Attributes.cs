// Stand-in for the DataAnnotationsExtensions package, which is not served here.
// Only the attributes the project uses: [Email] and [Integer], validating on the server.
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DataAnnotationsExtensions
{
    public class EmailAttribute : DataTypeAttribute
    {
        /// <summary>
        /// The pattern here is loose: text, one @, then a dotted domain without spaces. The
        /// package's own e-mail pattern is far longer and stricter.
        /// </summary>
        private static readonly Regex Pattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$", RegexOptions.IgnoreCase);

        public EmailAttribute() : base(DataType.EmailAddress)
        {
            ErrorMessage = "The {0} field is not a valid e-mail address.";
        }

        public override bool IsValid(object value)
        {
            var text = value as string;
            return string.IsNullOrEmpty(text) || Pattern.IsMatch(text);
        }
    }

    public class IntegerAttribute : DataTypeAttribute
    {
        public IntegerAttribute() : base("Integer")
        {
            ErrorMessage = "The {0} field must be a whole number.";
        }

        public override bool IsValid(object value)
        {
            if (value == null) return true;
            int number;
            return int.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
        }
    }
}

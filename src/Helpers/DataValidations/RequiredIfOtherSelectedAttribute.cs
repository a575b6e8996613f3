/*
 * Validation attribute that requires a value only when another property on the same object holds a
 * non-null value. Server checks run in IsValid through reflection. GetClientValidationRules emits
 * a "requiredif" rule naming the other property, so a client adapter registered under that name
 * can apply the same condition in the browser.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Helpers.DataValidations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true)]
    public class RequiredIfOtherSelectedAttribute : RequiredAttribute, IClientValidatable
    {
        private string OtherProperty { get; set; }
        public RequiredIfOtherSelectedAttribute(string otherProperty)
        {
            this.OtherProperty = otherProperty;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Looks the property up by name on the runtime type of the validated object, so it
            // must be a public instance property.
            var otherPropertyInfo = validationContext.ObjectType.GetProperty(this.OtherProperty);

            // A misspelled property name shows up as a validation failure rather than an
            // exception.
            if (otherPropertyInfo == null)
            {
                return new ValidationResult(String.Format("Property {0} not found.", OtherProperty));
            }

            var otherPropValue = otherPropertyInfo.GetValue(validationContext.ObjectInstance, null);

            // Any non-null value counts as selected, including false or an empty string. For
            // example, a bool? set to false still makes this field required.
            bool shouldValidate = otherPropValue != null;

            if (!shouldValidate)
            {
                // A null ValidationResult means success.
                return null; // Value not required Since other property is not entered.
            }
            // Falls back to RequiredAttribute, which rejects null and, by default, empty or
            // whitespace strings.
            return base.IsValid(value, validationContext);
        }

        public class ModelClientValidationMustBeRule : ModelClientValidationRule
        {
            public ModelClientValidationMustBeRule(string errorMessage, string otherProperty)
            {
                this.ErrorMessage = errorMessage;
                // Both the rule name and the parameter key must match what the client-side adapter
                // expects.
                this.ValidationType = "requiredif";
                this.ValidationParameters.Add("otherproperty", otherProperty);
            }
        }

        public System.Collections.Generic.IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            yield return new RequiredIfOtherSelectedAttribute.ModelClientValidationMustBeRule(ErrorMessage, this.OtherProperty);
        }
    }
}

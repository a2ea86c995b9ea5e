/*
 * Validates subjects for WPF forms. The binding-group rule takes the group's first item as a
 * SubjektModel and delegates to SubjektValidation. SubjektValidation checks required fields by
 * subject type and then length limits, returning at the first failure. The collection overload
 * joins the messages of all failing subjects into one result.
 */
using Espis.Office.Common.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace e_spis_Outlook_plugin
{
	public class SubjektValidationRule : ValidationRule
	{
		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			var bindingGroup = (value as System.Windows.Data.BindingGroup);
			// The group must hold at least one item; an item that is not a SubjektModel becomes
			// null and passes as valid.
			var subjekt = bindingGroup.Items[0] as SubjektModel;

			return SubjektValidation.Validate(subjekt, cultureInfo);
		}
	}

	public static class SubjektValidation
	{
		public static ValidationResult Validate(SubjektModel subjekt, CultureInfo cultureInfo)
		{
			if (subjekt != null)
			{
				// Type FO needs Jmeno and Prijmeni; every other type needs Nazev, and its message
				// names the type through ToDescription.
				if (subjekt.TypSubjektu == EnumTypSubjektu.FO)
				{
					if (string.IsNullOrEmpty(subjekt.Jmeno) || string.IsNullOrEmpty(subjekt.Prijmeni))
					{
						return new ValidationResult(false, $"Pro typ subjektu FO musí být vyplněno Jméno a Příjmení");
					}
				}
				if (subjekt.TypSubjektu != EnumTypSubjektu.FO)
				{
					if (string.IsNullOrEmpty(subjekt.Nazev))
					{
						return new ValidationResult(false, $"Pro typ subjektu {subjekt.TypSubjektu.ToDescription()} musí být vyplněn Název");
					}
				}

				// The limits 255, 24 and 35 match the lengths to which ZaevidovatRepository cuts
				// these fields when it fills them.
				if (subjekt.Nazev.Length > 255)
				{
					return new ValidationResult(false, "Maximální délka názvu subjektu je 255.");
				}

				if (subjekt.Jmeno.Length > 24)
				{
					return new ValidationResult(false, "Maximální délka jména subjektu je 24.");
				}

				if (subjekt.Prijmeni.Length > 35)
				{
					return new ValidationResult(false, "Maximální délka příjmení subjektu je 35.");
				}
			}

			return ValidationResult.ValidResult;
		}

		public static ValidationResult Validate(IEnumerable<SubjektModel> subjekts, CultureInfo cultureInfo)
		{
			var results = new List<ValidationResult>();
			foreach (var subjekt in subjekts)
			{
				var validationResult = Validate(subjekt, cultureInfo);
				if (!validationResult.IsValid)
				{
					results.Add(validationResult);
				}
			}

			// One line per failing subject, e.g. two bad subjects give a two-line message; an
			// empty sequence is valid.
			if (results.Any())
			{
				var message = string.Join(Environment.NewLine, results.Select(i => Convert.ToString(i.ErrorContent)));
				return new ValidationResult(false, message);
			}

			return ValidationResult.ValidResult;
		}
	}
}

/*
 * Copies values between a model's public read-write properties and the text boxes and check boxes
 * directly inside a container. Each control is paired with the property named by its ID minus a
 * prefix. Form text is also checked against DataField rules. Pairs does the matching for all three
 * public methods. The binders take the prefix length from the caller, while CheckFormData always
 * uses three characters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.UI;
using Grove.ORM;

namespace Grove.Util {
    /// <summary>
    /// Pairs the controls of a form with a model's properties: a control whose ID is a prefix of
    /// the given length plus a property name (txtWebName and WebName) stands for that property.
    /// </summary>
    public static class BinderUtils {
        /// <summary>
        /// The "txt" of txtTitle, leaving Title.
        /// </summary>
        private const int FormPrefixLength = 3;

        /// <summary>
        /// The patterns are anchored at both ends. None and Normal have no entry, so they pass any
        /// text. Url and IsURL share one pattern, IsMobile wants a 1 and ten more digits, and
        /// IsPostalcode wants exactly six digits.
        /// </summary>
        private static readonly Dictionary<ValidType, string> Patterns = new Dictionary<ValidType, string> {
            { ValidType.Number, @"^-?\d+$" },
            { ValidType.LetterNum, @"^[A-Za-z0-9]+$" },
            { ValidType.Url, @"^https?://[^\s/?#]+\.[^\s]+$" },
            { ValidType.IsURL, @"^https?://[^\s/?#]+\.[^\s]+$" },
            { ValidType.IsEmail, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$" },
            { ValidType.IsMobile, @"^1\d{10}$" },
            { ValidType.IsPostalcode, @"^\d{6}$" },
            { ValidType.IsUserName, @"^[A-Za-z0-9_]+$" }
        };

        public static void BindObjectToControls(object model, Control container, int prefixLength) {
            if (model == null)
                return;
            foreach (KeyValuePair<Control, PropertyInfo> pair in Pairs(model.GetType(), container, prefixLength)) {
                object value = pair.Value.GetValue(model, null);
                // A nonzero number ticks a check box, and 0 or null clears it. Text controls get
                // the invariant-culture string, with null shown as empty.
                if (pair.Key is ICheckBoxControl)
                    ((ICheckBoxControl)pair.Key).Checked = value != null && Convert.ToInt32(value, CultureInfo.InvariantCulture) != 0;
                else
                    ((ITextControl)pair.Key).Text = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Throws FormatException for a value that doesn't convert to its property's type.</summary>
        public static void BindControlsToObject(object model, Control container, int prefixLength) {
            if (model == null)
                return;
            foreach (KeyValuePair<Control, PropertyInfo> pair in Pairs(model.GetType(), container, prefixLength)) {
                Type type = pair.Value.PropertyType;
                object value;
                // A check box becomes 1 or 0 converted to the property type, or true or false for
                // a bool.
                if (pair.Key is ICheckBoxControl)
                    value = Convert.ChangeType(((ICheckBoxControl)pair.Key).Checked ? 1 : 0, type, CultureInfo.InvariantCulture);
                else {
                    string text = ((ITextControl)pair.Key).Text.Trim();
                    // Text is trimmed for every type. Blank text for a non-string property gives
                    // the type's default, such as 0 or Guid.Empty.
                    if (type == typeof(string))
                        value = text;
                    else if (text.Length == 0)
                        value = Activator.CreateInstance(type);
                    else if (type == typeof(Guid))
                        value = new Guid(text);
                    else {
                        try {
                            // Unparseable text such as "abc" for an int already throws
                            // FormatException without the property name. The catch adds the name
                            // to the other two failures, such as "99999999999" overflowing Int32.
                            value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                        } catch (Exception ex) when (ex is InvalidCastException || ex is OverflowException) {
                            throw new FormatException(pair.Value.Name + ": " + ex.Message, ex);
                        }
                    }
                }
                // Each property is set as soon as it converts, so a later failure leaves the
                // earlier ones changed.
                pair.Value.SetValue(model, value, null);
            }
        }

        /// <summary>
        /// Checks the form's controls against the DataField rules of the type (Required, MaxLength,
        /// MinLength, VType) and puts what fails into message; with checkAll every failure, else the first.
        /// </summary>
        public static bool CheckFormData(Type type, Control container, ref string message, bool checkAll) {
            message = "";
            foreach (KeyValuePair<Control, PropertyInfo> pair in Pairs(type, container, FormPrefixLength)) {
                DataFieldAttribute field = (DataFieldAttribute)Attribute.GetCustomAttribute(pair.Value, typeof(DataFieldAttribute));
                ITextControl control = pair.Key as ITextControl;
                // Check boxes and properties without DataField are not checked.
                if (field == null || control == null)
                    continue;
                string text = control.Text.Trim();
                string name = string.IsNullOrEmpty(field.Descrip) ? pair.Value.Name : field.Descrip;
                string fault = null;
                // Only the first failing rule of a field is reported, in this order: blank
                // Required text, length over MaxLength, non-blank text under MinLength, then the
                // VType pattern. Lengths count trimmed characters.
                if (field.Required && text.Length == 0)
                    fault = " is required";
                else if (field.MaxLength > 0 && text.Length > field.MaxLength)
                    fault = " is longer than " + field.MaxLength;
                else if (field.MinLength > 0 && text.Length > 0 && text.Length < field.MinLength)
                    fault = " is shorter than " + field.MinLength;
                else if (text.Length > 0 && Patterns.ContainsKey(field.VType) && !Regex.IsMatch(text, Patterns[field.VType]))
                    fault = " is not a valid " + field.VType;
                if (fault != null) {
                    // Each failure ends with "; ". A property with no Descrip, MaxLength 100 and
                    // 120 characters of text adds "<property> is longer than 100; ".
                    message += name + fault + "; ";
                    if (!checkAll)
                        break;
                }
            }
            return message.Length == 0;
        }

        private static List<KeyValuePair<Control, PropertyInfo>> Pairs(Type type, Control container, int prefixLength) {
            List<KeyValuePair<Control, PropertyInfo>> pairs = new List<KeyValuePair<Control, PropertyInfo>>();
            // Only direct children are scanned, so controls nested inside a panel are not paired.
            foreach (Control control in container.Controls) {
                // An ID no longer than the prefix would leave no property name.
                if (string.IsNullOrEmpty(control.ID) || control.ID.Length <= prefixLength || !(control is ITextControl || control is ICheckBoxControl))
                    continue;
                // The property name is matched case-sensitively, and the property needs both a
                // getter and a setter.
                PropertyInfo property = type.GetProperty(control.ID.Substring(prefixLength));
                if (property != null && property.CanRead && property.CanWrite)
                    pairs.Add(new KeyValuePair<Control, PropertyInfo>(control, property));
            }
            return pairs;
        }
    }
}

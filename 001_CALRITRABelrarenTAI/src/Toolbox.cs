/*
 * Extension methods select and read ComboBox values in two modes: bound to a DataSource, where
 * each item's property named by ValueMember is compared, or holding plain items, where string
 * items match by case-insensitive prefix. GetSelectedValueAsString reads the key back, cutting
 * "value : label" text at its first colon. ComboBoxItem pairs a value with display text and can
 * build that combined form.
 */
using System;
using System.Windows.Forms;

namespace CALRITRA.Belraren.TAI
{
    static class Toolbox
    {
        public static bool SelectValue(this ComboBox combo, object value)
        {
            if (value != null)
            {
                if (combo.DataSource != null)
                {
                    for (int index = 0; index < combo.Items.Count; index++)
                    {
                        object item = combo.Items[index];

                        // ValueMember must name a public property of each item's type, since the
                        // property is looked up by reflection on every item.
                        object itemValue = item.GetType().GetProperty(combo.ValueMember).GetValue(item);
                        // String values also match ignoring case, so "abc" selects an item whose
                        // value is "ABC".
                        if (itemValue.Equals(value) || itemValue is string && ((string)itemValue).Equals((value as string), StringComparison.OrdinalIgnoreCase))
                        {
                            combo.SelectedIndex = index;
                            return true;
                        }                        
                    }
                }
                else
                {
                    for (int index = 0; index < combo.Items.Count; index++)
                    {
                        object item = combo.Items[index];
                        // The first item in list order wins: "Pa" selects the first item beginning
                        // with "Paris" or "Pau", whichever comes earlier.
                        if (item.Equals(value) || item is string && value is string && (item as string).StartsWith((value as string), StringComparison.OrdinalIgnoreCase))
                        {
                            // La valeur correspond à l'élément ou la valeur commence par le texte entré
                            combo.SelectedIndex = index;
                            return true;
                        }
                    }
                }
            }
            // A null value or no match leaves the current selection untouched.
            return false;
        }
        
        public static string GetSelectedValueAsString(this ComboBox combo)
        {
            if (combo.DataSource != null)
            {
                if (combo.SelectedValue != null)
                    return combo.SelectedValue.ToString();
                else
                    return "";
            }
            else
            {
                object selectedItem = combo.SelectedItem;
                if (selectedItem != null)
                {
                    // Prise en compte des combobox composites "valeur : libellé"
                    string value = selectedItem.ToString();
                    // Text beginning with "{" is returned whole, so any colons inside it are not
                    // taken as separators.
                    if (value.StartsWith("{"))
                        return value;
                    // For "12 : Paris" the colon is at index 3, giving "12 " and then "12" after
                    // TrimEnd.
                    int separateurPosition = value.IndexOf(':');
                    if (separateurPosition > -1)
                        return value.Substring(0, separateurPosition).TrimEnd();
                    else
                        return value;
                }
                else
                    return "";
            }
        }
    }

    class ComboBoxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// Value 12 and Text "Paris" give "12 : Paris", the form that GetSelectedValueAsString
        /// splits; ToString still returns only Text.
        /// </summary>
        public string CombinedText => AllowCombinedText ? Value + " : " + Text : Text;
        public bool AllowCombinedText { get; set; }

        public ComboBoxItem()
        {
            AllowCombinedText = true;
        }

        public ComboBoxItem(object value, string text)
        {
            Text = text;
            Value = value;
            AllowCombinedText = true;
        }

        public ComboBoxItem(object value, string text, bool allowCombinedText)
        {
            Text = text;
            Value = value;
            AllowCombinedText = allowCombinedText;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}

/*
 * Keeps an ordered list of named property rules plus a hashtable index by name, so Add and Delete
 * keep names unique, and copies the list into a DataGridView for display. Both collections must
 * change together. The List property hands out the live list, so editing it directly leaves the
 * index stale. The grid methods only read the list.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace BatchProcess
{
    public class CustomPropertyRulesList
    {
        /// <summary>
        /// Holds rules in insertion order, which sets the row order in Sync and which rule
        /// AddNewestItemToGrid shows.
        /// </summary>
        List<CustomPropertyRule> list;
        /// <summary>
        /// Maps each name to the first rule indexed under it, for duplicate checks and Delete.
        /// </summary>
        Hashtable hashtable;

        /// <summary>
        /// Keeps the given list itself, not a copy. If it holds two rules named "A", both stay in
        /// the list but only the first is indexed, so a later Add with name "A" still returns
        /// false.
        /// </summary>
        public CustomPropertyRulesList(List<CustomPropertyRule> list)
        {
            this.list = list;
            hashtable = new Hashtable();
            foreach (CustomPropertyRule rule in list)
            {
                if (!hashtable.Contains(rule.Name))
                    hashtable.Add(rule.Name, rule);
            }
        }

        public CustomPropertyRulesList()
        {
            this.list = new List<CustomPropertyRule>();
            hashtable = new Hashtable();
        }

        /// <summary>
        /// Returns false and changes nothing when the name is already indexed; otherwise appends a
        /// new rule to both collections. A null name makes the Hashtable throw
        /// ArgumentNullException.
        /// </summary>
        public bool Add(string name, string action, string fieldName, string newFieldName, string value, string propertyType, string actOnOptions, string setInOptions, bool overwrite, string regexp)
        {
            if (!hashtable.Contains(name))
            {
                CustomPropertyRule rule = new CustomPropertyRule(name, action, fieldName, newFieldName, value, propertyType, actOnOptions, setInOptions, overwrite, regexp);
                list.Add(rule);
                hashtable.Add(name, rule);
                return true;
            }

            return false;
        }

        public bool Add(CustomPropertyRule rule)
        {
            // Builds a fresh rule from the given rule's fields, so the stored object is not the
            // one passed in.
            return Add(rule.Name, rule.Action, rule.FieldName, rule.NewFieldName, rule.Value, rule.PropertyType, rule.ActOnOptions, rule.SetInOptions, rule.Overwrite, rule.RegexExpression);
        }

        public void Delete(string name)
        {
            if (hashtable.Contains(name))
            {
                // Removes the indexed instance by reference; a duplicate loaded through the list
                // constructor stays in the list.
                list.Remove((CustomPropertyRule)hashtable[name]);
                hashtable.Remove(name);
            }
        }

        /// <summary>
        /// Clears all data.
        /// </summary>
        public void Clear()
        {
            list.Clear();
            hashtable.Clear();
        }

        /// <summary>
        /// Syncs the internal data to the grid
        /// </summary>
        /// <param name="grid">the grid to sync to</param>
        public void Sync(DataGridView grid)
        {
            grid.Rows.Clear();

            if (list.Count > 0)
            {
                foreach (CustomPropertyRule i in list)
                {
                    // A row that fails to add is skipped silently, so the grid can end up with
                    // fewer rows than the list holds.
                    try
                    {
                        AddItemToGrid(grid, i);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Adds an item to the grid
        /// </summary>
        /// <param name="grid">the grid to add to.</param>
        /// <param name="rule">the rule to add</param>
        public void AddItemToGrid(DataGridView grid, CustomPropertyRule rule)
        {
            // Values are passed in this order, which must match the grid's column order.
            grid.Rows.Add(rule.Name, rule.Action, rule.FieldName, rule.NewFieldName, rule.Value, rule.PropertyType, rule.ActOnOptions, rule.SetInOptions, rule.Overwrite, rule.RegexExpression);
        }

        /// <summary>
        /// Adds the newest item to the grid
        /// </summary>
        /// <param name="grid">the grid to add to</param>
        public void AddNewestItemToGrid(DataGridView grid)
        {
            // Shows the rule appended by the last successful Add; throws
            // ArgumentOutOfRangeException when the list is empty.
            AddItemToGrid(grid, list[list.Count - 1]);
        }

        /// <summary>
        /// Returns the live list; changes made through it are not reflected in the hashtable.
        /// </summary>
        public List<CustomPropertyRule> List { get { return list; } }

        public string[] NamesList()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CustomPropertyRule i in list)
            {
                sb.AppendLine(i.Name);
            }

            // Joins the names with newlines and splits them again, so null or empty names drop out
            // and a name holding a newline becomes two entries: names "A", "" and "B" give ["A",
            // "B"].
            return sb.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        public CustomPropertyRule GetRule(string name)
        {
            foreach (CustomPropertyRule i in list)
            {
                // Searches the list linearly rather than the hashtable, returning the first match
                // or null when none matches.
                if (i.Name == name) return i;
            }
            return null;
        }
    }

    public class CustomPropertyRule
    {
        public string Name { get; set; }
        public string Action { get; set; }
        public string FieldName { get; set; }
        public string NewFieldName { get; set; }
        public string Value { get; set; }
        public string PropertyType { get; set; }
        public string ActOnOptions { get; set; }
        public string SetInOptions { get; set; }
        public bool Overwrite { get; set; }
        public string RegexExpression { get; set; }

        public CustomPropertyRule(string name, string action, string fieldName, string newFieldName, string value, string propertyType, string actOnOptions, string setInOptions, bool overwrite, string regexp)
        {
            Name = name;
            Action = action;
            FieldName = fieldName;
            NewFieldName = newFieldName;
            Value = value;
            PropertyType = propertyType;
            ActOnOptions = actOnOptions;
            SetInOptions = setInOptions;
            Overwrite = overwrite;
            RegexExpression = regexp;
        }
    }

    /// <summary>
    /// String constants wrapped in braces, for use as special rule values.
    /// </summary>
    public class SpecialCustomValues
    {
        public const string ConfigName = "{ConfigName}";
        public const string OriginalValue = "{OriginalValue}";
    }
}

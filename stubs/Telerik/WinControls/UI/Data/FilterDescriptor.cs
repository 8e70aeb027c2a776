// Part of the stand-in for the UI library: one filter condition (property, operator, value) written as a data view filter expression.
using System;
using System.Globalization;
using System.Text;

namespace Telerik.WinControls.UI.Data
{
    public class FilterDescriptor
    {
        public FilterDescriptor() { }

        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        {
            PropertyName = propertyName;
            Operator = filterOperator;
            Value = value;
        }

        public string PropertyName { get; set; }

        public FilterOperator Operator { get; set; }

        public object Value { get; set; }

        /// <summary>The condition in data view syntax, e.g. [Name] LIKE 'A%'; empty for no property or no operator.</summary>
        public virtual string Expression
        {
            get
            {
                if (string.IsNullOrEmpty(PropertyName) || Operator == FilterOperator.None) return string.Empty;
                string name = "[" + PropertyName.Replace("]", "\\]") + "]";
                switch (Operator)
                {
                    case FilterOperator.IsNull: return name + " IS NULL";
                    case FilterOperator.IsNotNull: return name + " IS NOT NULL";
                    case FilterOperator.StartsWith: return name + " LIKE '" + Like(Value) + "%'";
                    case FilterOperator.EndsWith: return name + " LIKE '%" + Like(Value) + "'";
                    case FilterOperator.Contains: return name + " LIKE '%" + Like(Value) + "%'";
                    case FilterOperator.NotContains: return name + " NOT LIKE '%" + Like(Value) + "%'";
                }
                string[] signs = { "", "=", "<>", "<", "<=", ">", ">=" };
                return name + " " + signs[(int)Operator] + " " + Literal(Value);
            }
        }

        /// <summary>A value as a literal: quoted text, #dates#, invariant numbers, NULL.</summary>
        public static string Literal(object value)
        {
            if (value == null || value is DBNull) return "NULL";
            if (value is string || value is char || value is Guid) return "'" + value.ToString().Replace("'", "''") + "'";
            if (value is DateTime) return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // Text for inside a LIKE pattern: the wildcards and brackets bracketed, quotes doubled.
        private static string Like(object value)
        {
            var text = new StringBuilder();
            foreach (char c in Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty)
            {
                if ("*%[]".IndexOf(c) >= 0) text.Append('[').Append(c).Append(']');
                else text.Append(c == '\'' ? "''" : c.ToString());
            }
            return text.ToString();
        }
    }
}

// Stand-in for the numeric grid column that the chart editor (drawF) uses; no package serves it.
// Its cells take a number, keep it within Minimum..Maximum and show it with DecimalPlaces.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn() : base(new DataGridViewNumericUpDownCell()) { }

        public int DecimalPlaces { get; set; }
        public decimal Increment { get; set; } = 1;
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 100;
    }

    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        private DataGridViewNumericUpDownColumn Column
        {
            get { return OwningColumn as DataGridViewNumericUpDownColumn; }
        }

        private decimal Clamp(decimal value)
        {
            if (Column == null) return value;
            return Math.Max(Column.Minimum, Math.Min(Column.Maximum, value));
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            decimal number;
            if (value == null || !decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out number))
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            return Clamp(number).ToString("F" + (Column == null ? 0 : Column.DecimalPlaces));
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            decimal number;
            if (!decimal.TryParse(Convert.ToString(formattedValue, CultureInfo.CurrentCulture), out number))
                throw new FormatException("不是数字");
            return Math.Round(Clamp(number), Column == null ? 0 : Column.DecimalPlaces);
        }
    }
}

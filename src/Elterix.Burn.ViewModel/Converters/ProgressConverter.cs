/*
 * Scales a progress fraction for binding: the bound double is multiplied by 100, or by the integer
 * given as converter parameter, and converting back is not supported.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ellemex.Framework.Burn.ViewModel
{
    public class ProgressConverter : IValueConverter
    {
        public Object Convert( Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture )
        {
            double val = (double)value;
            int factor = 100;

            if( parameter != null )
            {
                // Example: parameter "1000" turns 0.25 into 250; without one, 0.25 becomes 25.
                factor = System.Convert.ToInt32( parameter );
            }

            val *= factor;

            return val;
        }

        public Object ConvertBack( Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture )
        {
            throw new System.NotSupportedException();
        }
    } //ProgressConverter
} //Ellemex.Framework.Burn.ViewModel

/*
 * Lets a property grid show a display-control configuration as an expandable entry labeled
 * Configuration and rebuild it after edits. Property lists and new instances follow the runtime
 * type of the edited BaseControl's Configuration, so subclass settings such as gauge angles appear
 * and are kept. Without a BaseControl, they fall back to the base type and the global
 * Preferences.DisplayControl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using qualelia.Utility;

namespace qualelia.Client.DisplayControls
{
    public class PreferencesDisplayControlTypeConverter : TypeConverter
    {
        #region TypeConverter Members

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
                return "Configuration";              
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// For a BaseControl, creates a new object of the configuration's own type through its
        /// one-string constructor, using the same Section. It then loads the stored values and
        /// applies each edited value by reflection, treating each key as a property name. A null
        /// context or a null value table returns null.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            PreferencesDisplayControl config = null;
            if (context == null)
                return null;
            if (propertyValues == null)
                return null;
            if (context.Instance != null && context.Instance is BaseControl)
            {
                Type instanceType = ((BaseControl)context.Instance).Configuration.GetType();
                string section = ((BaseControl)context.Instance).Configuration.Section;
                config = (PreferencesDisplayControl)Activator.CreateInstance(instanceType, section);
                config.LoadFromRegistry();
                foreach (object key in propertyValues.Keys)
                {
                    PropertyInfo pi = instanceType.GetProperty((string)key);
                    pi.SetValue(config, propertyValues[key], null);
                }
            }
            else
            {
                // Outside a BaseControl, the result is a clone of the global display-control
                // preferences, and propertyValues is not used.
                config = Preferences.DisplayControl.Clone();
            }
            return config;
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if(context == null)
                return null;
            if (context.Instance != null && context.Instance is BaseControl)
                return TypeDescriptor.GetProperties(((BaseControl)context.Instance).Configuration.GetType(), attributes);
            else
                return TypeDescriptor.GetProperties(typeof(PreferencesDisplayControl), attributes);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        #endregion
    }
}

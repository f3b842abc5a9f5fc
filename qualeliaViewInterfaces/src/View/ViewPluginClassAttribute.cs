/*
 * Attribute for assemblies only, holding a single Type that is passed to the constructor and read
 * back through PluginType.
 */
using System;

namespace qualelia.Client.View
{
    /// <summary>
    /// AllowMultiple is left at its default of false, so an assembly can carry this attribute once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ViewPluginClassAttribute : Attribute
    {
        private Type pluginType;

        public ViewPluginClassAttribute(Type pluginType)
        {
            this.pluginType = pluginType;
        }

        public Type PluginType
        {
            get
            {
                return pluginType;
            }
        }
    }
}

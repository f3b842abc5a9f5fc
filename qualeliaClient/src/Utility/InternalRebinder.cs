using System;
using System.Runtime.Serialization;
using System.Reflection;


namespace qualelia.Utility
{
    internal sealed class InternalRebinder : SerializationBinder
    {
        /// <summary>
        /// Resolves the type name given in the stream against the executing assembly's name;
        /// the stream's assembly name is not used.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type resultType = null;
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            string currentAssemblyName = currentAssembly.FullName;

            resultType = Type.GetType(String.Format("{0}, {1}",
                typeName, currentAssemblyName));
            return resultType; 
        }
    }
}

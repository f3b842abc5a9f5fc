/*
 * Turns chart definition files into control types at run time. For each existing chart file that
 * has elements and names its control through a Control/Name parameter, it builds CodeDom source
 * for a properties-tab class and a control class derived from BaseControlLoadable, whose
 * constructor passes the file path to the base. All classes are compiled into one assembly that
 * references the chart, instrumentation and view-interface libraries. The types come back keyed by
 * generated class name, and each new loadable type also gets registry-backed preferences. The
 * static controlAssembly is reset at the start of each call and set only after a successful build.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Collections.Specialized;
using System.Collections.Generic;
using Microsoft.CSharp;

using PerpetuumSoft.Charts;
using PerpetuumSoft.Charts.Windows.Forms;
using PerpetuumSoft.Framework;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Framework.Model;
using PerpetuumSoft.Instrumentation;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Class-only attribute carrying a Type that is read back through PropertiesType; under the
    /// AttributeUsage defaults it may appear once per class and is inherited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ControlPropertiesTypeAttribute : Attribute
    {
        private Type propertiesType;

        public ControlPropertiesTypeAttribute(Type propertiesType)
        {
            this.propertiesType = propertiesType;
        }

        public Type PropertiesType
        {
            get { return this.propertiesType; }
        }
    }

    internal class ControlGenerator
    {
        /// <summary>
        /// One provider, shared by every call, both renders the CodeDom tree to source and compiles
        /// it.
        /// </summary>
        private static CSharpCodeProvider codeProvider = new CSharpCodeProvider();
        /// <summary>
        /// Null while generation runs and after a failed compilation; it holds the compiled
        /// assembly only after a successful build.
        /// </summary>
        public static Assembly controlAssembly;

        private ControlGenerator()
        {
        }

        /// <summary>
        /// Maps a file name to a C# identifier: each character that is not a letter, digit or
        /// underscore becomes '_', and '_' is prefixed when the result is empty or starts with a
        /// digit; for example "3d view.chart" gives "3d_view_chart" and then "_3d_view_chart".
        /// </summary>
        private static string ToTypeName(string fileName)
        {
            char[] chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (!char.IsLetterOrDigit(chars[i]) && chars[i] != '_')
                {
                    chars[i] = '_';
                }
            }
            string name = new string(chars);
            if (name.Length == 0 || char.IsDigit(name[0]))
            {
                name = "_" + name;
            }
            return name;
        }

        /// <summary>
        /// Returns null when the compiler reports any error. Files that are missing, have no chart
        /// elements or lack a non-empty Control/Name parameter are skipped silently. An empty or
        /// fully skipped list still goes through compilation and, if that succeeds, gives an empty
        /// map.
        /// </summary>
        public static Dictionary<string, Type> GenerateControls(string[] files)
        {
            Dictionary<string, Type> res = new Dictionary<string, Type>();
            controlAssembly = null;

            // First we create a code namespace.
            // All other types are declared in compile namespace.
            //
            List<string> controls = new List<string>();
            // One viewer is reused for every file; the checks below read tmp.Chart right after the
            // current file is opened.
            ChartViewer tmp = new ChartViewer();

            // Generated types share this assembly's namespace, so unqualified names in the
            // generated source, such as the ControlPropertiesTab attribute, can resolve against
            // types declared here.
            CodeNamespace myNamespace = new CodeNamespace("qualelia.Client.DisplayControls");

            // We can add it in one batch.
            myNamespace.Imports.AddRange(new CodeNamespaceImport[] {
                                        new CodeNamespaceImport("System"),
                                        new CodeNamespaceImport("System.Collections.Generic"),
                                        new CodeNamespaceImport("System.ComponentModel"),
                                        new CodeNamespaceImport("System.Drawing"),
                                        new CodeNamespaceImport("System.Data"),
                                        new CodeNamespaceImport("System.Text"),
                                        new CodeNamespaceImport("System.Windows.Forms"),
                                        new CodeNamespaceImport("PerpetuumSoft.Charts.Windows.Forms"),
                                        new CodeNamespaceImport("PerpetuumSoft.Instrumentation.Windows.Forms")});

            foreach (string file in files)
            {
                if (File.Exists(file))
                {
                    FileInfo f = new FileInfo(file);
                    // open chart
                    {
                        tmp.OpenChart(file);
                        // A chart without elements produces no classes and no entry in the result.
                        if (tmp.Chart != null && tmp.Chart.Elements != null && tmp.Chart.Elements.Count > 0)
                        {
                            string ctrlname = String.Empty;
                            // The control name is the PropertyName of the first parameter whose
                            // ElementName is "Control" and whose Name is "Name"; later matches are
                            // ignored.
                            for (int i = 0; i < tmp.Chart.Parameters.Count; i++)
                            {
                                if (tmp.Chart.Parameters[i].ElementName == "Control" && tmp.Chart.Parameters[i].Name == "Name")
                                {
                                    ctrlname = tmp.Chart.Parameters[i].PropertyName;
                                    break;
                                }
                            }

                            if (!String.IsNullOrEmpty(ctrlname))
                            {

                                // Create Properties
                                {
                                    // Type names come from the file name with dots and other
                                    // non-identifier characters replaced, for
                                    // example "gauge.chart" becomes "gauge_chart" and
                                    // "gauge_chartPropTab". Two files with the same name in
                                    // different folders produce duplicate types and make the whole
                                    // compilation fail.
                                    CodeTypeDeclaration propertiesClass = new CodeTypeDeclaration(ToTypeName(f.Name) + "PropTab");
                                    myNamespace.Types.Add(propertiesClass);
                                    propertiesClass.IsClass = true;
                                    // The properties tab derives from DisplayControlPropertiesTab
                                    // and overrides NodeName below.
                                    propertiesClass.BaseTypes.Add(new CodeTypeReference(
                                        typeof(DisplayControlPropertiesTab),
                                        CodeTypeReferenceOptions.GenericTypeParameter));

                                    CodeMemberProperty getTabName = new CodeMemberProperty();
                                    getTabName.Name = "NodeName";
                                    getTabName.Type = new CodeTypeReference("System.String");
                                    getTabName.Attributes = MemberAttributes.Public | MemberAttributes.Override;
                                    // The name is emitted as a string literal, so NodeName returns
                                    // the value read from the chart when the code was generated; a
                                    // chart naming its control "Tank level" gives NodeName "Tank
                                    // level".
                                    getTabName.GetStatements.Add(new CodeMethodReturnStatement(new CodePrimitiveExpression(ctrlname)));

                                    propertiesClass.Members.Add(getTabName);
                                }


                                // Create control class itself:
                                {
                                    // The class is named after the file name alone, while the path
                                    // handed to the base constructor below ties the compiled type
                                    // to that chart file's location.
                                    CodeTypeDeclaration controlClass = new CodeTypeDeclaration(ToTypeName(f.Name));
                                    myNamespace.Types.Add(controlClass);
                                    controlClass.IsClass = true;
                                    controlClass.BaseTypes.Add(new CodeTypeReference(
                                        typeof(BaseControlLoadable),
                                        CodeTypeReferenceOptions.GenericTypeParameter));

                                    // Attribute names are emitted without the Attribute suffix and
                                    // resolve through the imports above; the display name is the
                                    // chart's control name prefixed with "[D] ".
                                    controlClass.CustomAttributes.Add(new CodeAttributeDeclaration("DisplayName", new CodeAttributeArgument(new CodePrimitiveExpression("[D] " + ctrlname))));
                                    // Refers to the properties class through typeof on its
                                    // generated name, so both classes have to compile in the same
                                    // batch.
                                    controlClass.CustomAttributes.Add(new CodeAttributeDeclaration("ControlPropertiesTab",
                                        new CodeAttributeArgument(new CodeTypeOfExpression(ToTypeName(f.Name) + "PropTab"))));

                                    controlClass.CustomAttributes.Add(new CodeAttributeDeclaration("Serializable"));

                                    // Constructor.
                                    CodeConstructor cstr = new CodeConstructor();
                                    cstr.Attributes = MemberAttributes.Public;
                                    cstr.BaseConstructorArgs.Add(new CodePrimitiveExpression(file));
                                    controlClass.Members.Add(cstr);

                                    // Only emitted class names are recorded, so each one can be
                                    // looked up in the compiled assembly afterwards.
                                    controls.Add(controlClass.Name);
                                }
                            }
                        }
                    }
                }
            }

            // Now we have descriptions for all derived classes.
            // Let's compile them all.
            // Add further assemblies here.
            string programDir = Directory.GetParent(typeof(ControlGenerator).Assembly.Location).ToString();

            // References: framework assemblies by name, the chart and instrumentation libraries
            // from the folder holding this assembly, the view-interface library one folder above
            // it, and the assembly that defines BaseControl. A reference file that cannot be found
            // is a compiler error, so the method then returns null.
            CompilerParameters cp = new CompilerParameters();
            // The assembly is written to a file instead of kept only in memory, with debug
            // information generated as well.
            cp.GenerateInMemory = false;
            StringCollection sc = cp.ReferencedAssemblies;

            sc.AddRange(new string[]{"System.dll",
                                        "System.Drawing.dll", 
                                        "System.Data.dll", 
                                        "System.Windows.Forms.dll",
                                        "System.Xml.dll",
                                        Path.Combine(programDir, "PerpetuumSoft.Charts.dll"),
                                        Path.Combine(programDir, "PerpetuumSoft.Framework.dll"),
                                        Path.Combine(programDir, "PerpetuumSoft.Framework.Export.dll"),
                                        Path.Combine(programDir, "PerpetuumSoft.Framework.Model.dll"),
                                        Path.Combine(programDir, "PerpetuumSoft.Instrumentation.dll"),
                                        Path.Combine(programDir, "PerpetuumSoft.Writers.Flash.dll"),
                                        Path.Combine(programDir, "PerpetuumSoft.Writers.Svg.dll"),
                                        Path.Combine(programDir, "..", "qualeliaViewInterfaces.dll"),
                                        typeof(BaseControl).Assembly.Location});

            cp.IncludeDebugInformation = true;
            // The namespace is rendered to C# source text first and then compiled from that text.
            StringWriter sw = new StringWriter(CultureInfo.CurrentUICulture);
            codeProvider.GenerateCodeFromNamespace(myNamespace, sw, null);

            CompilerResults cr = codeProvider.CompileAssemblyFromSource(cp, sw.ToString());

            // controlAssembly keeps the null set at the start when this branch is not taken.
            if (!cr.Errors.HasErrors)
            {
                controlAssembly = cr.CompiledAssembly;
            }
            else
            {
                return null; // if at least one "bad" control wants to destroy everything ;-)
            }


            // We can get here compiled classes and create instances!
            foreach (string s in controls)
            {
                // Names in controls are unique, since duplicate type names would already have
                // failed compilation, so res.Add never sees a repeated key.
                Type t = cr.CompiledAssembly.GetType(myNamespace.Name + "." + s);
                res.Add(s, t);

                // Preferences are created once per type name; a name already in CustomPreferences
                // keeps its existing entry on later calls.
                if (t.BaseType == typeof(BaseControlLoadable) && !Preferences.CustomPreferences.ContainsKey(t.Name))
                {
                    // The registry subkey is Preferences\Controls\ followed by the generated type
                    // name, for example Preferences\Controls\gauge_chart.
                    PreferencesDisplayControl pc = new PreferencesDisplayControl("Preferences\\Controls\\" + t.Name);
                    pc.LoadFromRegistry();
                    // fill an empty registry with defaults
                    pc.SaveToRegistry();
                    Preferences.CustomPreferences.Add(t.Name, pc);
                }
            }
            // Keys are generated class names derived from file names, such as "gauge_chart", not
            // the control names read from the charts.
            return res;
        }
    }
}

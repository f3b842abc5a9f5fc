using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PerpetuumSoft.Instrumentation.Model.Drawing;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Combo box item: shows its text and carries a value in Tag.
    /// </summary>
    public class TaggedString
    {
        private string text;
        private object tag;

        public TaggedString(string text, object tag)
        {
            this.text = text;
            this.tag = tag;
        }

        public object Tag
        {
            get { return tag; }
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// Image indexes in Preferences.ImageList.
    /// </summary>
    public enum PreferencesImages
    {
        DisplayControl = 1
    }

    public static class ControlHelperFunctions
    {
        /// <summary>
        /// Builds a sections colorizer: normal colour up to the warning level, warning colour up to
        /// the danger level and danger colour above it. Returns false, leaving colorizer as it
        /// is, when the range or a level is not a number or the range is empty.
        /// </summary>
        public static bool CreateColorizer(ref SectionsColorizer colorizer, Color normal, Color warning, Color danger,
            float min, float max, float warn, float dang)
        {
            if (float.IsNaN(min) || float.IsNaN(max) || float.IsNaN(warn) || float.IsNaN(dang) || min >= max)
                return false;
            SectionsColorizer sections = new SectionsColorizer();
            sections.AddSection(warn, normal);
            sections.AddSection(Math.Max(warn, dang), warning);
            sections.AddSection(Math.Max(max, dang), danger);
            colorizer = sections;
            return true;
        }
    }

    #region UITypeEditors

    /// <summary>
    /// Base of the editors below: a modal dialog shown through the property grid's editor service.
    /// </summary>
    public abstract class ModalEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        protected static IWindowsFormsEditorService EditorService(IServiceProvider provider)
        {
            return provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
        }
    }

    /// <summary>
    /// Opens CustomLabelEditorForm for a label collection and copies the result into it.
    /// </summary>
    public class CustomLabelEditor : ModalEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            StringCollection labels = value as StringCollection;
            IWindowsFormsEditorService edSvc = EditorService(provider);
            if (labels == null || edSvc == null)
                return value;
            using (CustomLabelEditorForm frm = new CustomLabelEditorForm(labels, labels.Count))
            {
                if (edSvc.ShowDialog(frm) != DialogResult.Cancel)
                {
                    StringCollection data = frm.Data;
                    labels.Clear();
                    foreach (string s in data)
                        labels.Add(s);
                }
            }
            return labels;
        }
    }

    /// <summary>
    /// Opens CustomCaseEditorForm for the cases of a multi-position switch.
    /// </summary>
    public class CustomCaseEditor : ModalEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Dictionary<string, float> cases = value as Dictionary<string, float>;
            IWindowsFormsEditorService edSvc = EditorService(provider);
            if (cases == null || edSvc == null)
                return value;
            PreferencesDisplayControlMultiPositionSwitch pref = context == null ? null : context.Instance as PreferencesDisplayControlMultiPositionSwitch;
            using (CustomCaseEditorForm frm = new CustomCaseEditorForm(cases, pref != null ? pref.CasesValueMode : 1))
            {
                if (edSvc.ShowDialog(frm) == DialogResult.Cancel)
                    return value;
                if (pref != null)
                    pref.CasesValueMode = frm.CasesValueMode;
                return frm.Cases;
            }
        }
    }

    /// <summary>
    /// Opens CustomChannelSelector for a channel reference.
    /// </summary>
    public class CustomChannelEditor : ModalEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = EditorService(provider);
            if (edSvc == null)
                return value;
            using (CustomChannelSelector frm = new CustomChannelSelector(value as ChannelRef))
            {
                return edSvc.ShowDialog(frm) == DialogResult.OK ? frm.Data : value;
            }
        }
    }

    #endregion
}

namespace qualelia.Client.DisplayControls.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("qualelia.Client.DisplayControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string AlignBottom {
            get { return ResourceManager.GetString("AlignBottom", resourceCulture); }
        }
        
        internal static string AlignCenter {
            get { return ResourceManager.GetString("AlignCenter", resourceCulture); }
        }
        
        internal static string AlignLeft {
            get { return ResourceManager.GetString("AlignLeft", resourceCulture); }
        }
        
        internal static string AlignMiddle {
            get { return ResourceManager.GetString("AlignMiddle", resourceCulture); }
        }
        
        internal static string AlignRight {
            get { return ResourceManager.GetString("AlignRight", resourceCulture); }
        }
        
        internal static string AlignTop {
            get { return ResourceManager.GetString("AlignTop", resourceCulture); }
        }
        
        internal static string AutoScale {
            get { return ResourceManager.GetString("AutoScale", resourceCulture); }
        }
        
        internal static string CANCEL {
            get { return ResourceManager.GetString("CANCEL", resourceCulture); }
        }
        
        internal static string Case_ImageInvalid {
            get { return ResourceManager.GetString("Case_ImageInvalid", resourceCulture); }
        }
        
        internal static string Case_Invalid {
            get { return ResourceManager.GetString("Case_Invalid", resourceCulture); }
        }
        
        internal static string Context_HideExternals {
            get { return ResourceManager.GetString("Context_HideExternals", resourceCulture); }
        }
        
        internal static string Context_ShowExternals {
            get { return ResourceManager.GetString("Context_ShowExternals", resourceCulture); }
        }
        
        internal static string Control_AdvancedLevel {
            get { return ResourceManager.GetString("Control_AdvancedLevel", resourceCulture); }
        }
        
        internal static string Control_AnalogMeter {
            get { return ResourceManager.GetString("Control_AnalogMeter", resourceCulture); }
        }
        
        internal static string Control_CircularGauge {
            get { return ResourceManager.GetString("Control_CircularGauge", resourceCulture); }
        }
        
        internal static string Control_ImageViewer {
            get { return ResourceManager.GetString("Control_ImageViewer", resourceCulture); }
        }
        
        internal static string Control_LCDMeter {
            get { return ResourceManager.GetString("Control_LCDMeter", resourceCulture); }
        }
        
        internal static string Control_Matrix {
            get { return ResourceManager.GetString("Control_Matrix", resourceCulture); }
        }
        
        internal static string Control_MultiPositionSwitch {
            get { return ResourceManager.GetString("Control_MultiPositionSwitch", resourceCulture); }
        }
        
        internal static string Control_Odometer {
            get { return ResourceManager.GetString("Control_Odometer", resourceCulture); }
        }
        
        internal static string Control_Oscilloscope {
            get { return ResourceManager.GetString("Control_Oscilloscope", resourceCulture); }
        }
        
        internal static string Control_PDFViewer {
            get { return ResourceManager.GetString("Control_PDFViewer", resourceCulture); }
        }
        
        internal static string Control_SlidingGauge {
            get { return ResourceManager.GetString("Control_SlidingGauge", resourceCulture); }
        }
        
        internal static string Control_Tank {
            get { return ResourceManager.GetString("Control_Tank", resourceCulture); }
        }
        
        internal static string Control_ValueLabel {
            get { return ResourceManager.GetString("Control_ValueLabel", resourceCulture); }
        }
        
        internal static string Controls_Delete {
            get { return ResourceManager.GetString("Controls_Delete", resourceCulture); }
        }
        
        internal static string Controls_External {
            get { return ResourceManager.GetString("Controls_External", resourceCulture); }
        }
        
        internal static string Controls_Pie {
            get { return ResourceManager.GetString("Controls_Pie", resourceCulture); }
        }
        
        internal static string Controls_Properties {
            get { return ResourceManager.GetString("Controls_Properties", resourceCulture); }
        }
        
        internal static string Controls_RemoveDangerChannel {
            get { return ResourceManager.GetString("Controls_RemoveDangerChannel", resourceCulture); }
        }
        
        internal static string Controls_RemoveMaximumChannel {
            get { return ResourceManager.GetString("Controls_RemoveMaximumChannel", resourceCulture); }
        }
        
        internal static string Controls_RemoveMinimumChannel {
            get { return ResourceManager.GetString("Controls_RemoveMinimumChannel", resourceCulture); }
        }
        
        internal static string Controls_RemoveValueChannel {
            get { return ResourceManager.GetString("Controls_RemoveValueChannel", resourceCulture); }
        }
        
        internal static string Controls_RemoveWarningChannel {
            get { return ResourceManager.GetString("Controls_RemoveWarningChannel", resourceCulture); }
        }
        
        internal static string Controls_ShowLegend {
            get { return ResourceManager.GetString("Controls_ShowLegend", resourceCulture); }
        }
        
        internal static string Controls_ShowMinMax {
            get { return ResourceManager.GetString("Controls_ShowMinMax", resourceCulture); }
        }
        
        internal static string Controls_ShowStatistics {
            get { return ResourceManager.GetString("Controls_ShowStatistics", resourceCulture); }
        }
        
        internal static string Controls_ShowToolbar {
            get { return ResourceManager.GetString("Controls_ShowToolbar", resourceCulture); }
        }
        
        internal static string Controls_ShowValuesInLegend {
            get { return ResourceManager.GetString("Controls_ShowValuesInLegend", resourceCulture); }
        }
        
        internal static string CursorText {
            get { return ResourceManager.GetString("CursorText", resourceCulture); }
        }
        
        internal static string DangerSignalText {
            get { return ResourceManager.GetString("DangerSignalText", resourceCulture); }
        }
        
        internal static string DangerText {
            get { return ResourceManager.GetString("DangerText", resourceCulture); }
        }
        
        internal static string DashText {
            get { return ResourceManager.GetString("DashText", resourceCulture); }
        }
        
        internal static string Designer_BringToFront {
            get { return ResourceManager.GetString("Designer_BringToFront", resourceCulture); }
        }
        
        internal static string Designer_Delete {
            get { return ResourceManager.GetString("Designer_Delete", resourceCulture); }
        }
        
        internal static string Designer_SelectAll {
            get { return ResourceManager.GetString("Designer_SelectAll", resourceCulture); }
        }
        
        internal static string Designer_SendToBack {
            get { return ResourceManager.GetString("Designer_SendToBack", resourceCulture); }
        }
        
        internal static string DisplayControl {
            get { return ResourceManager.GetString("DisplayControl", resourceCulture); }
        }
        
        internal static string DisplayControlManager {
            get { return ResourceManager.GetString("DisplayControlManager", resourceCulture); }
        }
        
        internal static string ErrorText {
            get { return ResourceManager.GetString("ErrorText", resourceCulture); }
        }
        
        internal static string Horizontal {
            get { return ResourceManager.GetString("Horizontal", resourceCulture); }
        }
        
        internal static string MaximumText {
            get { return ResourceManager.GetString("MaximumText", resourceCulture); }
        }
        
        internal static string MaxmimumSignalText {
            get { return ResourceManager.GetString("MaxmimumSignalText", resourceCulture); }
        }
        
        internal static string MaxValue {
            get { return ResourceManager.GetString("MaxValue", resourceCulture); }
        }
        
        internal static string MinimumSignalText {
            get { return ResourceManager.GetString("MinimumSignalText", resourceCulture); }
        }
        
        internal static string MinimumText {
            get { return ResourceManager.GetString("MinimumText", resourceCulture); }
        }
        
        internal static string Number {
            get { return ResourceManager.GetString("Number", resourceCulture); }
        }
        
        internal static string OK {
            get { return ResourceManager.GetString("OK", resourceCulture); }
        }
        
        internal static string Recorder_Design_Descr {
            get { return ResourceManager.GetString("Recorder_Design_Descr", resourceCulture); }
        }
        
        internal static string Recorder_RunDesigner_Descr {
            get { return ResourceManager.GetString("Recorder_RunDesigner_Descr", resourceCulture); }
        }
        
        internal static string Recorder_StartRealtime_Descr {
            get { return ResourceManager.GetString("Recorder_StartRealtime_Descr", resourceCulture); }
        }
        
        internal static string Recorder_StopRealtime_Descr {
            get { return ResourceManager.GetString("Recorder_StopRealtime_Descr", resourceCulture); }
        }
        
        internal static string RecorderControl {
            get { return ResourceManager.GetString("RecorderControl", resourceCulture); }
        }
        
        internal static string RecorderControl_Description {
            get { return ResourceManager.GetString("RecorderControl_Description", resourceCulture); }
        }
        
        internal static string RelativeValues {
            get { return ResourceManager.GetString("RelativeValues", resourceCulture); }
        }
        
        internal static string SameBoth {
            get { return ResourceManager.GetString("SameBoth", resourceCulture); }
        }
        
        internal static string SameHeight {
            get { return ResourceManager.GetString("SameHeight", resourceCulture); }
        }
        
        internal static string SameWidth {
            get { return ResourceManager.GetString("SameWidth", resourceCulture); }
        }
        
        internal static string SectionColors {
            get { return ResourceManager.GetString("SectionColors", resourceCulture); }
        }
        
        internal static string SignalLegendText {
            get { return ResourceManager.GetString("SignalLegendText", resourceCulture); }
        }
        
        internal static string SignalNo {
            get { return ResourceManager.GetString("SignalNo", resourceCulture); }
        }
        
        internal static string Signals {
            get { return ResourceManager.GetString("Signals", resourceCulture); }
        }
        
        internal static string SignalStatisticText {
            get { return ResourceManager.GetString("SignalStatisticText", resourceCulture); }
        }
        
        internal static string SingleColor {
            get { return ResourceManager.GetString("SingleColor", resourceCulture); }
        }
        
        internal static string ToolboxText {
            get { return ResourceManager.GetString("ToolboxText", resourceCulture); }
        }
        
        internal static string ToolBoxToolTip {
            get { return ResourceManager.GetString("ToolBoxToolTip", resourceCulture); }
        }
        
        internal static string UnknownText {
            get { return ResourceManager.GetString("UnknownText", resourceCulture); }
        }
        
        internal static string Vertical {
            get { return ResourceManager.GetString("Vertical", resourceCulture); }
        }
        
        internal static string ViewTypeUnknown {
            get { return ResourceManager.GetString("ViewTypeUnknown", resourceCulture); }
        }
        
        internal static string WarningSignalText {
            get { return ResourceManager.GetString("WarningSignalText", resourceCulture); }
        }
        
        internal static string WarningText {
            get { return ResourceManager.GetString("WarningText", resourceCulture); }
        }
        
        internal static System.Drawing.Bitmap ab {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ab", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap ac {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ac", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap AdvancedLevel {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AdvancedLevel", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap al {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("al", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap am {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("am", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap AnalogMeter {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AnalogMeter", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap ar {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ar", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap arrows {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrows", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap at {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("at", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap CircularGauge {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CircularGauge", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap close {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap controls {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("controls", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap controls_small {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("controls_small", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap delete {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Designer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Designer", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap DigitalLEDMeter {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DigitalLEDMeter", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap error {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("error", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap ImageControl {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageControl", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap LargeToolbar {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LargeToolbar", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap LoadedControl {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LoadedControl", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Matrix {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Matrix", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap MultiPositionSwitch {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MultiPositionSwitch", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Odometer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Odometer", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Oscilloscope {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Oscilloscope", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap PDFViewer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PDFViewer", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Pie {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pie", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap preferences {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("preferences", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap RotarySlider {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RotarySlider", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap sb {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sb", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap sh {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sh", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap sw {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sw", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Tank {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Tank", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap Toolbox {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Toolbox", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap ValueLabel {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ValueLabel", resourceCulture))); }
        }
        
        internal static System.Drawing.Bitmap zoom {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("zoom", resourceCulture))); }
        }
        
        internal static byte[] drag_ana {
            get { return ((byte[])(ResourceManager.GetObject("drag_ana", resourceCulture))); }
        }
        
        internal static byte[] drag_dig {
            get { return ((byte[])(ResourceManager.GetObject("drag_dig", resourceCulture))); }
        }
        
        internal static byte[] drag_sca {
            get { return ((byte[])(ResourceManager.GetObject("drag_sca", resourceCulture))); }
        }
        
        internal static byte[] drag_trigger {
            get { return ((byte[])(ResourceManager.GetObject("drag_trigger", resourceCulture))); }
        }
        
        internal static byte[] drag_Y {
            get { return ((byte[])(ResourceManager.GetObject("drag_Y", resourceCulture))); }
        }
        
        internal static byte[] scale {
            get { return ((byte[])(ResourceManager.GetObject("scale", resourceCulture))); }
        }
    }
}

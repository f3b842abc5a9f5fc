/*
 * Contracts linking the graph manager, its graphs, each graph's content control, navigator and
 * legend, and the preferences store, together with the view and layout enums. The manager holds
 * the graph list, shared GDI resources and layout choice; each graph holds an x axis, a list of y
 * axes, its layout rectangles, content and legend. The content control reaches the manager only
 * through its graph. The second namespace adds the drag-drop, painting-iterator and pixel-parser
 * contracts used while drawing channels.
 */
namespace qualelia.Client.GraphMan.Interfaces
{
    #region Imports
    using qualelia.Client.Data;
    using qualelia.Client.View;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Xml;
    using NetMatrix = qualelia.Utility.Matrix.Matrix;
    using System.Collections.Generic;
    #endregion

    public enum ViewType
    {
        YT = 0, // Abszisse Time, Ordinate Value
        YL, // Abszisse Length, Ordinate Value
    };

    public enum LayoutType
    {
        LeftToRight = 0,
        RightToLeft,
        TopToBottom,
        BottomToTop,
        Scope,
        /// <summary>
        /// Horizontal has RightToLeft's value, so comparisons cannot tell the two apart.
        /// </summary>
        Horizontal = RightToLeft
    };
  
    #region Interface declarations
    internal interface IBaseGraph : IDragDropObject
    {
        void AddYAxis( YAxis yAxis);
        void AdvanceTime( DateTime timeRef);
        void AutoColorChannels();
        void AutoScale();
        Axis AxisFromPoint(int x, int y);
        void GetAllChannels( List<string> channels);
        void GetAllChannels( List<ChannelRef> channels );
        Rectangle GetInvalidRect( TimeRange timeRange);
        /// <summary>
        /// Maps a pixel rectangle to the time span it covers; the content control uses it to limit
        /// repainting to the clip area, and GetInvalidRect maps the other way.
        /// </summary>
        TimeRange GetInvalidXRange( Rectangle rect );
        long GetTimestampAt( int pixel);
        NetMatrix GetTransformForYAxis( YAxis axis );
        void OnRemove(bool bDisposeChannels);
        void RemoveYAxis( YAxis yAxis, bool bDisposeChannels );
        void RemoveYAxis(YAxis yAxis, bool bDisposeChannels, bool delOnZeroCount);
        void RestoreManualScale();
        void SaveToXml( XmlTextWriter xmlOut );
        void UpdateContent( int deltaPixels);
        bool UpdateDynamicScales();
        void UpdateRange( TimeRange invalidRange);
        void UpdateTransform();
        void ZoomIn(Rectangle rect);
        void ZoomOut( bool bIncludeXAxis);
        void ZoomOut();
        void ZoomOutAll();
        /// <summary>
        /// barsWidth is passed by reference to phase one and by value to phase two, so a width
        /// settled in phase one can be handed on.
        /// </summary>
        int OnLayoutPhase1(Graphics gfx, Rectangle rectGraph, Size sizeFont, ref int barsWidth);
        void OnLayoutPhase2(Graphics gfx, int axisWidth, Size sizeFont, int barsWidth);
        void OnEndLayout();
        void LayoutLegend();

        bool ShowXAxis {get; set;}
        bool Visible{get; set;}
        bool Selected{get; set;}

        IBaseManager manager{get;}
        IBaseNavigator navigator{get;}
        bool ShowFrame{get; set;}
        GdiResources gdi{get;}
        IBaseGraphContent content{get; set;}
        IBaseLegend legend {get; set;}
        int forcedHeight {get;set;}
        ViewType viewType{get;set;}
        XAxis xAxis{ get; set;}
        /// <summary>
        /// An untyped list; callers cast its elements, for example to YAxis or Axis.
        /// </summary>
        ArrayList yAxises{get;set;}
        Rectangle rectBars{get; set;}
        Rectangle rectInner{get; set;}
        Rectangle rectLegend{get; set;}
        Rectangle rectXAxis{get; set;}
        Rectangle rectAll{get; set;}
        Rectangle rectNavigator {get;set;}
        int Nr{get;}
    }

    /// <summary>
    /// The layoutType member is declared with new, so it hides a member of the same name from an
    /// inherited interface.
    /// </summary>
    internal interface IBaseManager : IView2, IDisposable, IControlView
    {
        void Initialize();
        void Update();
        void OnGraphDragOver(DragEventArgs drgevent);
        void OnShowPopup( object sender, Point screenPt);
        /// <summary>
        /// Used as a pair by the content control: suspended on mouse down and resumed on mouse up.
        /// </summary>
        void SuspendRealTime();
        void ResumeRealTime();
        void OnChanged();
        void OnChanged( bool bDoLayout);
        void AddToSelectedGraph( object data, bool newYAxis);
        void AddNewGraph(ChannelRef channel );
        void SelectGraph( IBaseGraph graph );
        void ZoomOutOneLevel();
        void ZoomOutAll();
        void RemoveGraph( IBaseGraph graph, bool bDisposeChannels );
        void UpdateLegends(int xPixel);
        IBaseGraph GraphFromPoint(int x, int y);
        XAxis CreateDefaultXAxis();
        int GetGraphIndexFromPoint(int x, int y);
        bool ScrollBarsVisible { get; }
        bool RelayoutNeeded { get; set;}
        GdiResources gdi {get; set;}
        ArrayList graphs {get; set;}
        IBaseGraph SelectedGraph {get;}
        Point AutoScrollPosition {get; set;}
        /// <summary>Drawing quality</summary>
        SmoothingMode SmoothingMode { get; set;}
        /// <summary>
        /// Chooses the grid-line orientation and the background gradient angle in the content
        /// control.
        /// </summary>
        bool isLayoutHorizontal {get;}
        bool isLayoutVertical {get;}
        bool isLayoutScope { get;}
        bool graphAddable { get;}
        new LayoutType layoutType {get; set;}
        int headerSize {get;}
        IPreferencesManager Config{get; set;}
        IMouseWheelHandler MouseWheelHandler { get; set;}
        event EventHandler Changed;
        bool ShowValuesInLegend {get;set;}
        void GetAllChannels( List<ChannelRef> channels);
        void OnBeginDrag();
        void OnEndDrag();
    }

    public interface IBaseNavigator
    {
        long triggerTime {get; set;}
        void UpdateNavigator(long timestamp);
        void OnLayout(Rectangle rectNavigator);
    }

    public interface IBaseLegend
    {
        void PositionLegend();
        /// <summary>
        /// The content control sets this to true after its first paint when a delayed legend is
        /// pending.
        /// </summary>
        bool Shown {get; set;}
        bool Transparent {get; set;}
        void UpdateLegend(long timestamp, bool force);
    }

    /// <summary>
    /// Implemented by GraphContentScope; the graph uses it to lay out, invalidate and restyle its
    /// plot area.
    /// </summary>
    internal interface IBaseGraphContent 
    {
        void CalculateInvalidPixels();
        void DrawGridLines(Graphics g);
        GdiResources gdi {get;}
        IBaseGraph graph {get;}
        IBaseManager manager {get;}
        bool ShowLegend {get;set;}
        bool ShowFrame {get;}
        void UpdateContent( int deltaPixels );
        void UpdateGdiResources();
        void UpdateRange( Rectangle invRect);
        void UpdateLayout();
    }

    /// <summary>
    /// Clone gives a separate copy that can be changed and then saved to or reloaded from the
    /// registry.
    /// </summary>
    public interface IPreferencesManager
    {
        IPreferencesManager Clone();
        void LoadFromRegistry();
        void SaveToRegistry();
        SmoothingMode DrawMode {get; set;}
        LayoutType LayoutType {get; set;}
        bool ShowSignalBars {get; set;}
        bool ShowToolbar {get; set;}
        bool ShowValuesInLegend {get; set;}
        bool TransparentLegends {get; set;}
        bool ShowDigitalOnTop { get; set; }
        Color BackgroundColor {get; set;}
        ColorBlend BackColor {get; set;}
        Color GridColor {get; set;}
        Color AxisColor {get; set;}
        Color[] SignalColors { get; set; }
        int NrSignalColors {get;}
        System.Drawing.Font AxisFont {get; set;}
        System.Drawing.Font LegendFont {get; set;}

        TimeSpan MaxIdleTime{get; set;}
        TimeSpan UpdateTime{get; set;}
        TimeSpan HoldOffInterval{get; set;}
    }

    #endregion
}

namespace qualelia.Client.GraphMan
{
    using qualelia.Client.Data;
    using System;
    using System.Drawing;

    internal interface IDragDropObject
    {
        /// <summary>
        /// Receives the target object, a position index and the drop point; the content control
        /// passes its graph with position 0.
        /// </summary>
        void OnDrop( object dropOver, int position, Point dropPoint );
    }

    internal interface IChannelPainter
    {
        void DrawPoint( float x, float y );
        void DrawSample( float x, float y );
    }

    /// <summary>
    /// InvalidRange is set by the content control before painting, to restrict iteration to the
    /// damaged time span.
    /// </summary>
    internal interface IGraphPainterIterator
    {
        bool Init( ChannelRef channel );
        void Iterate();
        TimeRange InvalidRange {get; set;}
        bool DrawSingleSamples {get; set;}
    }

    internal interface IPixelParser
    {
        void Reset();
        void Add( float x, float y );
        bool HasData();
        void FlushToLine();
    }

    /// <summary>
    /// Carries the time difference by which the view advanced.
    /// </summary>
    internal delegate void OnTimeAdvance( TimeSpan delta );
}

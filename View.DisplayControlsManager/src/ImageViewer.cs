/*
 * Shows one image chosen by the newest sample of value channel 1, in one of three configured
 * modes: a fixed image file, a directory of images whose names carry integers, or a table of
 * thresholds mapped to image files. ApplyConfig prepares the chosen mode. Each later call to
 * AdvanceTime reads the sample and swaps the displayed image. A FileSystemWatcher keeps the
 * directory index in step as files appear, vanish or are renamed, and every access to that index
 * holds LockObject.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using qualelia.Client.Data;
using qualelia.Client.DisplayControls.Properties;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Globalization;

namespace qualelia.Client.DisplayControls
{
    [ControlPropertiesTab(typeof(ImageViewerPropertiesTab))]
    [ControlPropertiesType(typeof(PreferencesDisplayControlImageViewer))]
    [System.ComponentModel.DisplayName("Control_ImageViewer")]
    public class ImageViewer : BaseControl
    {
        #region Private Fields
        private System.ComponentModel.IContainer components;
        private FileSystemWatcher fileSystemWatcher;
        private PictureBox pictureBox;
        /// <summary>
        /// Finds a possibly negative integer either at the start of the file name or right before a
        /// jpg, bmp, png or gif extension in any letter case; both branches fill the named group
        /// value. For example, 12_open.png gives 12, img5.gif gives 5 and valve-3.jpg gives -3.
        /// </summary>
        private Regex regularExpression = new Regex(@"((?<value>-?[0-9]+)[^0-9\-]?.*\.(jpg|bmp|png|gif)$|[^0-9\-]*(?<value>-?[0-9]+)\.(jpg|bmp|png|gif)$)", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        /// <summary>
        /// Directory index: maps the number taken from a file name to that file's path, one file
        /// per number.
        /// </summary>
        private Dictionary<long, string> valueFiles = new Dictionary<long, string>();
        /// <summary>
        /// Cases table: maps a threshold to an image path, holding only cases whose file existed
        /// when the configuration was applied.
        /// </summary>
        private Dictionary<float, string> valueCases = new Dictionary<float, string>();

        #endregion
        #region Constructor
        /// <summary>
        /// Constructor for a DisplayControl
        /// </summary>
        public ImageViewer()
        {
            InitializeComponent();

            // Runs after InitializeComponent so pictureBox and fileSystemWatcher exist;
            // ApplyConfig skips all mode setup while pictureBox is null.
            ApplyConfig(Preferences.DisplayControlImageViewer.Clone());

            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Matches only the file name, so digits in folder names are ignored. long.MaxValue marks a
        /// name that does not match and is never indexed; a digit run too long for a long makes
        /// long.Parse throw.
        /// </summary>
        private long GetFileValue(string filename)
        {
            Match match = regularExpression.Match(Path.GetFileName(filename));
            if (!match.Success)
                return long.MaxValue;

            return long.Parse(match.Groups["value"].Value, CultureInfo.CurrentUICulture);
        }

        private void CreateFileIndex()
        {

            lock (LockObject)
            {
                string directory;
                if (!String.IsNullOrEmpty(((PreferencesDisplayControlImageViewer)Configuration).Directory))
                {
                    directory = ((PreferencesDisplayControlImageViewer)Configuration).Directory;
                }
                else
                {
                    directory = Directory.GetCurrentDirectory();
                }

                string[] files = Directory.GetFiles(directory, "*.*", SearchOption.TopDirectoryOnly);
                // The watcher follows the directory just indexed, so later file changes there
                // update this same index.
                fileSystemWatcher.Path = directory;

                valueFiles.Clear();
                foreach (string filename in files)
                {
                    long value = GetFileValue(filename);
                    // Unnumbered or non-image files are skipped; for a repeated number the first
                    // path GetFiles returns is kept.
                    if (value != long.MaxValue && !valueFiles.ContainsKey(value))
                        valueFiles.Add(value, filename);
                }
            }
        }

        #region Public Methods

        /// <summary>
        /// The picture box fills the control, so handlers are attached to both it and the control
        /// and fire wherever the user clicks; MouseDoubleClick does the same, and removal detaches
        /// from both.
        /// </summary>
        public override event MouseEventHandler MouseClick
        {
            add
            {
                base.MouseClick += value;
                pictureBox.MouseClick += value;
            }
            remove
            {
                base.MouseClick -= value;
                pictureBox.MouseClick -= value;
            }
        }

        public override event MouseEventHandler MouseDoubleClick
        {
            add
            {
                base.MouseDoubleClick += value;
                pictureBox.MouseDoubleClick += value;
            }
            remove
            {
                base.MouseDoubleClick -= value;
                pictureBox.MouseDoubleClick -= value;
            }
        }

        #endregion

        #region public overrides
        /// <summary>
        /// Applies the configuration given to the DisplayControl.
        /// </summary>
        /// <param name="newConfig">the new config to be applied</param>
        public override void ApplyConfig(PreferencesDisplayControl newConfig)
        {
            base.ApplyConfig(newConfig);

            if (null != Configuration && null !=pictureBox)
            {
                var pdc = (PreferencesDisplayControlImageViewer)Configuration;

                if (pdc == null)
                    return;

                // The modes are checked in the order directory, static image, cases, so directory
                // mode wins when several flags are set.
                if (pdc.UseDirectory)
                {
                    CreateFileIndex();
                }
                else if (pdc.UseStaticImage)
                {
                    if (File.Exists(pdc.StaticImage))
                        pictureBox.Load(pdc.StaticImage);
                    else
                        pictureBox.Image = null;
                }
                else
                {
                    // The table is rebuilt from scratch; a case whose image file is missing now
                    // stays out until the next ApplyConfig.
                    valueCases.Clear();
                    foreach (float value in pdc.Cases.Keys)
                    {
                        if (File.Exists(pdc.Cases[value])
                            && !valueCases.ContainsKey((float)value))
                            valueCases.Add((float)value, pdc.Cases[value]);
                    }
                }
            }
        }

        /// <summary>
        /// Advances the time of the DisplayControl what may cause its controls to redraw.
        /// </summary>
        /// <param name="timeRef">the absolut time to which to advance</param>
        public override void AdvanceTime(DateTime timeRef)
        {
            base.AdvanceTime(timeRef);
            lock (LockObject)
            {
                if (null !=Configuration && Configuration is PreferencesDisplayControlImageViewer)
                {
                    PreferencesDisplayControlImageViewer pdc = (PreferencesDisplayControlImageViewer)Configuration;
                    // The static file is reloaded on every call, so a file replaced on disk shows
                    // without reapplying the configuration.
                    if (pdc.UseStaticImage)
                    {
                        if (File.Exists(pdc.StaticImage))
                            pictureBox.Load(pdc.StaticImage);
                        else
                            pictureBox.Image = null;
                    }
                    else if (GetValueChannel(1) != null)
                    {
                        IChannelData data = GetValueChannel(1).Data;
                        if (data != null)
                        {
                            if (!data.AvailableTimeRange.IsEmpty)
                            {
                                // Reads the sample one timebase before the end of the available
                                // range; values outside the channel's minimum and maximum leave
                                // the current image.
                                float value = data.GetValue(data.AvailableTimeRange.End - data.Timebase);

                                if (value >= GetMinimum(1) && value <= GetMaximum(1))
                                {
                                    if (pdc.UseDirectory)
                                    {
                                        // Rounds half away from zero, so 2.5 selects file 3 and
                                        // -2.5 selects file -3; a number with no indexed file
                                        // keeps the current image.
                                        long rounded = (long)Math.Round(value, 0, MidpointRounding.AwayFromZero);
                                        if (valueFiles.ContainsKey(rounded))
                                        {
                                            // The old image is disposed only after the new one is
                                            // assigned, so the picture box never holds a disposed
                                            // bitmap.
                                            Image previous = pictureBox.Image;
                                            pictureBox.Image = new Bitmap(valueFiles[rounded]);
                                            if (previous != null)
                                                previous.Dispose();
                                        }
                                    }
                                    else
                                    {
                                        float cases = float.MinValue;
                                        // Percent mode turns the value into its fraction of the
                                        // range. With minimum 0, maximum 200 and value 50 this
                                        // gives (100 - 75) / 100 = 0.25, so percent thresholds are
                                        // compared on a 0 to 1 scale.
                                        if ((PreferencesDisplayControlImageViewer.RangeMode)pdc.CasesValueMode == PreferencesDisplayControlImageViewer.RangeMode.Percent)
                                            cases = ((100f - ((GetMaximum(1) - value) / (GetMaximum(1) - GetMinimum(1)) * 100f)) / 100f);

                                        // The first key the value does not exceed picks the image.
                                        // Dictionary keeps no sorted order, so the winner follows
                                        // enumeration order rather than the smallest matching
                                        // threshold; a value above every key changes nothing.
                                        foreach (float aCase in valueCases.Keys)
                                        {
                                            // && binds tighter than ||, so this reads as (value
                                            // mode and value at most aCase) or (percent mode and
                                            // fraction at most aCase).
                                            if ((PreferencesDisplayControlImageViewer.RangeMode)pdc.CasesValueMode == PreferencesDisplayControlImageViewer.RangeMode.Value
                                                && value <= aCase || (PreferencesDisplayControlImageViewer.RangeMode)pdc.CasesValueMode == PreferencesDisplayControlImageViewer.RangeMode.Percent
                                                && cases <= aCase)
                                            {
                                                Image previous = pictureBox.Image;
                                                pictureBox.Image = new Bitmap(valueCases[aCase]);
                                                if (previous != null)
                                                    previous.Dispose();
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delivered on the control's thread because the watcher's SynchronizingObject is this
        /// control; it still locks, like every other user of valueFiles.
        /// </summary>
        private void fileSystemWatcher_CreatedOrDeleted(object sender, FileSystemEventArgs e)
        {
            lock (LockObject)
            {
                if (e.ChangeType == WatcherChangeTypes.Deleted)
                {
                    // long.MaxValue is never a key, so deleting a file that was not indexed
                    // removes nothing; the removal waits until the enumeration has ended.
                    long value = long.MaxValue;
                    foreach (long key in valueFiles.Keys)
                    {
                        if (valueFiles[key] == e.FullPath)
                        {
                            value = key;
                            break;
                        }
                    }
                    if (valueFiles.ContainsKey(value))
                        valueFiles.Remove(value);
                }
                else if (e.ChangeType == WatcherChangeTypes.Created)
                {
                    long value = GetFileValue(e.FullPath);
                    // As in CreateFileIndex, an existing number keeps its file and a new duplicate
                    // is ignored.
                    if (value != long.MaxValue && !valueFiles.ContainsKey(value))
                        valueFiles.Add(value, e.FullPath);
                }
            }
        }

        private void fileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            lock (LockObject)
            {
                if (valueFiles.ContainsValue(e.OldFullPath))
                {
                    foreach (long key in valueFiles.Keys)
                    {
                        if (valueFiles[key] == e.OldFullPath)
                        {
                            // Only the path changes; the key keeps the number parsed from the old
                            // name, even if the new name carries another number or none.
                            valueFiles[key] = e.FullPath;
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region Disposing / InitializazionCode

        /// <summary>
        /// Releases the unmanaged resources used by the System.Windows.Forms.Control
        /// and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false
        /// to release only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-Generated Code
        /// </summary>
        private void InitializeComponent()
        {
            this.fileSystemWatcher = new FileSystemWatcher();
            this.pictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.NotifyFilter = NotifyFilters.FileName;
            this.fileSystemWatcher.SynchronizingObject = this;
            this.fileSystemWatcher.Created += new FileSystemEventHandler(this.fileSystemWatcher_CreatedOrDeleted);
            this.fileSystemWatcher.Deleted += new FileSystemEventHandler(this.fileSystemWatcher_CreatedOrDeleted);
            this.fileSystemWatcher.Renamed += new RenamedEventHandler(this.fileSystemWatcher_Renamed);
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.Location = new Point(0, 71);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(209, 109);
            this.pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 4;
            this.pictureBox.TabStop = false;
            // 
            // ImageViewer
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBox);
            this.Name = "ImageViewer";
            this.Size = new System.Drawing.Size(209, 258);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

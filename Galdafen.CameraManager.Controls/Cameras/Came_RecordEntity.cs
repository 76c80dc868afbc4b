/*
 * Carries one recording schedule between the property grid and Came_Record, which saves and loads
 * it. The constants name the Recording table and its columns, and Came_Record builds both its
 * INSERT and its SELECT from them. Properties are plain field wrappers. Id, DeviceId and
 * ChannelNum are marked Browsable(false) and stay out of the grid, while the rest appear under
 * RecordingSetting.
 */
using System;
using System.ComponentModel;

using CustomControls.ApplicationBlocks;

namespace Galdafen.CameraManager.Controls.Cameras
{
    public class Came_RecordEntity : DynamicTypeDescriptor
    {
        public Came_RecordEntity() { }

        #region Fields

        /// <summary>
        /// These strings must match the Recording table exactly, since Came_Record writes and reads
        /// rows by them. IdField is read by Load but is not part of Save's INSERT.
        /// </summary>
        public const string TableName = "Recording";

        public const string IdField = "id";

        public const string ScheduleDateField = "ScheduleDate";

        public const string ScheduleTimeField = "ScheduleTime";

        public const string DeviceIDField = "DeviceID";

        public const string RepeatTypeField = "RepeatType";

        public const string RepeatLengthField = "RepeatLength";

        public const string RecordLengthField = "RecordLength";

        public const string PathField = "Path";

        public const string MaxSizeField = "MaxSize";

        public const string RepeatByWeekdayField = "RepeatByWeekday";

        public const string EndatField = "Endat";

        public const string FPSField = "FPS";

        public const string ChannelField = "Channel";

        #endregion

        #region Private Members

        /// <summary>
        /// Holds -1 after Came_Record.Load finds no matching row; otherwise it holds the row's id.
        /// </summary>
        private int _Id;

        /// <summary>
        /// Date and time are kept in separate DateTime values and columns; Load reads each back
        /// with a direct DateTime cast.
        /// </summary>
        private DateTime _SchduleDate;

        private DateTime _SchduleTime;

        private int _DeviceId;

        /// <summary>
        /// Stored in the RepeatType column as the enum's integer value.
        /// </summary>
        private ERepeatType _RepeatType;

        private int _RepeatLength;

        private int _RecordLength;

        private string _RecordSavePath;

        private int _MaxSize;

        /// <summary>
        /// May start as null; Came_Record.Save replaces null with an empty string on this object
        /// before writing.
        /// </summary>
        private string _RepeatByWeekDay;

        private DateTime _Endat;

        private int _FPS;

        private int _ChannelNum;

        #endregion

        #region Public Proerty

        [BrowsableAttribute(false)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("This is Schedul Date"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public DateTime SchduleDate
        {
            get { return _SchduleDate; }
            set { _SchduleDate = value; }
        }

        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("This is Schdule Time"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public DateTime SchduleTime
        {
            get { return _SchduleTime; }
            set { _SchduleTime = value; }
        }

        [BrowsableAttribute(false)]
        public int DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; }
        }

        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("This is RepeatType"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public ERepeatType RepeatType
        {
            get { return _RepeatType; }
            set { _RepeatType = value; }
        }

        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("This is Repeat Length!"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public int RepeatLength
        {
            get { return _RepeatLength; }
            set { _RepeatLength = value; }
        }

        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("This is RecordLength!"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public int RecordLength
        {
            get { return _RecordLength; }
            set { _RecordLength = value; }
        }

        /// <summary>
        /// DefaultValueAttribute only tells the grid which value counts as the default. It does not
        /// set the field, which stays null until assigned or loaded, and Save then writes an empty
        /// string.
        /// </summary>
        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("This is RecordSavePath"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        DefaultValueAttribute(@"C:\"),
        BrowsableAttribute(true)]
        public string RecordSavePath
        {
            get { return _RecordSavePath; }
            set { _RecordSavePath = value; }
        }

        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("This is MaxSize"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public int MaxSize
        {
            get { return _MaxSize; }
            set { _MaxSize = value; }
        }

        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("This is Repeat method"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public string RepeatByWeekDay
        {
            get { return _RepeatByWeekDay; }
            set { _RepeatByWeekDay = value; }
        }

        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("At this time the record will stop"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public DateTime Endat
        {
            get { return _Endat; }
            set { _Endat = value; }
        }

        [CategoryAttribute("RecordingSetting"),
        DescriptionAttribute("This is FPS"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        BrowsableAttribute(true)]
        public int FPS
        {
            get { return _FPS; }
            set { _FPS = value; }
        }

        /// <summary>
        /// Hidden from the grid, yet Load searches by this value together with DeviceId.
        /// </summary>
        [BrowsableAttribute(false)]
        public int ChannelNum
        {
            get { return _ChannelNum; }
            set { _ChannelNum = value; }
        }

        #endregion
    }
}

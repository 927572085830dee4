/*
 * Plain data models for position JSON: coordinates, image references, phone entries, and a contact
 * holding an array of phones. Each class implements its matching interface and sets
 * ClassInterfaceType.None, so COM clients reach its members only through that IDispatch interface,
 * by the DispId numbers declared there. The classes hold no logic; values are only stored and read
 * back.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// The Guid and DispId values form the COM contract, so changing them breaks clients that
    /// registered or bound to the old ones.
    /// </summary>
    [ComVisible(true)]
    [Guid("0F3B490E-E582-4513-9C0C-A6C7A51BD3E6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralCoordinatesModel
    {
        [DispId(1)]
        decimal lat
        {
            get;
            set;
        }

        [DispId(2)]
        decimal lon
        {
            get;
            set;
        }
    }

    [ComVisible(true)]
    [Guid("C206EC8D-A258-453B-8F28-F90FDE1080BF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralCoordinatesModel : _BentralCoordinatesModel
    {
        /// <summary>
        /// Both coordinates are zero until set.
        /// </summary>
        public decimal lat { get; set; }

        public decimal lon { get; set; }
    }

    [ComVisible(true)]
    [Guid("EB4EBBD9-9861-4A28-B3BB-77D4227A11E6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralImagesModel
    {
        [DispId(1)]
        string url { get; set; }

        [DispId(2)]
        string description { get; set; }
    }

    [ComVisible(true)]
    [Guid("41CF429D-85DB-40B6-A59D-CC208165BDAC")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralImagesModel : _BentralImagesModel
    {
        public string url { get; set; }

        public string description { get; set; }
    }

    [ComVisible(true)]
    [Guid("FB1BD3F0-AFF1-4A0E-8A94-B8CE7B4461C6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPhoneModel
    {
        [DispId(1)]
        string type { get; set; }

        [DispId(2)]
        string number { get; set; }
    }

    [ComVisible(true)]
    [Guid("36D55A67-BAB5-405A-AC7A-5CF8CCC82533")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPhoneModel : _BentralPhoneModel
    {
        public string type { get; set; }
        public string number { get; set; }
    }

    public interface _BentralContactModel
    {
        [DispId(1)]
        string title { get; set; }

        [DispId(2)]
        string name { get; set; }

        /// <summary>
        /// Holds any number of phone entries and is null until assigned.
        /// </summary>
        [DispId(3)]
        BentralPhoneModel[] phones { get; set; }
    }

    public class BentralContactModel : _BentralContactModel
    {
        public string title { get; set; }
        public string name { get; set; }
        /// <summary>
        /// The setter stores the array reference as given, so the caller and this model share the
        /// same phone objects.
        /// </summary>
        public BentralPhoneModel[] phones { get; set; }
    }
}

/*
 * Describes a property: identity and address strings, a coordinate pair, total capacity, and four
 * lists holding images, contacts, check-in and check-out time frames. Each list has the same four
 * operations. Set appends and hands back its argument, Del removes one match, Get copies the list
 * into a new array, and Count reads its size. Because Get returns a copy, later adds or removes do
 * not change an array already handed out, although the elements themselves are shared.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("2D810457-2777-4942-AF4B-1382107AB0CD")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPropertyDetail : _BentralPropertyDetail
    {
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje id</summary>
         */
		public string id { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje imena</summary>
         */
		public string name { get; set; } = "";
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje naslova</summary>
         */
		public string address { get; set; } = "";
        public string city { get; set; } = "";
        public string zip { get; set; } = "";
        public string country { get; set; } = "";
        /// <summary>
        /// Starts as a fresh instance, not null, so lat and lon read as 0 until the coordinates are
        /// filled in.
        /// </summary>
        public BentralCoordinate coordinates { get; set; } = new BentralCoordinate();
        /**
         * <summary>Spremlnjivka tipa int za hranjenje stevilo vseh sob</summary>
         */
		public int capacityTotal { get; set; } = 0;
        /**
         * <summary>Spremlnjivka tipa array Image objektov</summary>
         */
		public List<BentralImage> images { get; set; } = new List<BentralImage>();
        /**
         * <summary>Spremlnjivka tipa array Contact objektov</summary>
         */
		public List<BentralContact> contact { get; set; } = new List<BentralContact>();
        /**
         * <summary>Spremlnjivka tipa array Timeframe objektov</summary>
         */
		public List<BentralTimeFrame> checkin { get; set; } = new List<BentralTimeFrame>();
        /**
         * <summary>Spremlnjivka tipa array Timeframe objektov</summary>
         */
		public List<BentralTimeFrame> checkout { get; set; } = new List<BentralTimeFrame>();

        /// <summary>
        /// BentralImage does not override Equals, so only the very instance passed in is removed,
        /// and only its first occurrence: an image added twice and deleted once leaves a count of
        /// 1. True is returned even when no match was found. False comes only from an exception,
        /// such as when images was set to null.
        /// </summary>
        public bool DelImage(BentralImage image)
        {
            try
            {
                images.Remove(image);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public BentralImage[] GetImageList()
        {
            return images.ToArray();
        }

        public int GetImageCount()
        {
            return images.Count;
        }

        /// <summary>
        /// Accepts null and duplicates alike, since List.Add checks neither. Returning the argument
        /// lets a caller keep working with the same object.
        /// </summary>
        public BentralImage SetImage(BentralImage image)
        {
            images.Add(image);
            return image;
        }

        /// <summary>
        /// As in DelImage, matching is by reference because BentralContact has no Equals override.
        /// </summary>
        public bool DelContact(BentralContact contactData)
        {
            try
            {
                contact.Remove(contactData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public BentralContact[] GetContactList()
        {
            return contact.ToArray();
        }
        public int GetContactCount()
        {
            return contact.Count;
        }

        public BentralContact SetContact(BentralContact contactData)
        {
            contact.Add(contactData);
            return contactData;
        }

        /// <summary>
        /// BentralTimeFrame's own equality decides which entry is removed. The first match goes,
        /// and true is returned even when none matched.
        /// </summary>
        public bool DelCheckin(BentralTimeFrame checkinData)
        {
            try
            {
                checkin.Remove(checkinData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public BentralTimeFrame[] GetCheckinList()
        {
            return checkin.ToArray();
        }
        public int GetCheckinCount()
        {
            return checkin.Count;
        }

        public BentralTimeFrame SetCheckin(BentralTimeFrame checkinData)
        {
            checkin.Add(checkinData);
            return checkinData;
        }

        public bool DelCheckout(BentralTimeFrame checkoutData)
        {
            try
            {
                checkout.Remove(checkoutData);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public BentralTimeFrame[] GetCheckoutList()
        {
            return checkout.ToArray();
        }
        public int GetCheckoutCount()
        {
            return checkout.Count;
        }

        public BentralTimeFrame SetCheckout(BentralTimeFrame checkoutData)
        {
            checkout.Add(checkoutData);
            return checkoutData;
        }
    }
}

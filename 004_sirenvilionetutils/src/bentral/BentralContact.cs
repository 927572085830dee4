/*
 * Represents a contact with a title, a name and any number of phone entries. The phone list is
 * managed through add, remove, count and array-copy methods that all act on the same phones list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("B2D418B2-3B99-448C-ACC7-637F78859A28")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralContact : _BentralContact
    {
		public string title { get; set; } = "";
		public string name { get; set; } = "";
		public List<BentralPhone> phones { get; set; } = new List<BentralPhone>();

        /// <summary>
        /// BentralPhone does not override Equals, so Remove matches by reference and drops only the
        /// first occurrence of that exact instance. It returns true even when nothing matched.
        /// </summary>
        public bool DelPhone(BentralPhone phone)
        {
            try
            {
                phones.Remove(phone);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public BentralPhone[] GetPhoneList()
        {
            return phones.ToArray();
        }
        public int GetPhoneListCount()
        {
            return phones.Count;
        }

        public BentralPhone SetPhone(BentralPhone phone)
        {
            phones.Add(phone);
            return phone;
        }
    }
}

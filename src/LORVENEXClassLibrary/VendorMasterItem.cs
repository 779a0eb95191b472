/*
 * One vendor item detail: an int id, with the item and a mobile number as text.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class VendorMasterItem
    {
        public int VendorItemDetail_ID { get; set; }
        public string Item { get; set; }
        public string MobileNo { get; set; }
    }
}

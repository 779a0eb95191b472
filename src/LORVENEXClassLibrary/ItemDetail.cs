/*
 * Pairs an item name with a user name under its own integer id.
 */
using System;

namespace LORVENEXClassLibrary
{
    public class ItemDetail
    {
        public int ItemDetail_ID { get; set; }
        public string Item { get; set; }
        public string UserName { get; set; }
    }
}

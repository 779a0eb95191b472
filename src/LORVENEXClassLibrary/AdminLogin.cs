/*
 * Holds one administrator's login record: an integer key plus a user name and password kept as
 * plain strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class AdminLogin
    {
        [Key]
        public int Admin_Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}

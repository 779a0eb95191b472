/*
 * Master list of stage process names with the shared bookkeeping strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LORVENEXClassLibrary
{
    public class StageProcessMaster
    {
        /// <summary>
        /// [Key] marks StageProcess_ID as the entity key.
        /// </summary>
        [Key]
        public int StageProcess_ID { get; set; }
        public string NameOfProcess { get; set; }
        public string IsActive { get; set; }
        public string UserID { get; set; }
        public string FinalYear { get; set; }
        public string Status { get; set; }
    }
}

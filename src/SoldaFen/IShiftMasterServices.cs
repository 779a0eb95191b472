using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Shift master contract. ShiftHours is a string, so the contract enforces no numeric range on
    /// it. Edit repeats Create's fields in order after Shift_ID.
    /// </summary>
    [ServiceContract()]
    public interface IShiftMasterServices
    {
        /// <summary>
        /// Sp new Crate for Shitf Master
        /// </summary>
        [OperationContract]
        int CreateNewShiftMaster(String ShiftName, String ShiftHours, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for ShiftMaster Master
        /// </summary>
        [OperationContract]
        int EditShiftMaster(int Shift_ID, String ShiftName, String ShiftHours, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// sp GetAll all  for ShiftMaster Master
        /// </summary>
        [OperationContract]
        List<ShiftMaster> GetAllShiftMaster(int Shift_ID);
    }
}

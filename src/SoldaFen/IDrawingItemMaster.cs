/*
 * Declares the WCF contract that links an item to a machine and a stage process with machine and
 * clamping times, supporting add, edit by Id and list.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    [ServiceContract]
    public interface IDrawingItemMaster
    {
        [OperationContract]
        int DrawingItemMaster_AddNew(int ItemId, int MachinMasterId, int StageProcessId, string MachineTime, string ClampintTime, ref String errorDesc);
        /// <summary>
        /// Takes the row Id first, followed by the same fields as the add call.
        /// </summary>
        [OperationContract]
        int DrawingItemMaster_Edit(int Id, int ItemId, int MachinMasterId, int StageProcessId, string MachineTime, string ClampintTime, ref String errorDesc);


        [OperationContract]
        List<DrawingItemMaster> DrawingItemMaster_GetAll(int Id);

    }
}

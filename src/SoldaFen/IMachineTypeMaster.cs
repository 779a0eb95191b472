/*
 * Declares the WCF contract to add, edit by Id and list machine type records, each holding only a
 * MachineType string.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    [ServiceContract()]
    public interface IMachineTypeMaster
    {
        /// <summary>
        /// The ref errorDesc lets the service return text.
        /// </summary>
        [OperationContract]
        int MachinTypeMaster_AddNew(String MachineType, ref String errorDesc);
        [OperationContract]
        int MachinTypeMaster_Edit(int Id,String MachineType, ref String errorDesc);
        [OperationContract]
        List<MachinTypeMaster> MachinTypeMaster_GetAll(int Id);
    }
}

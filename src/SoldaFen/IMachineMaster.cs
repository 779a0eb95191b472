/*
 * Declares the WCF contract to add, edit by Id and list machine records, each linking a MachinName
 * to a MachinTypeId.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    [ServiceContract()]
    public interface IMachineMaster
    {
        /// <summary>
        /// errorDesc is passed by reference so the service can send text back.
        /// </summary>
        [OperationContract]
        int MachinMaster_AddNew(int MachinTypeId,String MachinName, ref String errorDesc);
        [OperationContract]
        int MachinMaster_Edit(int Id,int MachinTypeId, String MachinName, ref String errorDesc);
        [OperationContract]
        List<MachinMaster> MachinMaster_GetAll(int Id);
    }
}

using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Metal master contract. Edit takes Create's fields in the same order after Metal_ID.
    /// errorDesc is ref, so it comes back with the reply.
    /// </summary>
    [ServiceContract()]
    public interface IMetalServices
    {
        /// <summary>
        /// Sp new Crate for Metal master
        /// </summary>
        [OperationContract]
        int CreateNewMetalMaster(String Metal_Name, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Metal master
        /// </summary>
        [OperationContract]
        int EditMetalMaster(int Metal_ID, String Metal_Name, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// sp GetAll all Metal master
        /// </summary>
        [OperationContract]
        List<MetalMaster> GetAllMetalMaster(int Metal_ID);
    }
}

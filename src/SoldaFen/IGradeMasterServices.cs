using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Grade master contract. EditGradeMaster takes Create's fields in the same order after
    /// Grade_ID. errorDesc is ref, so its value is sent in and comes back in the reply.
    /// </summary>
    [ServiceContract()]
    public interface IGradeMasterServices
    {
        /// <summary>
        /// Sp new Crate for Grade master
        /// </summary>
        [OperationContract]
        int CreateNewGradeMaster(String Grade_Name, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Grade master
        /// </summary>
        [OperationContract]
        int EditGradeMaster(int Grade_ID, String Grade_Name, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// sp GetAll all Grade master
        /// </summary>
        [OperationContract]
        List<GradeMaster> GetAllGradeMaster(int Grade_ID);
    }
}

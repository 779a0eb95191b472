using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Type master contract. Like GetAllItemMaster, GetAllTypeMaster filters by IsActive as well as
    /// Type_ID. Edit repeats Create's fields after Type_ID.
    /// </summary>
    [ServiceContract()]
    public interface ITypeMasterServices
    {
        /// <summary>
        /// Sp new Crate for Type master
        /// </summary>
        [OperationContract]
        int CreateNewTypeMaster(String TypeName, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Type master
        /// </summary>
        [OperationContract]
        int EditTypeMaster(int Type_ID, String TypeName, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// sp GetAll all Type master
        /// </summary>
        [OperationContract]
        List<TypeMaster> GetAllTypeMaster(int Type_ID,String IsActive);
    }
}

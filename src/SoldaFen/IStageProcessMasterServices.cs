using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Stage of process master contract. Edit repeats Create's fields in order after
    /// StageProcess_ID. Renaming a method or parameter changes the wire message and breaks clients.
    /// </summary>
    [ServiceContract()]
    public interface IStageProcessMasterServices
    {
        /// <summary>
        /// Sp new Crate for Stage Of Process Master
        /// </summary>
        [OperationContract]
        int CreateNewStageOfProcessMaster(String NameOfProcess, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Stage Of Process Master
        /// </summary>
        [OperationContract]
        int EditStageOfProcessMaster(int StageProcess_ID, String NameOfProcess, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// sp GetAll all Stage Of Process Master
        /// </summary>
        [OperationContract]
        List<StageProcessMaster> GetAllStageProcessMaster(int StageProcess_ID);
    }
}

using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Rejection reason contract. Unlike most masters here, it takes no UserID. Edit repeats
    /// Create's fields after RejectionReasionId, and errorDesc comes back with the reply.
    /// </summary>
    [ServiceContract()]
    public interface IRejectionreasonServices
    {
        /// <summary>
        /// Sp new Crate for REJECTION REASON
        /// </summary>
        [OperationContract]
        int CreateNewREJECTIONREASONMaster(String ReasonName, String IsActive, String Status, String FinalYear, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for REJECTION REASON
        /// </summary>
        [OperationContract]
        int EditREJECTIONREASONMaster(int RejectionReasionId, String ReasonName, String IsActive, String Status, String FinalYear, ref String errorDesc);
        /// <summary>
        /// sp GetAll all REJECTION REASON
        /// </summary>
        [OperationContract]
        List<REJECTIONREASON> GetAllREJECTIONREASONMaster(int RejectionReasionId);
    }
}

using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Other metal issue contract. Qty is a string, so the contract enforces no numeric format on
    /// it. Edit repeats Create's fields in order after MetalIssueId, and GetAll is keyed by the
    /// same id.
    /// </summary>
    [ServiceContract()]
    public interface IOtherIssuServices
    {
        /// <summary>
        /// Sp new Create for   Other issue in Metal
        /// </summary>
        [OperationContract]
        int CreateNewOtherMetalIssue(DateTime date, String NameOfProcess, String UnitName, String Item, String Qty, String Remarks, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Other issue in  Metal
        /// </summary>
        [OperationContract]
        int EditOtherMetalIssue(int MetalIssueId, DateTime date, String NameOfProcess, String UnitName, String Item, String Qty, String Remarks, String IsActive, String UserID, String FinalYear, String Status, ref String errorDesc);
        /// <summary>
        /// sp GetAll all  Other issue in  Metal
        /// </summary>
        [OperationContract]
        List<OtherMetalIssue> GetAllOtherMetalIssue(int MetalIssueId);
    }
}

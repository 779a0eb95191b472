/*
 * Declares the WCF contract for rejection entries: create and edit calls that each carry an int
 * MainId, plus four list lookups, three keyed by Rejection_Id and one by Mainid.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// CreateNewRejectionEntry passes Status right after Remarks, while EdiRejectionEntry passes it
    /// after FinalYear. Both are strings, so a positional mix-up still compiles.
    /// </summary>
    [ServiceContract()]
    public interface IRejectionEntryServices
    {
        /// <summary>
        /// Sp new Create for Rejection Entry
        /// </summary>
        [OperationContract]
        int CreateNewRejectionEntry(DateTime Date, String UnitName, String ProcessName, String Remarks,string Status, String ItemName, String IsActive, String RejectQty, String Reason, String UserID, String FinalYear,int MainId, ref String errorDesc);
        /// <summary>
        /// Sp new Edit for Rejection Entry
        /// </summary>
        [OperationContract]
        int EdiRejectionEntry(int Rejection_Id, DateTime Date, String UnitName, String ProcessName, String Remarks, String ItemName, String IsActive, String RejectQty, String Reason, String UserID, String FinalYear, string Status, int MainId, ref String errorDesc);
        /// <summary>
        /// sp GetAll all Rejection Entry
        /// </summary>
        [OperationContract]
        List<RejectionEntry> GetAllRejectionEntry(int Rejection_Id);

        /// <summary>
        /// Same Rejection_Id parameter and RejectionEntry result type as GetAllRejectionEntry; only
        /// the operation name tells them apart.
        /// </summary>
        [OperationContract]
        List<RejectionEntry> RejectionEntryget_GetAll(int Rejection_Id);

        /// <summary>
        /// Keyed by Mainid and returns RejactionentryOne items instead of RejectionEntry.
        /// </summary>
        [OperationContract]
        List<RejactionentryOne> RejectionEntryMainid_GetAll(int Mainid);

        [OperationContract]
        List<RejectionEntry> Sp_RejectionEntrysingle_GetAll(int Rejection_Id);

    }
}

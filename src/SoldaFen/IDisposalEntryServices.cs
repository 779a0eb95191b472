/*
 * Declares the WCF contract for creating, editing and listing disposal entries, each write
 * returning an int with errors in errorDesc.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using LORVENEXClassLibrary;
namespace SoldaFen
{
    [ServiceContract]
    public interface IDisposalEntryServices
    {
        [OperationContract]
        int CreateNewDisposalEntry(string UnitName, DateTime date,  string item, string Qty, string Weight, string Remarks, DateTime CreatedDate, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc);
        /// <summary>
        /// Takes DisposalId first and omits CreatedDate, which only the create call sends.
        /// </summary>
        [OperationContract]
        int EditNewDisposalEntry(int DisposalId, string UnitName, DateTime date, string item, string Qty, string Weight, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc);

        [OperationContract]
        List<DisposalEntry> GetAllDisposalEntry(int DisposalId);
    }
}

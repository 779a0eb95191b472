/*
 * Declares the WCF contract for creating, editing and listing despatch entries, each write
 * returning an int with errors in errorDesc.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using LORVENEXClassLibrary;
namespace SoldaFen
{
    [ServiceContract]
    public interface IDespatchEntryServices
    {
        /// <summary>
        /// Only create takes CreatedDate; edit leaves it out and takes DespatchId first.
        /// </summary>
        [OperationContract]
        int CreateNewDespatchEntry(string UnitName, DateTime date, string itemName, string qty, string VendorName, string Remarks, DateTime CreatedDate, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc);
        [OperationContract]
        int EditNewDespatchEntry(int DespatchId, string UnitName, DateTime date, string itemName, string qty, string VendorName, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc);

        [OperationContract]
        List<DespatchEntry> GetAllDespatchEntry(int DespatchId);
    }
}

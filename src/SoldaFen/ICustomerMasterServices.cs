/*
 * Declares the WCF contract for customer records and item details. It creates, edits and lists
 * customers, lists and adds item details, and looks up by mobile number to fill both lists at
 * once. Writes return an int and report errors through errorDesc.
 */
using System.Collections.Generic;
using System.ServiceModel;
using LORVENEXClassLibrary;
namespace SoldaFen
{
    [ServiceContract]
    public interface ICustomerMasterServices
    {
        [OperationContract]
        int CreateNewCustomerMaster(string Name, string MobileNo, string EmailId, string Address, string City, string State, string Country, string Pin, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive, string UserID, string FinalYear, string Status, string GSTNo, ref string errorDesc);
        /// <summary>
        /// Takes CustomerId first and then the same fields in the same order as create, so both
        /// signatures must change together.
        /// </summary>
        [OperationContract]
        int EditCustomerMaster(int CustomerId, string Name, string MobileNo, string EmailId, string Address, string City, string State, string Country, string Pin, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive, string UserID, string FinalYear, string Status, string GSTNo, ref string errorDesc);
        [OperationContract]
        List<CustomerMaster> GetAllCustomerMaster(int CustomerId);
        [OperationContract]
        List<ItemDetail> GetAllItemDetail(int ItemDetail_ID);
        [OperationContract]
        int CreateNewItemMasterDetail(string Item, string UserName, ref string errorDesc);

        /// <summary>
        /// Returns nothing; results arrive by filling the two ref lists, customers and item
        /// details, for the given MobileNo.
        /// </summary>
        [OperationContract]
        void ItemGetALL(string MobileNo, ref List<CustomerMaster> listOrder, ref List<ItemDetail> listOrderProduct);
    }
}

/*
 * Declares the WCF contract for employee records and employee sign-in. It creates, edits and lists
 * employees, logs in with user name and password, and changes a password. Writes return an int
 * with error text passed back through errorDesc.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using LORVENEXClassLibrary;
namespace SoldaFen
{
    [ServiceContract]
    public interface IEmployeeMasterServices
    {
        [OperationContract]
        int CreateNewEmployeeMaster(string Name, string Address, string Designation, string MobileNo, string EmailId, string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, ref string errorDesc);
        [OperationContract]
        int EditEmployeeMaster(int EmployeeId, string Name, string Address, string Designation, string MobileNo, string EmailId, string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, ref string errorDesc);
        [OperationContract]
        List<EmployeeMaster> GetAllEmployeeMaster(int EmployeeId);

        /// <summary>
        /// The employee id comes back through ref EmployeeId for later calls such as the password
        /// change.
        /// </summary>
        [OperationContract]
        int EmployeeLogin(String UserName, String Password, ref int EmployeeId, ref string errorDesc);
        [OperationContract]
        int EmployeeChangePasswordLogin(int EmployeeId, String Password, ref string errorDesc);
    }
}

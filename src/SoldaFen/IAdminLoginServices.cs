/*
 * Declares the WCF contract for administrator sign-in and password change, with an int result and
 * error text passed back by ref.
 */
using System;
using System.ServiceModel;

namespace SoldaFen
{
    [ServiceContract]
    public interface IAdminLoginServices
    {
        [OperationContract]
        int AdminLogin(String UserName, String Password, ref int Admin_Id, ref string errorDesc);
        [OperationContract]
        int AdminChangeLogin(int Admin_Id, String Password, ref string errorDesc);
        
    }
}

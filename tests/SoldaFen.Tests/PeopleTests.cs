/*
 * Exercises the customer, employee, vendor and user-rights services through WCF clients. Each test
 * first runs a Jobs.Crud round trip, then calls the operations it does not cover, such as item
 * details, login and password change. Values like Name2, MobileNo2 and UserName2 belong to the
 * second generated record, and the tests use them to look records up.
 */
using System.Collections.Generic;
using System.Linq;
using LORVENEXClassLibrary;
using Xunit;

namespace SoldaFen.Tests
{
    [Collection("service")]
    public class PeopleTests
    {
        readonly ServiceFixture service;

        public PeopleTests(ServiceFixture service) => this.service = service;

        [Fact]
        public void CustomerMasterWithItemDetails()
        {
            var customers = service.Client<ICustomerMasterServices>();
            Jobs.Crud(customers, "CreateNewCustomerMaster", "EditCustomerMaster", "GetAllCustomerMaster", "CustomerId");
            string error = null;
            // Two details go under UserName2 and one under UserName3; a result below zero fails
            // the test with the returned error text.
            Assert.True(customers.CreateNewItemMasterDetail("Bracket", "UserName2", ref error) >= 0, error);
            Assert.True(customers.CreateNewItemMasterDetail("Flange", "UserName2", ref error) >= 0, error);
            Assert.True(customers.CreateNewItemMasterDetail("Cover", "UserName3", ref error) >= 0, error);
            Assert.Contains(customers.GetAllItemDetail(0), d => d.Item == "Cover" && d.UserName == "UserName3");

            var found = new List<CustomerMaster>();
            var items = new List<ItemDetail>();
            // Looking up MobileNo2 fills both ref lists: the one customer with that number, and
            // only the details added under UserName2, in the order they were added.
            customers.ItemGetALL("MobileNo2", ref found, ref items);
            Assert.Equal("Name2", Assert.Single(found).Name);
            Assert.Equal(new[] { "Bracket", "Flange" }, items.Select(d => d.Item).ToArray());
            // The context that listed them serves the next query too.
            var db = new SoldaFen.ContextClass.CustomerMasterDbContext();
            db.Item_GetAll("MobileNo2", ref found, ref items);
            Assert.Contains(db.ItemDetail_GetAll(0), d => d.Item == "Cover");
        }

        [Fact]
        public void EmployeeMasterAndLogin()
        {
            var employees = service.Client<IEmployeeMasterServices>();
            var ids = Jobs.Crud(employees, "CreateNewEmployeeMaster", "EditEmployeeMaster", "GetAllEmployeeMaster", "EmployeeId");
            int id = 0;
            string error = null;
            Assert.True(employees.EmployeeLogin("UserName2", "Password2", ref id, ref error) >= 0, error);
            // Login writes the matching employee's key into id, here the second record's.
            Assert.Equal(ids[1], id);
            Assert.True(employees.EmployeeLogin("UserName2", "wrong", ref id, ref error) < 0);
            Assert.Equal("Invalid user name or password", error);
            // The password change is keyed by employee id, not user name.
            Assert.True(employees.EmployeeChangePasswordLogin(ids[1], "changed", ref error) >= 0, error);
            Assert.True(employees.EmployeeLogin("UserName2", "changed", ref id, ref error) >= 0, error);
        }

        [Fact]
        public void VendorMasterWithItems()
        {
            var vendors = service.Client<IVendorMasterServices>();
            Jobs.Crud(vendors, "CreateNewVendorMaster", "EditVendorMaster", "GetAllVendorMaster", "Vendor_Id");
            string error = null;
            Assert.True(vendors.CreateNewVendorMasterItem("Ingot", "Mobile2", ref error) >= 0, error);
            Assert.Contains(vendors.GetAllVendorMasterItem(0), i => i.Item == "Ingot" && i.MobileNo == "Mobile2");
        }

        [Fact]
        public void UserRights()
        {
            var rights = service.Client<Iuserreight>();
            var ids = Jobs.Crud(rights, "Userreight_AddNew", "Userreight_EditNew", "UserRight_GetAlluser", "Id");
            var second = Assert.Single(rights.UserRight_GetAlluser(ids[1]));
            // Listing by the second row's EmployId must give back that single row and no other.
            Assert.Equal(ids[1], Assert.Single(rights.UserRight_GetAll(second.EmployId)).Id);
        }
    }
}

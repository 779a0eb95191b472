/*
 * Round-trips the order, order item, purchase inward, metal issue, despatch, disposal and
 * rejection entry services through Jobs.Crud, then checks their lookup operations against the
 * generated values. After the round trip the first record carries the values ending in 3 and the
 * second those ending in 2. The lookups below expect exactly this.
 */
using System;
using System.Linq;
using Xunit;

namespace SoldaFen.Tests
{
    [Collection("service")]
    public class StoresTests
    {
        readonly ServiceFixture service;

        public StoresTests(ServiceFixture service) => this.service = service;

        [Fact]
        public void OrderMaster()
        {
            var orders = service.Client<IOrderMasterServices>();
            Jobs.Crud(orders, "CreateNewOrderMaster", "EditOrderMaster", "GetAllOrderMaster", "Order_Id");
            // Looking up the second order's number returns just that order.
            Assert.Equal("CustomerName2", Assert.Single(orders.GetAllOrderMaster("LORVENEXNo2")).CustomerName);
        }

        [Fact]
        public void OrderItems()
        {
            var items = service.Client<IOrderItemMasterServices>();
            var ids = Jobs.Crud(items, "CreateNewOrderItemMaster", "EditOrderItemMaster", "GetAllOrderItemMaster", "Item_ID");
            // The lookup takes the first row's id together with the number its edit gave it.
            Assert.Equal("Item3", Assert.Single(items.GetAllOrderItemMaster(ids[0], "LORVENEXNo3")).Item);
        }

        [Fact]
        public void MaterialPurchaseInward() => Jobs.Crud(service.Client<IMaterailPurchaseInwardServices>(), "CreateNewMaterailPurchaseInwardMaster", "EditMaterailPurchaseInwardMaster", "GetAllMaterailPurchaseInwardMaster", "MaterialPurchaseInword_ID");

        [Fact]
        public void OtherMetalIssue()
        {
            var issues = service.Client<IOtherIssuServices>();
            var ids = Jobs.Crud(issues, "CreateNewOtherMetalIssue", "EditOtherMetalIssue", "GetAllOtherMetalIssue", "MetalIssueId");
            // Remarks left empty are stored empty, on a new issue and on an edit.
            string error = null;
            // The sixth argument, Remarks, is null; a new issue must return a key above zero,
            // while the edit below only needs zero or more.
            Assert.True(issues.CreateNewOtherMetalIssue(DateTime.Today, "Melting", "Unit1", "Tin", "4", null, "1", "U", "2024", "A", ref error) > 0, error);
            Assert.True(issues.EditOtherMetalIssue(ids[1], DateTime.Today, "Melting", "Unit1", "Tin", "5", null, "1", "U", "2024", "A", ref error) >= 0, error);
            Assert.Null(Assert.Single(issues.GetAllOtherMetalIssue(ids[1])).Remarks);
        }

        [Fact]
        public void DespatchEntry() => Jobs.Crud(service.Client<IDespatchEntryServices>(), "CreateNewDespatchEntry", "EditNewDespatchEntry", "GetAllDespatchEntry", "DespatchId");

        [Fact]
        public void DisposalEntry() => Jobs.Crud(service.Client<IDisposalEntryServices>(), "CreateNewDisposalEntry", "EditNewDisposalEntry", "GetAllDisposalEntry", "DisposalId");

        [Fact]
        public void RejectionEntryAndItsLists()
        {
            var entries = service.Client<IRejectionEntryServices>();
            // Both generated entries get MainId 77, which the MainId listing below reads.
            var ids = Jobs.Crud(entries, "CreateNewRejectionEntry", "EdiRejectionEntry", "GetAllRejectionEntry", "Rejection_Id", "MainId", 77);
            Assert.Equal(ids[1], Assert.Single(entries.Sp_RejectionEntrysingle_GetAll(ids[1])).Rejection_Id);
            Assert.Equal("ItemName3", Assert.Single(entries.RejectionEntryget_GetAll(ids[0])).ItemName);
            // The edited first entry, now ItemName3, is listed first, then the second entry.
            Assert.Equal(new[] { "ItemName3", "ItemName2" }, entries.RejectionEntryMainid_GetAll(77).Select(r => r.ItemName).ToArray());
            // Remarks left empty are stored empty, on a new entry and on an edit.
            string error = null;
            // This entry uses MainId 78, so it joins no list under 77.
            Assert.True(entries.CreateNewRejectionEntry(DateTime.Today, "Unit1", "Fettling", null, "A", "Cover", "1", "2", "Crack", "U", "2024", 78, ref error) > 0, error);
            // The edit takes "A" after "2024", where the create takes it right after Remarks.
            Assert.True(entries.EdiRejectionEntry(ids[1], DateTime.Today, "Unit1", "Fettling", null, "Cover", "1", "3", "Crack", "U", "2024", "A", 77, ref error) >= 0, error);
            Assert.Null(Assert.Single(entries.Sp_RejectionEntrysingle_GetAll(ids[1])).Remarks);
        }
    }
}

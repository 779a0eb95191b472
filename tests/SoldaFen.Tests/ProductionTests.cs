/*
 * Exercises the furnace log sheet, daily melting, daily foundry and casting hardness services,
 * whose records carry child lists. Jobs.Value builds generated lists, and Jobs.Args builds the
 * argument array for a named operation, overriding chosen parameters by name. Jobs.Call then
 * invokes that operation, and Jobs.Error reads its ref error back. The furnace test edits single
 * IRN1 and IRN2 rows and the whole sheet, then checks that a sheet edit naming a missing item row
 * is refused.
 */
using System.Collections.Generic;
using System.Linq;
using LORVENEXClassLibrary;
using Xunit;

namespace SoldaFen.Tests
{
    [Collection("service")]
    public class ProductionTests
    {
        readonly ServiceFixture service;

        public ProductionTests(ServiceFixture service) => this.service = service;

        [Fact]
        public void FurnaceLogSheet()
        {
            var sheets = service.Client<IFuranceLogSheetServices>();
            // ListIRN2 is passed as null for this round trip; the second sheet still gets IRN1
            // rows HeatNo2 and HeatNo3.
            var ids = Jobs.Crud(sheets, "CreateNewFuranceLogSheet", "EditFuranceLogSheet", "GetAllFuranceLogSheet", "FuranceId", "ListIRN2", null);
            Assert.Equal(new[] { "HeatNo2", "HeatNo3" }, sheets.GetAllFuranceLogSheetIRN1(0, ids[1]).Select(r => r.HeatNo).ToArray());
            // The IRN1 rows that the edit adds to the first sheet keep every value they were sent with.
            var sent = (List<FuranceLogSheetIRN1>)Jobs.Value(typeof(List<FuranceLogSheetIRN1>), "", 3);
            // The first two rows come from the create, so the rows after them are the ones the
            // edit added.
            var added = sheets.GetAllFuranceLogSheetIRN1(0, ids[0]).Skip(2).ToList();
            // Every property except the row key IRN1ID and the sheet link FuranceId is compared
            // across the sent and added rows, pair by pair in order.
            foreach (var p in typeof(FuranceLogSheetIRN1).GetProperties().Where(p => p.Name != "IRN1ID" && p.Name != "FuranceId"))
                Assert.Equal(sent.Select(p.GetValue), added.Select(p.GetValue));
            Assert.Equal(new[] { "CuNo2", "CuNo3" }, sheets.GetAllItemIRN2(0, ids[1]).Select(r => r.CUNo).ToArray());
            Assert.Equal(new[] { "CuNo1", "CuNo2", "CuNo3", "CuNo4" }, sheets.GetAllItemIRN2(0, ids[0]).Select(r => r.CUNo).ToArray());

            string error = null;
            Assert.True(sheets.furchaselogsheeteditListIRN1_AddNew(ids[1], (List<FuranceLogSheetIRN1>)Jobs.Value(typeof(List<FuranceLogSheetIRN1>), "", 6), ref error) >= 0, error);
            var irn1 = sheets.GetAllFuranceLogSheetIRN1(0, ids[1]);
            // The two rows from the create plus the two just added make four.
            Assert.Equal(4, irn1.Count);
            // IRN1ID is set to the first listed row so the edit lands on an existing row; the
            // remaining arguments are generated.
            var irnOne = Jobs.Args<IFuranceLogSheetServices>("Irnone_Edit", 8, "IRN1ID", irn1[0].IRN1ID);
            Assert.True((int)Jobs.Call(sheets, "Irnone_Edit", irnOne) >= 0, Jobs.Error(irnOne));
            // The row is fetched by its own id, with 0 in the sheet position, and compared with
            // the edit's arguments.
            Jobs.Check<IFuranceLogSheetServices>(sheets.GetAllFuranceLogSheetIRN1(irn1[0].IRN1ID, 0), "IRN1ID", irn1[0].IRN1ID, "Irnone_Edit", irnOne);

            Assert.True(sheets.furchaselogsheeteditListIRN2_AddNew(ids[1], (List<IRN2>)Jobs.Value(typeof(List<IRN2>), "", 5), ref error) >= 0, error);
            // Only rows with a nonzero ItemId are kept, and the test expects two.
            var items = sheets.GetAllItemIRN2S(0, ids[1]).Where(r => r.ItemId != 0).ToList();
            Assert.Equal(2, items.Count);
            var irnTwo = Jobs.Args<IFuranceLogSheetServices>("Irntwo_Edit", 7, "ItemIRN2_ID", items[0].ItemIRN2_ID);
            Assert.True((int)Jobs.Call(sheets, "Irntwo_Edit", irnTwo) >= 0, Jobs.Error(irnTwo));
            Jobs.Check<IFuranceLogSheetServices>(sheets.GetAllItemIRN2(items[0].ItemIRN2_ID, 0), "ItemIRN2_ID", items[0].ItemIRN2_ID, "Irntwo_Edit", irnTwo);

            // The sheet's edit updates its item rows in place, every value under its own column, and adds a
            // sheet-IRN2 row whose Other1-4, Bunchweight and Carbon are left empty.
            items[1].Bunchweight = 42;
            items[1].Remarks = "re-weighed";
            var row = ((List<FuranceLogSheetIRN2>)Jobs.Value(typeof(List<FuranceLogSheetIRN2>), "", 9))[0];
            row.Other1 = row.Other2 = row.Other3 = row.Other4 = row.Carbon = null;
            row.Bunchweight = 0;
            // Only the sheet id and the three lists are overridden; ListSalesFuranceLogSheetIRN1
            // is null, so this edit sends no IRN1 rows.
            var edit = Jobs.Args<IFuranceLogSheetServices>("EditFuranceLogSheet", 4, "FuranceId", ids[1], "ListIRN2", new List<IRN2> { items[1] },
                "ListSalesFuranceLogSheetIRN1", null, "ListSalesFuranceLogSheetIRN2", new List<FuranceLogSheetIRN2> { row });
            Assert.True((int)Jobs.Call(sheets, "EditFuranceLogSheet", edit) >= 0, Jobs.Error(edit));
            // CuNo9 is the code on the added sheet-IRN2 row, and it appears in the sheet's item
            // listing.
            Assert.Contains("CuNo9", sheets.GetAllItemIRN2(0, ids[1]).Select(r => r.CUNo));
            var after = Assert.Single(sheets.GetAllItemIRN2(items[1].ItemIRN2_ID, 0));
            Assert.Equal(42, after.Bunchweight);
            Assert.Equal("re-weighed", after.Remarks);
            // ItemId and HeatNo were left unchanged, so they must come back as they were, which
            // shows that no value moved to another column.
            Assert.Equal(items[1].ItemId, after.ItemId);
            Assert.Equal(items[1].HeatNo, after.HeatNo);

            // An edit whose item row does not exist is refused whole: the IRN1 rows it carries are not added.
            items[1].ItemIRN2_ID = 999999;
            // This time ListSalesFuranceLogSheetIRN1 is not overridden, so the call carries
            // generated IRN1 rows.
            edit = Jobs.Args<IFuranceLogSheetServices>("EditFuranceLogSheet", 4, "FuranceId", ids[1], "ListIRN2", new List<IRN2> { items[1] });
            Assert.True((int)Jobs.Call(sheets, "EditFuranceLogSheet", edit) < 0);
            Assert.Equal("Record not found", Jobs.Error(edit));
            // Still four, the count before this edit.
            Assert.Equal(4, sheets.GetAllFuranceLogSheetIRN1(0, ids[1]).Count);
        }

        [Fact]
        public void DailyMeltingPlanning()
        {
            var plans = service.Client<IDailyMaltingPlanning>();
            var ids = Jobs.Crud(plans, "DailyMaltingMaster_AddNew", "DailyMaltingMaster_Edit", "DailyMaltingMaster_GetAll", "Id");
            Jobs.Crud(plans, "DailyMaltingoneMaster_AddNew", "DailyMaltingoneMaster_Edit", "DailyMaltingoneMaster_GetAll", "Maltingplanning1", "MaltingplanId", ids[0]);
            // Here the list call takes the parent id first and 0 second.
            Assert.Equal(2, plans.DailyMaltingoneMaster_GetAll(ids[0], 0).Count);
        }

        [Fact]
        public void DailyFoundryProduction()
        {
            var production = service.Client<IDailyFoundryProduction>();
            var ids = Jobs.Crud(production, "DailyFoundlyProduction_AddNew", "DailyFoundlyProduction_Edit", "DailyFoundryproduction_GetAll", "FpId");
            Jobs.Crud(production, "DailyFoundlyProductionone_AddNew", "DailyFoundlyProductionone_Edit", "DailyFoundryproductionone_GetAll", "FqId1", "FpId", ids[0]);
            Jobs.Crud(production, "DailyFoundlyProductiontwo_AddNew", "DailyFoundlyProductiontwo_Edit", "DailyFoundryproductiontwo_GetAll", "FqId2", "FpId", ids[0]);
            Jobs.Crud(production, "DailyFoundlyProductionthree_AddNew", "DailyFoundlyProductionthree_Edit", "DailyFoundryproductionthree_GetAll", "Id", "FpId", ids[1]);
            Assert.Equal(2, production.DailyFoundryproductionone_GetAll(0, ids[0]).Count);
            // All the two-table rows went under ids[0], so none are listed under ids[1].
            Assert.Empty(production.DailyFoundryproductiontwo_GetAll(0, ids[1]));
        }

        [Fact]
        public void CastingHardness()
        {
            var hardness = service.Client<ICASTINGHARDNESServices>();
            var ids = Jobs.Crud(hardness, "CreateNewCASTINGHARDNES", "EditNewCASTINGHARDNES", "GetAllCASTINGHARDNES", "Casting_Id");
            // Creating a hardness record stores the items it carries, so the second record lists
            // Item2 and Item3.
            Assert.Equal(new[] { "Item2", "Item3" }, hardness.GetAllCASTINGHARDNESItems(0, ids[1]).Select(i => i.Item).ToArray());
            Jobs.Crud(hardness, "CreateNewCASTINGHARDNESItem", "CASTINGHARDNESItem_edit", "GetAllCASTINGHARDNESItems", "CastingHardnessItem_ID", "Casting_Id", ids[1]);
            // The two items from the create plus the two the item round trip added make four.
            Assert.Equal(4, hardness.GetAllCASTINGHARDNESItems(0, ids[1]).Count);
        }
    }
}

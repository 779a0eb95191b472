/*
 * Runs add, edit and list round trips through WCF clients for the heat-treatment, hardness, CNC,
 * short-machine, fettling, anodising and galvanizing services. Each test gets a typed client from
 * the shared ServiceFixture. It hands Jobs.Crud the operation names and the key property, then
 * uses the returned ids as parents for round trips on child tables. The counts checked afterwards
 * show that child rows are listed under the parent they were added to.
 */
using Xunit;

namespace SoldaFen.Tests
{
    /// <summary>
    /// Every class in the "service" collection shares one ServiceFixture, and xUnit does not run
    /// them in parallel with one another.
    /// </summary>
    [Collection("service")]
    public class MachiningTests
    {
        readonly ServiceFixture service;

        public MachiningTests(ServiceFixture service) => this.service = service;

        [Fact]
        public void HeatTreatment() => Jobs.Crud(service.Client<IHeattreatment>(), "HeatTreatment_AddNew", "HeatTreatment_EditNew", "HeatTreatment_GetAll", "HeatId");

        [Fact]
        public void HardnessRecordAndLotQuantity()
        {
            var hardness = service.Client<IHardness>();
            var ids = Jobs.Crud(hardness, "Hardness_AddNew", "Hardness_EditNew", "HardnessRecord_GetAll", "HrId");
            // The last two arguments set the child rows' HrId to the second hardness record, so
            // the count below is read under ids[1].
            Jobs.Crud(hardness, "HardnessLotQty_AddNew", "HardnessLotQty_Edit", "HardnessLotQty_GetAll", "HlId", "HrId", ids[1]);
            Assert.Equal(2, hardness.HardnessLotQty_GetAll(0, ids[1]).Count);
        }

        [Fact]
        public void CncMachineProduction()
        {
            var cnc = service.Client<Icncmachine>();
            var ids = Jobs.Crud(cnc, "Cncmachine_AddNew", "Cncmachine_Edit", "CncMachinProduction_GetAll", "CncId");
            // The two CNC child tables hang off different parents, ids[0] and ids[1], both through
            // the CncId column.
            Jobs.Crud(cnc, "Cncmachineone_AddNew", "Cncmachineone_Edit", "CncMachinProductionOne_GetAll", "CncId1", "CncId", ids[0]);
            Jobs.Crud(cnc, "Cncmachinetwo_AddNew", "Cncmachinetwo_Edit", "CncMachinProductiontwo_GetAll", "CncId2", "CncId", ids[1]);
            // Two child rows were added under ids[1], so two are listed; the list call takes 0
            // first and the parent id second.
            Assert.Equal(2, cnc.CncMachinProductiontwo_GetAll(0, ids[1]).Count);
        }

        [Fact]
        public void ShortMachineProduction()
        {
            var production = service.Client<IShortMachineProduction>();
            var ids = Jobs.Crud(production, "ShortMachineProduction_AddNew", "ShortMachineProduction_Edit", "ShortMachineProduction_GetAll", "Id");
            Jobs.Crud(production, "ShortMachineProductionone_AddNew", "ShortMachineProductionone_Edit", "ShortMachineProductionOne_GetAll", "Id", "ShortMachineProductionId", ids[0]);
            Assert.Equal(2, production.ShortMachineProductionOne_GetAll(0, ids[0]).Count);

            // A database error comes back as the call's error text, and the row is not stored.
            string error = null;
            // The value 1e20 overflows the stored column, so the call returns -1 and passes the
            // database's message back through the ref error.
            Assert.Equal(-1, production.ShortMachineProductionone_AddNew(ids[0], "V", "M", "I", 1e20m, 1, 1, "P", ref error));
            Assert.Contains("numeric field overflow", error);
            // Still the two rows from the round trip above.
            Assert.Equal(2, production.ShortMachineProductionOne_GetAll(0, ids[0]).Count);
        }

        [Fact]
        public void FettlingProduction()
        {
            var production = service.Client<IFettlingProduction>();
            var ids = Jobs.Crud(production, "FettlingProduction_AddNew", "FettlingProduction_Edit", "FettlingProduction_GetAll", "Id");
            Jobs.Crud(production, "FettlingProductionone_AddNew", "FettlingProductionone_Edit", "FettlingProductionOne_GetAll", "Id", "FettlingProductionId", ids[0]);
            Assert.Equal(2, production.FettlingProductionOne_GetAll(0, ids[0]).Count);
        }

        [Fact]
        public void Anodising()
        {
            var anodising = service.Client<Ianodiszing>();
            var ids = Jobs.Crud(anodising, "Anodiszing_AddNew", "Anodiszing_Edit", "Anodiszing_GetAlll", "Anodiszingid");
            Jobs.Crud(anodising, "Anodiszingone_AddNew", "Anodiszingone_Edit", "Anodiszingone_GetAll", "Anodiszingidone", "Anodiszingid", ids[1]);
            Assert.Equal(2, anodising.Anodiszingone_GetAll(0, ids[1]).Count);
        }

        [Fact]
        public void Galvanizing()
        {
            var shop = service.Client<IGalvaniz>();
            var ids = Jobs.Crud(shop, "Galvaniz_AddNew", "Galvaniz_Edit", "Galvaniz_GetAll", "GalvanizId");
            // Production and breakdown rows go under the first galvanizing record and material
            // stock under the second, so each assert reads its list under that parent.
            Jobs.Crud(shop, "Galvanizproduction_AddNew", "Galvanizproduction_Edit", "production_GetAll", "GalvanizproductId", "GalvanizId", ids[0]);
            Jobs.Crud(shop, "Galvanizbreckdown_AddNew", "Galvanizbreckdown_Edit", "breckdown_GetAll", "GalvanizbreakkId", "GalvanizId", ids[0]);
            Jobs.Crud(shop, "materialstock_AddNew", "materialstock_Edit", "materiyalstock_GetAll", "GalvanizMaterialId", "GalvanizId", ids[1]);
            Assert.Equal(2, shop.production_GetAll(0, ids[0]).Count);
            Assert.Equal(2, shop.materiyalstock_GetAll(0, ids[1]).Count);
        }
    }
}

/*
 * Runs one add, edit and list round trip per master-data service through Jobs.Crud, each on its
 * own WCF client from the shared ServiceFixture. The tests differ only in the service interface,
 * the names of its three operations and the name of the key property.
 */
using Xunit;

namespace SoldaFen.Tests
{
    [Collection("service")]
    public class MasterTests
    {
        readonly ServiceFixture service;

        /// <summary>
        /// xUnit passes in the collection's single ServiceFixture, so every test here talks to the
        /// same host.
        /// </summary>
        public MasterTests(ServiceFixture service) => this.service = service;

        /// <summary>
        /// The arguments are the client, then the add, edit and list operation names as strings,
        /// then the property that holds each row's key.
        /// </summary>
        [Fact]
        public void ItemMaster() => Jobs.Crud(service.Client<IItemMasterServices>(), "CreateNewItem", "EditItem", "GetAllItemMaster", "Item_Id");

        [Fact]
        public void TypeMaster() => Jobs.Crud(service.Client<ITypeMasterServices>(), "CreateNewTypeMaster", "EditTypeMaster", "GetAllTypeMaster", "Type_ID");

        [Fact]
        public void MetalMaster() => Jobs.Crud(service.Client<IMetalServices>(), "CreateNewMetalMaster", "EditMetalMaster", "GetAllMetalMaster", "Metal_ID");

        [Fact]
        public void ProductionUnitMaster() => Jobs.Crud(service.Client<IProductionUnitMasterServices>(), "CreateNewProductionUnitMaster", "EditProductionUnitMaster", "GetAllProductionUnitMaster", "ProductionId");

        [Fact]
        public void StageProcessMaster() => Jobs.Crud(service.Client<IStageProcessMasterServices>(), "CreateNewStageOfProcessMaster", "EditStageOfProcessMaster", "GetAllStageProcessMaster", "StageProcess_ID");

        [Fact]
        public void GradeMaster() => Jobs.Crud(service.Client<IGradeMasterServices>(), "CreateNewGradeMaster", "EditGradeMaster", "GetAllGradeMaster", "Grade_ID");

        [Fact]
        public void ShiftMaster() => Jobs.Crud(service.Client<IShiftMasterServices>(), "CreateNewShiftMaster", "EditShiftMaster", "GetAllShiftMaster", "Shift_ID");

        /// <summary>
        /// The machine type, machine and drawing item masters all name their key property Id.
        /// </summary>
        [Fact]
        public void MachineTypeMaster() => Jobs.Crud(service.Client<IMachineTypeMaster>(), "MachinTypeMaster_AddNew", "MachinTypeMaster_Edit", "MachinTypeMaster_GetAll", "Id");

        [Fact]
        public void MachineMaster() => Jobs.Crud(service.Client<IMachineMaster>(), "MachinMaster_AddNew", "MachinMaster_Edit", "MachinMaster_GetAll", "Id");

        [Fact]
        public void DrawingItemMaster() => Jobs.Crud(service.Client<IDrawingItemMaster>(), "DrawingItemMaster_AddNew", "DrawingItemMaster_Edit", "DrawingItemMaster_GetAll", "Id");

        [Fact]
        public void RejectionReasonMaster() => Jobs.Crud(service.Client<IRejectionreasonServices>(), "CreateNewREJECTIONREASONMaster", "EditREJECTIONREASONMaster", "GetAllREJECTIONREASONMaster", "RejectionReasionId");
    }
}

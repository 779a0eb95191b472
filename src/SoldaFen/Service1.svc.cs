/*
 * Implements all the listed contract interfaces in one service class and hands each operation to a
 * database context for its area. Every method creates a new context object, so no context or other
 * state is kept on the service between calls. Most add and edit methods clear errorDesc and call
 * the context with the same arguments in the same order. They turn any exception into a return of
 * -1, with the exception message in errorDesc; otherwise the context's own integer and error text
 * come back unchanged. The furnace log sheet create, edit and list-add methods, the casting
 * hardness methods and every list-returning read have no such wrapper, so their exceptions reach
 * the caller. Several header add methods return a new header id through a ref parameter, and the
 * matching detail add methods take a header id as an argument.
 */
using LORVENEXClassLibrary;
using SoldaFen.ContextClass;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace SoldaFen
{
    //Production Module 13-04-2024
    public class Service1 : IItemMasterServices, IAdminLoginServices, ITypeMasterServices, IMetalServices, IProductionUnitMasterServices, IStageProcessMasterServices,
        IGradeMasterServices, IShiftMasterServices, ICustomerMasterServices, IEmployeeMasterServices, IVendorMasterServices, IOrderMasterServices,
        IOrderItemMasterServices, IFuranceLogSheetServices, IRejectionreasonServices, IMaterailPurchaseInwardServices, IOtherIssuServices,
        IRejectionEntryServices, ICASTINGHARDNESServices, IDespatchEntryServices, IDisposalEntryServices, IDailyMaltingPlanning, IDailyFoundryProduction,
        IHeattreatment, Icncmachine, IHardness, Ianodiszing, IGalvaniz, Iuserreight,
        IMachineTypeMaster, IMachineMaster, IDrawingItemMaster, IShortMachineProduction, IFettlingProduction
    {
        /// <summary>
        /// Adds a short machine production header for one date and unit. FShortMachineProductionId
        /// is passed by ref, so the context can write the id it assigns straight into the caller's
        /// variable. That int is the kind of value ShortMachineProductionone_AddNew takes as its
        /// first argument.
        /// </summary>
        public int ShortMachineProduction_AddNew(DateTime Date, string UnitId,ref int FShortMachineProductionId, ref string errorDesc)
        {
            // This 0 is never returned. The constructor and the call both sit inside the try, so
            // the value is always replaced, either by the context's result or by -1 in the catch.
            int isSuccess = 0;
            // Cleared before the call, so text the caller left in its variable does not come back
            // after a successful call, unless the context writes new text itself.
            errorDesc = "";
            // The context constructor is inside the try as well, so an exception while building
            // the context also ends as -1 rather than escaping to the caller.
            try
            {
                // A new context for this call only. Nothing is stored in a field, so two calls to
                // this service never share a context.
                ShortMachineProductionDbContext Db = new ShortMachineProductionDbContext();
                // Both ref arguments are handed through, so anything the context writes to the id
                // or the message is visible to the caller as soon as the context writes it, even
                // if it throws afterwards.
                isSuccess = Db.ShortMachineProduction_AddNew(Date, UnitId,ref FShortMachineProductionId,ref errorDesc);

            }
            catch (Exception ex)
            {
                // -1 marks an exception raised during this call. Any id the context had already
                // written through the ref parameter stays in the caller's variable.
                isSuccess = -1;
                // Only the exception message is kept. It replaces any text the context wrote into
                // errorDesc before throwing; the stack trace and inner exceptions are not passed
                // on.
                errorDesc = ex.Message;
            }
            // Example: if the context returns 1, this returns 1 and errorDesc holds whatever the
            // context set; if the context throws, this returns -1 and errorDesc holds the
            // exception message.
            return isSuccess;
        }

        /// <summary>
        /// Updates the header chosen by Id with a new date and unit. It follows the add method's
        /// error handling, but it has no ref id because the caller already holds the key.
        /// </summary>
        public int ShortMachineProduction_Edit(int Id, DateTime Date, string UnitId,ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                ShortMachineProductionDbContext Db = new ShortMachineProductionDbContext();
                // Id, Date and UnitId go to the context in that order. Any check that the Id
                // exists happens in the context, not here.
                isSuccess = Db.ShortMachineProduction_Edit(Id, Date, UnitId, ref errorDesc);

            }
            catch (Exception ex)
            {
                // An exception during the edit is reported as -1 in the same way as in the add
                // method above.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Adds one line under the header given by ShortMachineProductionId. Quantity, ActualWeight
        /// and StdWeight are all decimals here; the fettling line below takes Quantity as an int
        /// instead.
        /// </summary>
        public int ShortMachineProductionone_AddNew(int ShortMachineProductionId, string VendorId, string MachineNo, string itemId, decimal Quantity,decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                ShortMachineProductionDbContext Db = new ShortMachineProductionDbContext();
                // The arguments follow the context signature: the header id, three strings, three
                // decimals, then the PO string. The three decimals can be swapped with no compile
                // error, so their order has to match the context by hand.
                isSuccess = Db.ShortMachineProductionone_AddNew(ShortMachineProductionId, VendorId, MachineNo, itemId, Quantity,ActualWeight,StdWeight,PoNumber, ref errorDesc);

            }
            catch (Exception ex)
            {
                // A failed line insert gives -1 and the message, the same as a failed header
                // insert. Callers that add several lines must check each return value themselves.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }


        /// <summary>
        /// Id here is the line's own key, not the header key. No header id is accepted, so this
        /// method cannot move a line to another header.
        /// </summary>
        public int ShortMachineProductionone_Edit(int Id, string VendorId, string MachineNo, string itemId, decimal Quantity,decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                ShortMachineProductionDbContext Db = new ShortMachineProductionDbContext();
                // The argument order mirrors the add call except that Id stands where the header
                // id was, so the two calls can be read side by side.
                isSuccess = Db.ShortMachineProductionone_Edit(Id, VendorId, MachineNo, itemId, Quantity,ActualWeight, StdWeight, PoNumber, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Returns the headers selected by Id. This method has no try/catch, so an exception from
        /// the context reaches the caller instead of becoming a status code.
        /// </summary>
        public List<ShortMachineProduction> ShortMachineProduction_GetAll(int Id)
        {
            // The empty list made here is discarded on the next assignment. The caller gets
            // exactly what the context returns, including null if the context returns null.
            List<ShortMachineProduction> Object = new List<ShortMachineProduction>();
            ShortMachineProductionDbContext Db = new ShortMachineProductionDbContext();
            // How Id filters the rows, for example whether 0 means all headers, is decided inside
            // the context and is not visible here.
            Object = Db.ShortMachineProduction_GetAll(Id);
            return Object;
        }

        /// <summary>
        /// Passes two keys, the line Id and the header id, to the context's line query; this method
        /// does not combine or check them.
        /// </summary>
        public List<ShortMachineProductionOne> ShortMachineProductionOne_GetAll(int Id, int ShortMachineProductionId)
        {
            List<ShortMachineProductionOne> Object = new List<ShortMachineProductionOne>();
            ShortMachineProductionDbContext Db = new ShortMachineProductionDbContext();
            // The result is returned directly, with no copy or sorting done in this layer.
            Object = Db.ShortMachineProductionOne_GetAll(Id, ShortMachineProductionId);
            return Object;
        }

        /// <summary>
        /// Adds a fettling production header for a date and unit. FettlingProductionId comes back
        /// by ref in the same way as the short machine header id.
        /// </summary>
        public int FettlingProduction_AddNew(DateTime Date, string UnitId, ref int FettlingProductionId, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                FettlingProductionDbContext Db = new FettlingProductionDbContext();
                // The ref id is placed between UnitId and errorDesc, matching the order used by
                // the short machine header add.
                isSuccess = Db.FettlingProduction_AddNew(Date, UnitId,ref FettlingProductionId, ref errorDesc);

            }
            catch (Exception ex)
            {
                // On an exception, any id the context already wrote to FettlingProductionId stays
                // in the caller's variable, next to the -1 result.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the fettling header chosen by Id. Only the date and unit can change through this
        /// call.
        /// </summary>
        public int FettlingProduction_Edit(int Id, DateTime Date, string UnitId, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                FettlingProductionDbContext Db = new FettlingProductionDbContext();
                // The context's integer result is returned unchanged when no exception occurs.
                isSuccess = Db.FettlingProduction_Edit(Id, Date, UnitId, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Adds a fettling line to the header FettlingProductionId. Quantity is an int here, while
        /// both weights are decimals, so fractional quantities cannot be sent to this method.
        /// </summary>
        public int FettlingProductionone_AddNew(int FettlingProductionId, string VendorId, string itemId, int Quantity,decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                FettlingProductionDbContext Db = new FettlingProductionDbContext();
                // Unlike the short machine line, no machine number is passed. Vendor, item,
                // quantity, the two weights and the PO string make up the line.
                isSuccess = Db.FettlingProductionone_AddNew(FettlingProductionId, VendorId, itemId, Quantity,ActualWeight,StdWeight,PoNumber, ref errorDesc);

            }
            catch (Exception ex)
            {
                // A failure becomes -1 with the message, the same as for the header methods.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Updates the fettling line chosen by Id. There is no header parameter, so the line stays
        /// under its existing header.
        /// </summary>
        public int FettlingProductionone_Edit(int Id, string VendorId, string itemId, int Quantity,decimal ActualWeight, decimal StdWeight, string PoNumber, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                FettlingProductionDbContext Db = new FettlingProductionDbContext();
                // Quantity stays an int here too, so the edit and add methods accept the same
                // kinds of values.
                isSuccess = Db.FettlingProductionone_Edit(Id, VendorId, itemId, Quantity ,ActualWeight, StdWeight, PoNumber, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads fettling headers by Id. Exceptions are not caught here.
        /// </summary>
        public List<FettlingProduction> FettlingProduction_GetAll(int Id)
        {
            List<FettlingProduction> Object = new List<FettlingProduction>();
            FettlingProductionDbContext Db = new FettlingProductionDbContext();
            // The list from the context replaces the empty one created above and is returned as it
            // is.
            Object = Db.FettlingProduction_GetAll(Id);
            return Object;
        }

        /// <summary>
        /// The second parameter is named ShortMachineProductionId, but it is the second key passed
        /// to the fettling context's line query.
        /// </summary>
        public List<FettlingProductionOne> FettlingProductionOne_GetAll(int Id, int ShortMachineProductionId)
        {
            List<FettlingProductionOne> Object = new List<FettlingProductionOne>();
            FettlingProductionDbContext Db = new FettlingProductionDbContext();
            // Both keys go through to FettlingProductionOne_GetAll unchanged.
            Object = Db.FettlingProductionOne_GetAll(Id, ShortMachineProductionId);
            return Object;
        }


        //Item Start
        public int CreateNewItem(string DesignName, string Type, string MetalType, string Op_Stock, string MinimumLevel, string MaxLevel, string MeasurementUnitName, string CastWeight, string FinishedWeight, string DrawingWeight, string IsActive, string UserID, string FinalYear, string Status, DateTime CreatedDate, string PatttenOnPlate, string BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight, ref string errorDesc)
        {
            // Item creation takes 22 values. All are strings except CreatedDate, so stock levels
            // and weights reach the context as text, with no parsing or range check in this layer.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                ItemMasterDbContext Db = new ItemMasterDbContext();
                // Values are forwarded in declaration order. Because 21 of them are strings,
                // putting two of them in the wrong order would still compile.
                isSuccess = Db.ItemMaster_AddNew(DesignName, Type, MetalType, Op_Stock, MinimumLevel, MaxLevel, MeasurementUnitName, CastWeight, FinishedWeight, DrawingWeight, IsActive, UserID, FinalYear, Status, CreatedDate, PatttenOnPlate, BoxWeight, MetalGrade, RequiredHardness, ItemForIRN2, MaterialType, GalvanizeWeight, ref errorDesc);

            }
            catch (Exception ex)
            {
                // Any exception, including one from building ItemMasterDbContext, comes back as -1
                // with its message.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the item chosen by Item_Id using the same 22 values as creation, CreatedDate
        /// included. Whatever date the caller sends is passed on for the edit too.
        /// </summary>
        public int EditItem(int Item_Id, string DesignName, string Type, string MetalType, string Op_Stock, string MinimumLevel, string MaxLevel, string MeasurementUnitName, string CastWeight, string FinishedWeight, string DrawingWeight, string IsActive, string UserID, string FinalYear, string Status, DateTime CreatedDate, string PatttenOnPlate, string BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                ItemMasterDbContext Db = new ItemMasterDbContext();
                // Item_Id comes first, and then the values follow in the same order as
                // CreateNewItem, so both calls can be kept in step.
                isSuccess = Db.ItemMaster_Edit(Item_Id, DesignName, Type, MetalType, Op_Stock, MinimumLevel, MaxLevel, MeasurementUnitName, CastWeight, FinishedWeight, DrawingWeight, IsActive, UserID, FinalYear, Status, CreatedDate, PatttenOnPlate, BoxWeight, MetalGrade, RequiredHardness, ItemForIRN2, MaterialType, GalvanizeWeight, ref errorDesc);

            }
            catch (Exception ex)
            {
                // An exception during the item edit is reported as -1 with the exception message.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads items filtered by Item_Id and the IsActive string. The meaning of each filter
        /// value is decided in the context.
        /// </summary>
        public List<ItemMaster> GetAllItemMaster(int Item_Id, string IsActive)
        {
            List<ItemMaster> ItemObj = new List<ItemMaster>();
            ItemMasterDbContext Db = new ItemMasterDbContext();
            // The context's list is returned without any further filtering in this layer.
            ItemObj = Db.ItemMaster_GetAll(Item_Id, IsActive);
            return ItemObj;
        }
        //Item End

        //AdminLogin Start
        public virtual int AdminLogin(string UserName, string Password, ref int Admin_Id, ref string errorDesc)
        {
            // Admin login: the user name and password are passed as given, and the context reports
            // the result and writes the admin id through the ref parameter.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                AdminLoginDbContext Db = new AdminLoginDbContext();
                // Admin_Id changes only if the context writes it. When the context throws first,
                // the caller's variable keeps the value it had before the call.
                isSuccess = Db.Admin_Login(UserName, Password, ref Admin_Id, ref errorDesc);

            }
            catch (Exception ex)
            {
                // A login that throws returns -1. Callers must tell this apart from whatever
                // result the context returns for a wrong password.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            // The method is virtual, so a derived class can replace the login path, and callers
            // through the interface then get that version.
            return isSuccess;

        }

        /// <summary>
        /// Changes the password of the admin chosen by Admin_Id. The new password string is passed
        /// to the context unchanged.
        /// </summary>
        public int AdminChangeLogin(int Admin_Id, string Password, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                AdminLoginDbContext Db = new AdminLoginDbContext();
                // Only the id and the new password are sent; no old password is asked for at this
                // layer.
                isSuccess = Db.AdminChangeMaster_Edit(Admin_Id, Password, ref errorDesc);

            }
            catch (Exception ex)
            {
                // An exception while changing the password gives -1 and the exception message.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;

        }

        //AdminLogin End

        //Type Master Start
        public int CreateNewTypeMaster(string TypeName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Type master create: a name plus the IsActive, UserID, FinalYear and Status strings
            // that most master tables in this class also take.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                TypeMasterDbContext Db = new TypeMasterDbContext();
                // The five strings go to the context in the order they are declared.
                isSuccess = Db.TypeMaster_AddNew(TypeName, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            // The context's result, or -1 after an exception, is the only status; no id of the new
            // type is returned.
            return isSuccess;
        }

        /// <summary>
        /// Edits the type chosen by Type_ID with the same five strings as creation.
        /// </summary>
        public int EditTypeMaster(int Type_ID, string TypeName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                TypeMasterDbContext Db = new TypeMasterDbContext();
                // Type_ID leads the argument list; the rest match CreateNewTypeMaster.
                isSuccess = Db.TypeMaster_Edit(Type_ID, TypeName, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Reads types by Type_ID and the IsActive string, like the item read. It has no try/catch.
        /// </summary>
        public List<TypeMaster> GetAllTypeMaster(int Type_ID, string IsActive)
        {
            List<TypeMaster> TypeMasterObj = new List<TypeMaster>();
            TypeMasterDbContext Db = new TypeMasterDbContext();
            // The list from TypeMaster_GetAll is handed back as it is.
            TypeMasterObj = Db.TypeMaster_GetAll(Type_ID, IsActive);
            return TypeMasterObj;
        }
        //Type Master End

        //Metal Master Start
        public int CreateNewMetalMaster(string Metal_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Metal master create: the metal name and the same four shared strings as the type
            // master.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                MetalDbContext Db = new MetalDbContext();
                // A failure in this call is reported as -1 with the exception message.
                isSuccess = Db.MetalMaster_AddNew(Metal_Name, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Edits the metal chosen by Metal_ID.
        /// </summary>
        public int EditMetalMaster(int Metal_ID, string Metal_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                MetalDbContext Db = new MetalDbContext();
                // All six values after the id match the creation call in order.
                isSuccess = Db.MetalMaster_Edit(Metal_ID, Metal_Name, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Reads metals by Metal_ID only. Unlike the type and item reads, no IsActive filter is
        /// taken.
        /// </summary>
        public List<MetalMaster> GetAllMetalMaster(int Metal_ID)
        {
            List<MetalMaster> MetalMasterObj = new List<MetalMaster>();
            MetalDbContext Db = new MetalDbContext();
            MetalMasterObj = Db.MetalMaster_GetAll(Metal_ID);
            return MetalMasterObj;
        }
        //Metal Master End

        //Production Unit Master Start
        public int CreateNewProductionUnitMaster(string UnitName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Production unit create: the unit name and the four shared strings.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                ProductionUnitDbContext Db = new ProductionUnitDbContext();
                // The call goes to ProductionUnitMaster_AddNew; the edit below uses a context
                // method with a different prefix.
                isSuccess = Db.ProductionUnitMaster_AddNew(UnitName, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// The edit calls UnitMaster_Edit rather than a ProductionUnitMaster_ method. ProductionId
        /// is the key of the row being changed.
        /// </summary>
        public int EditProductionUnitMaster(int ProductionId, string UnitName, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                ProductionUnitDbContext Db = new ProductionUnitDbContext();
                // Argument order: id, unit name, then the four shared strings.
                isSuccess = Db.UnitMaster_Edit(ProductionId, UnitName, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Reads production units by ProductionId. Exceptions are not caught here.
        /// </summary>
        public List<ProductionUnitMaster> GetAllProductionUnitMaster(int ProductionId)
        {
            List<ProductionUnitMaster> ProductionUnit = new List<ProductionUnitMaster>();
            ProductionUnitDbContext Db = new ProductionUnitDbContext();
            ProductionUnit = Db.ProductionUnitMaster_GetAll(ProductionId);
            return ProductionUnit;
        }
        //Production Unit Master End

        //StageProcess Start
        public int CreateNewStageOfProcessMaster(string NameOfProcess, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Stage process create: the process name and the four shared strings.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                StageProcessMasterDbContext Db = new StageProcessMasterDbContext();
                // The context result is passed back unchanged when nothing throws.
                isSuccess = Db.StageProcessMaster_AddNew(NameOfProcess, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Edits the stage process chosen by StageProcess_ID.
        /// </summary>
        public int EditStageOfProcessMaster(int StageProcess_ID, string NameOfProcess, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                StageProcessMasterDbContext Db = new StageProcessMasterDbContext();
                // On an exception the -1 result and the message replace whatever the context had
                // produced.
                isSuccess = Db.StageProcessMaster_Edit(StageProcess_ID, NameOfProcess, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Reads stage processes by StageProcess_ID; the empty list above is replaced by the
        /// context's list.
        /// </summary>
        public List<StageProcessMaster> GetAllStageProcessMaster(int StageProcess_ID)
        {
            List<StageProcessMaster> StageProcessMasterObj = new List<StageProcessMaster>();
            StageProcessMasterDbContext Db = new StageProcessMasterDbContext();
            StageProcessMasterObj = Db.StageProcessMaster_GetAll(StageProcess_ID);
            return StageProcessMasterObj;
        }
        //StageProcess End

        //Grade Master Start
        public int CreateNewGradeMaster(string Grade_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Grade master create: the grade name and the four shared strings.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GradeMasterDbContext Db = new GradeMasterDbContext();
                // The grade name is the only field specific to this master.
                isSuccess = Db.GradeMaster_AddNew(Grade_Name, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Edits the grade chosen by Grade_ID with the same values as creation.
        /// </summary>
        public int EditGradeMaster(int Grade_ID, string Grade_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GradeMasterDbContext Db = new GradeMasterDbContext();
                // The id leads, and then the five strings follow in the creation order.
                isSuccess = Db.GradeMaster_Edit(Grade_ID, Grade_Name, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Reads grades by Grade_ID; no status filter is applied here.
        /// </summary>
        public List<GradeMaster> GetAllGradeMaster(int Grade_ID)
        {
            List<GradeMaster> GradeMasterObj = new List<GradeMaster>();
            GradeMasterDbContext Db = new GradeMasterDbContext();
            GradeMasterObj = Db.GradeMaster_GetAll(Grade_ID);
            return GradeMasterObj;
        }
        //Grade Master End

        //Shift Master Start
        public int CreateNewShiftMaster(string ShiftName, string ShiftHours, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Shift master create: ShiftHours is a string, so a value such as 12 or 8.5 is passed
            // as text with no numeric check here.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                ShiftDbContext Db = new ShiftDbContext();
                // Name and hours come before the four shared strings in the call.
                isSuccess = Db.ShiftMaster_AddNew(ShiftName, ShiftHours, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Edits the shift chosen by Shift_ID, with ShiftHours still passed as text.
        /// </summary>
        public int EditShiftMaster(int Shift_ID, string ShiftName, string ShiftHours, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                ShiftDbContext Db = new ShiftDbContext();
                // An exception while editing a shift gives -1 and its message.
                isSuccess = Db.ShiftMaster_Edit(Shift_ID, ShiftName, ShiftHours, IsActive, UserID, FinalYear, Status, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Reads shifts by Shift_ID and returns the context's list unchanged.
        /// </summary>
        public List<ShiftMaster> GetAllShiftMaster(int Shift_ID)
        {
            List<ShiftMaster> shift = new List<ShiftMaster>();
            ShiftDbContext Db = new ShiftDbContext();
            shift = Db.ShiftMaster_GetAll(Shift_ID);
            return shift;
        }
        //Shift Master End

        //Customer Master Start
        public int CreateNewCustomerMaster(string Name, string MobileNo, string EmailId, string Address, string City, string State, string Country, string Pin, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive, string UserID, string FinalYear, string Status, string GSTNo, ref string errorDesc)
        {
            // Customer create takes 20 strings. These include a login UserName and Password for
            // the customer, which are separate from UserID.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                CustomerMasterDbContext Db = new CustomerMasterDbContext();
                // The 20 strings are forwarded in order, and none are validated here. An email or
                // GST number reaches the context exactly as typed.
                isSuccess = Db.CustomerMaster_AddNew(Name, MobileNo, EmailId, Address, City, State, Country, Pin, Website, NameOfContactPerson, Designation, ContPersonEmailId, ContPersonMobile, UserName, Password, IsActive, UserID, FinalYear, Status, GSTNo, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the customer chosen by CustomerId. All 20 values, the password included, are sent
        /// on every edit.
        /// </summary>
        public int EditCustomerMaster(int CustomerId, string Name, string MobileNo, string EmailId, string Address, string City, string State, string Country, string Pin, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailId, string ContPersonMobile, string UserName, string Password, string IsActive, string UserID, string FinalYear, string Status, string GSTNo, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                CustomerMasterDbContext Db = new CustomerMasterDbContext();
                // The argument order is the creation order with CustomerId added in front.
                isSuccess = Db.CustomerMaster_Edit(CustomerId, Name, MobileNo, EmailId, Address, City, State, Country, Pin, Website, NameOfContactPerson, Designation, ContPersonEmailId, ContPersonMobile, UserName, Password, IsActive, UserID, FinalYear, Status, GSTNo, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads customers by CustomerId, with no exception handling in this method.
        /// </summary>
        public List<CustomerMaster> GetAllCustomerMaster(int CustomerId)
        {
            List<CustomerMaster> CustomerMasterObj = new List<CustomerMaster>();
            CustomerMasterDbContext Db = new CustomerMasterDbContext();
            CustomerMasterObj = Db.CustomerMaster_GetAll(CustomerId);
            return CustomerMasterObj;
        }

        /// <summary>
        /// Item detail rows are read through the customer context, not the item master context.
        /// </summary>
        public List<ItemDetail> GetAllItemDetail(int ItemDetail_ID)
        {
            List<ItemDetail> ItemDetail = new List<ItemDetail>();
            CustomerMasterDbContext Db = new CustomerMasterDbContext();
            ItemDetail = Db.ItemDetail_GetAll(ItemDetail_ID);
            return ItemDetail;
        }

        /// <summary>
        /// Adds an item detail row from an item string and a user name through the customer
        /// context.
        /// </summary>
        public int CreateNewItemMasterDetail(string Item, string UserName, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                CustomerMasterDbContext Db = new CustomerMasterDbContext();
                // Only Item and UserName are sent, and the context decides how they link to a
                // customer.
                isSuccess = Db.ItemMasterDetail_AddNew(Item, UserName, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// Fills two lists at once for one mobile number: customers and item details. The method is
        /// virtual and returns nothing, so errors surface only as exceptions.
        /// </summary>
        public virtual void ItemGetALL(string MobileNo, ref List<CustomerMaster> listOrder, ref List<ItemDetail> listOrderProduct)
        {
            CustomerMasterDbContext Db = new CustomerMasterDbContext();
            // Both lists are passed by ref, so the context can replace the caller's list objects
            // outright rather than only adding to them.
            Db.Item_GetAll(MobileNo, ref listOrder, ref listOrderProduct);
        }
        //Customer Master End

        //EmployeeMaster Start
        public int CreateNewEmployeeMaster(string Name, string Address, string Designation, string MobileNo, string EmailId, string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, ref string errorDesc)
        {
            // Employee create takes 11 strings. UserName comes last, after Status, not next to
            // Password, so positional callers must follow that order.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                EmployeeMasterDbContext Db = new EmployeeMasterDbContext();
                // The password string goes to the context as given.
                isSuccess = Db.EmployeeMaster_AddNew(Name, Address, Designation, MobileNo, EmailId, Password, IsActive, UserID, FinalYear, Status, UserName, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the employee chosen by EmployeeId with the same 11 strings.
        /// </summary>
        public int EditEmployeeMaster(int EmployeeId, string Name, string Address, string Designation, string MobileNo, string EmailId, string Password, string IsActive, string UserID, string FinalYear, string Status, string UserName, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                EmployeeMasterDbContext Db = new EmployeeMasterDbContext();
                // EmployeeId first, then the same order as creation, UserName last.
                isSuccess = Db.EmployeeMaster_Edit(EmployeeId, Name, Address, Designation, MobileNo, EmailId, Password, IsActive, UserID, FinalYear, Status, UserName, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads employees by EmployeeId. Exceptions reach the caller.
        /// </summary>
        public List<EmployeeMaster> GetAllEmployeeMaster(int EmployeeId)
        {
            List<EmployeeMaster> EmployeeMasterObj = new List<EmployeeMaster>();
            EmployeeMasterDbContext Db = new EmployeeMasterDbContext();
            EmployeeMasterObj = Db.EmployeeMaster_GetAll(EmployeeId);
            return EmployeeMasterObj;
        }

        /// <summary>
        /// Employee login, built the same way as the admin login: the context writes the employee
        /// id by ref and returns a status. It is also virtual.
        /// </summary>
        public virtual int EmployeeLogin(string UserName, string Password, ref int EmployeeId, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                EmployeeMasterDbContext Db = new EmployeeMasterDbContext();
                // EmployeeId is changed only if the context writes it; after an exception it keeps
                // the value it held before the call.
                isSuccess = Db.EmployeeMaster_Login(UserName, Password, ref EmployeeId, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;

        }

        /// <summary>
        /// Sets a new password for the employee chosen by EmployeeId.
        /// </summary>
        public int EmployeeChangePasswordLogin(int EmployeeId, string Password, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                EmployeeMasterDbContext Db = new EmployeeMasterDbContext();
                // Like the admin change, this takes only the id and the new password.
                isSuccess = Db.EmployeeMasterChangePassword_Edit(EmployeeId, Password, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;

        }
        //EmployeeMaster End

        //VendorMaster Start
        public int CreateNewVendorMaster(string NameOfVendor, string Address, string Mobile, string EmailId, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailID, string ContPersonMobile, string JobWork, string ItemName, string IsActive, string UserId, string FinalYear, string Status, string Pin, string GSTNo, ref string errorDesc)
        {
            // Vendor create takes 17 strings. Pin and GSTNo come last, after Status, not with the
            // address fields.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                VendorMasterDbContext Db = new VendorMasterDbContext();
                // JobWork and ItemName are plain strings here, and no list of items is accepted.
                isSuccess = Db.VendorMaster_AddNew(NameOfVendor, Address, Mobile, EmailId, Website, NameOfContactPerson, Designation, ContPersonEmailID, ContPersonMobile, JobWork, ItemName, IsActive, UserId, FinalYear, Status, Pin, GSTNo, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the vendor chosen by Vendor_Id with the same 17 strings.
        /// </summary>
        public int EditVendorMaster(int Vendor_Id, string NameOfVendor, string Address, string Mobile, string EmailId, string Website, string NameOfContactPerson, string Designation, string ContPersonEmailID, string ContPersonMobile, string JobWork, string ItemName, string IsActive, string UserId, string FinalYear, string Status, string Pin, string GSTNo, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                VendorMasterDbContext Db = new VendorMasterDbContext();
                // The order matches creation with Vendor_Id added in front.
                isSuccess = Db.VendorMaster_Edit(Vendor_Id, NameOfVendor, Address, Mobile, EmailId, Website, NameOfContactPerson, Designation, ContPersonEmailID, ContPersonMobile, JobWork, ItemName, IsActive, UserId, FinalYear, Status, Pin, GSTNo, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads vendors by Vendor_Id and returns the context's list.
        /// </summary>
        public List<VendorMaster> GetAllVendorMaster(int Vendor_Id)
        {
            List<VendorMaster> VendorMasterObj = new List<VendorMaster>();
            VendorMasterDbContext Db = new VendorMasterDbContext();
            VendorMasterObj = Db.VendorMaster_GetAll(Vendor_Id);
            return VendorMasterObj;
        }

        /// <summary>
        /// Reads vendor item rows by their own id, VendorItemDetail_ID, not by vendor id.
        /// </summary>
        public List<VendorMasterItem> GetAllVendorMasterItem(int VendorItemDetail_ID)
        {
            List<VendorMasterItem> VendorItemObj = new List<VendorMasterItem>();
            VendorMasterDbContext Db = new VendorMasterDbContext();
            VendorItemObj = Db.VendorMasterItem_GetAll(VendorItemDetail_ID);
            return VendorItemObj;
        }

        /// <summary>
        /// Adds a vendor item row keyed by a mobile number string rather than a vendor id.
        /// </summary>
        public int CreateNewVendorMasterItem(string Item, string MobileNo, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                VendorMasterDbContext Db = new VendorMasterDbContext();
                // Item and MobileNo are the only data sent; matching the number to a vendor
                // happens in the context.
                isSuccess = Db.VendorMasterItem_AddNew(Item, MobileNo, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //OrderMaster Start
        public int CreateNewOrderMaster(string CustomerName, string MobileNo, string EmailId, string EmailId2, string NameOfProcess, string Unit, string Shift, DateTime PaningFromDate, DateTime PaningToDate, string LORVENEXNo, string CustomerOrderNo, string Remark, string UserId, string Status, string FinalYear, string Active, ref string errorDesc)
        {
            // Order create: the two planning dates are DateTime values. No check that the from
            // date precedes the to date is made here; both go to the context as given.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                OrderMasterDbContext Db = new OrderMasterDbContext();
                // The order key string is passed along with the customer fields; no id comes back
                // by ref.
                isSuccess = Db.OrderMaster_AddNew(CustomerName, MobileNo, EmailId, EmailId2, NameOfProcess, Unit, Shift, PaningFromDate, PaningToDate, LORVENEXNo, CustomerOrderNo, Remark, UserId, Status, FinalYear, Active, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the order chosen by Order_Id, while the order key string is still sent as an
        /// ordinary field.
        /// </summary>
        public int EditOrderMaster(int Order_Id, string CustomerName, string MobileNo, string EmailId, string EmailId2, string NameOfProcess, string Unit, string Shift, DateTime PaningFromDate, DateTime PaningToDate, string LORVENEXNo, string CustomerOrderNo, string Remark, string UserId, string Status, string FinalYear, string Active, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                OrderMasterDbContext Db = new OrderMasterDbContext();
                // Order_Id comes first, and then the creation arguments follow in the same order.
                isSuccess = Db.OrderMaster_Edit(Order_Id, CustomerName, MobileNo, EmailId, EmailId2, NameOfProcess, Unit, Shift, PaningFromDate, PaningToDate, LORVENEXNo, CustomerOrderNo, Remark, UserId, Status, FinalYear, Active, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads orders by the string order key rather than an int id, unlike most reads in this
        /// class.
        /// </summary>
        public List<OrderMaster> GetAllOrderMaster(string LORVENEXNo)
        {
            List<OrderMaster> OrderObj = new List<OrderMaster>();
            OrderMasterDbContext Db = new OrderMasterDbContext();
            OrderObj = Db.OrderMaster_GetAll(LORVENEXNo);
            return OrderObj;
        }
        //OrderMaster End

        //OrderItemMaster Start
        public int CreateNewOrderItemMaster(string LORVENEXNo, string Item, string Spacification, string CastWeight, string FinishedWeight, string OrderQty, string StockOnFloor, string BalanceForProduction, string NoofPattenrnsforplate, string NoOfBoxNeeded, string BoxPerin150KG, string NoOfBoxPerShift, string NoOfShiftForTotalOrder, string TotalNoOfShift12hours, string BoxWeight, string TotalOredWeight, string MetalGrade, string Column1, ref string errorDesc)
        {
            // Order item create takes 18 strings. Derived figures such as balance, boxes and
            // shifts arrive already filled in; this method computes none of them.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                OrderItemMasterDbContext Db = new OrderItemMasterDbContext();
                // Column1 is the last value before errorDesc and is passed as given.
                isSuccess = Db.OrderItemMaster_AddNew(LORVENEXNo, Item, Spacification, CastWeight, FinishedWeight, OrderQty, StockOnFloor, BalanceForProduction, NoofPattenrnsforplate, NoOfBoxNeeded, BoxPerin150KG, NoOfBoxPerShift, NoOfShiftForTotalOrder, TotalNoOfShift12hours, BoxWeight, TotalOredWeight, MetalGrade, Column1, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Order item edit takes Item_ID and the same values without Column1, so that field cannot
        /// be changed through this method.
        /// </summary>
        public int EditOrderItemMaster(int Item_ID, string LORVENEXNo, string Item, string Spacification, string CastWeight, string FinishedWeight, string OrderQty, string StockOnFloor, string BalanceForProduction, string NoofPattenrnsforplate, string NoOfBoxNeeded, string BoxPerin150KG, string NoOfBoxPerShift, string NoOfShiftForTotalOrder, string TotalNoOfShift12hours, string BoxWeight, string TotalOredWeight, string MetalGrade, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                OrderItemMasterDbContext Db = new OrderItemMasterDbContext();
                // Apart from Item_ID in front and no Column1, the order matches
                // CreateNewOrderItemMaster.
                isSuccess = Db.OrderItemMaster_Edit(Item_ID, LORVENEXNo, Item, Spacification, CastWeight, FinishedWeight, OrderQty, StockOnFloor, BalanceForProduction, NoofPattenrnsforplate, NoOfBoxNeeded, BoxPerin150KG, NoOfBoxPerShift, NoOfShiftForTotalOrder, TotalNoOfShift12hours, BoxWeight, TotalOredWeight, MetalGrade, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads order items by Item_ID and the string order key together.
        /// </summary>
        public List<OrderItemMaster> GetAllOrderItemMaster(int Item_ID, string LORVENEXNo)
        {
            List<OrderItemMaster> OrderItemObj = new List<OrderItemMaster>();
            OrderItemMasterDbContext Db = new OrderItemMasterDbContext();
            OrderItemObj = Db.OrderItemMaster_GetAll(Item_ID, LORVENEXNo);
            return OrderItemObj;
        }
        //OrderItemMaster End

        //FuranceLogSheet Start
        public int CreateNewFuranceLogSheet(string UnitName, DateTime Date, string DayShiftOperator, string Shift, string StartMeterReading, string StopMeterReading, string TotalUnits, string TotalMelting, string UnitPerKg, string IsActive, string UserID, string FinalYear, string Status, ref int FuranceId, string NetProduction, string FloorMetal,
            string Rejection, string Riserweight, string SlagWeight, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, List<IRN2> ListIRN2, int ShiftMasterid, decimal BunchWeight, ref string errorDesc)
        {
            // Creates a furnace log sheet header and its three child lists in one call. There is
            // no try/catch and errorDesc is not cleared, so exceptions reach the caller and prior
            // text survives unless the context overwrites it.
            int isSuccess = 0;
            // Unlike most methods in this class, the context is built outside any try, so a
            // constructor failure also propagates to the caller.
            FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
            // FuranceId comes back by ref in the middle of the list. The three lists are passed as
            // references, so the context sees the caller's list objects.
            isSuccess = Db.FuranceLogSheet_AddNew(UnitName, Date, DayShiftOperator, Shift, StartMeterReading, StopMeterReading, TotalUnits, TotalMelting, UnitPerKg, IsActive, UserID, FinalYear, Status, ref FuranceId, NetProduction, FloorMetal, Rejection, Riserweight, SlagWeight, ListSalesFuranceLogSheetIRN1, ListSalesFuranceLogSheetIRN2, ListIRN2, ShiftMasterid, BunchWeight, ref errorDesc);
            // The context's integer is returned; no -1 is produced in this method.
            return isSuccess;
        }

        public int EditFuranceLogSheet(int FuranceId, string UnitName, DateTime Date, string DayShiftOperator, string Shift, string StartMeterReading, string StopMeterReading, string TotalUnits, string TotalMelting, string UnitPerKg, string IsActive, string UserID, string FinalYear, string Status, string NetProduction, string FloorMetal, string Rejection, string Riserweight, string SlagWeight, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, List<FuranceLogSheetIRN2> ListSalesFuranceLogSheetIRN2, List<IRN2> ListIRN2, int ShiftMasterid, decimal BunchWeight, ref string errorDesc)
        {
            // Edits the header chosen by FuranceId together with the same three lists. As in
            // creation, nothing is caught and errorDesc is not reset.
            int isSuccess = 0;
            FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
            // The arguments match creation, except that FuranceId leads as a plain int rather than
            // a ref.
            isSuccess = Db.FuranceLogSheet_Edit(FuranceId, UnitName, Date, DayShiftOperator, Shift, StartMeterReading, StopMeterReading, TotalUnits, TotalMelting, UnitPerKg, IsActive, UserID, FinalYear, Status, NetProduction, FloorMetal, Rejection, Riserweight, SlagWeight, ListSalesFuranceLogSheetIRN1, ListSalesFuranceLogSheetIRN2, ListIRN2, ShiftMasterid, BunchWeight, ref errorDesc);
            return isSuccess;
        }

        /// <summary>
        /// Edits one line of the first child list, chosen by IRN1ID. Most readings are strings, but
        /// the added carbon, ferro silicon, bunch weight and crc scrap values are decimals.
        /// </summary>
        public int Irnone_Edit(int IRN1ID, string HeatNo, string CuNo, string MetalGrade, string LiningHtNo, string StartNo, string StopTime, string VoltageInPanel, string KWInPanel, string CE, string Carbon, string Silicon, string AddedSilicon, string PouredBoxNo, string DrgNo, string TappingTemp,
            string Other1, string Other2, string Other3, string Other4, string startdate, string enddate, string totaltime, string totalminit, decimal AddedCarbon, decimal AddedFerroSilicon, decimal BunchWeight, decimal AddedCrcScrap, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
                // The 28 values plus errorDesc are forwarded in order; the date and time fields go
                // as strings, with no parsing here.
                isSuccess = Db.Irnone_Edit(IRN1ID, HeatNo, CuNo, MetalGrade, LiningHtNo, StartNo, StopTime, VoltageInPanel, KWInPanel, CE, Carbon, Silicon, AddedSilicon, PouredBoxNo, DrgNo, TappingTemp, Other1, Other2, Other3, Other4,
                    startdate, enddate, totaltime, totalminit, AddedCarbon, AddedFerroSilicon, BunchWeight, AddedCrcScrap, ref errorDesc);

            }
            catch (Exception ex)
            {
                // Unlike the header methods, this line edit turns exceptions into -1 with the
                // message.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits one row chosen by ItemIRN2_ID. Bunchweight is an int here, while the first child
        /// list edit takes BunchWeight as a decimal, so fractional values are cut off before this
        /// call.
        /// </summary>
        public int Irntwo_Edit(int ItemIRN2_ID, int ItemId, string ItemValue, string HeatNo, string CUNo, string Remarks, string CRCScarp, string Riser, string FloorMetal, string Turning, string RejectionScarp, string Carburiser, string FERROSILICON, string FeSiMagnesium, string Innoculant, string MsScrap, string Cooper, string FeManganase, string OtherMetal, string ChargeInKG, string Other1, string Other2, string Other3, string Other4, int Bunchweight, string Carbon, string Nikal, string Boron, string BismuthMetal, string SorelMetal, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
                // The charge material quantities are all strings and go to the context unchanged.
                isSuccess = Db.Irntwo_Edit(ItemIRN2_ID, ItemId, ItemValue, HeatNo, CUNo, Remarks, CRCScarp, Riser, FloorMetal, Turning, RejectionScarp, Carburiser, FERROSILICON, FeSiMagnesium, Innoculant, MsScrap, Cooper, FeManganase, OtherMetal, ChargeInKG, Other1, Other2, Other3, Other4, Bunchweight, Carbon, Nikal, Boron, BismuthMetal, SorelMetal, ref errorDesc);

            }
            catch (Exception ex)
            {
                // An exception gives -1 and the message here, as in Irnone_Edit.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads furnace log sheet headers by FuranceId, with no exception handling.
        /// </summary>
        public List<FuranceLogSheet> GetAllFuranceLogSheet(int FuranceId)
        {
            List<FuranceLogSheet> Object = new List<FuranceLogSheet>();
            FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
            Object = Db.FuranceLogSheet_GetAll(FuranceId);
            return Object;
        }

        /// <summary>
        /// Reads rows by their own id and the header id through ItemIRN2_GetAll.
        /// </summary>
        public List<IRN2> GetAllItemIRN2(int ItemIRN2_ID, int FuranceId)
        {
            List<IRN2> Object = new List<IRN2>();
            FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
            Object = Db.ItemIRN2_GetAll(ItemIRN2_ID, FuranceId);
            return Object;
        }

        /// <summary>
        /// Same arguments as GetAllItemIRN2 but calls ItemIRN2_GetAllS, a separate context query;
        /// which one to use depends on what that query returns.
        /// </summary>
        public List<IRN2> GetAllItemIRN2S(int ItemIRN2_ID, int FuranceId)
        {
            List<IRN2> Object = new List<IRN2>();
            FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
            Object = Db.ItemIRN2_GetAllS(ItemIRN2_ID, FuranceId);
            return Object;
        }

        /// <summary>
        /// Reads rows of the first child list by line id and header id.
        /// </summary>
        public List<FuranceLogSheetIRN1> GetAllFuranceLogSheetIRN1(int IRN1ID, int FuranceId)
        {
            List<FuranceLogSheetIRN1> Object = new List<FuranceLogSheetIRN1>();
            FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
            Object = Db.FuranceLogSheetIRN1_GetAll(IRN1ID, FuranceId);
            return Object;
        }

        /// <summary>
        /// Adds a list of rows to an existing header FuranceId. There is no try/catch and errorDesc
        /// is not reset first.
        /// </summary>
        public int furchaselogsheeteditListIRN2_AddNew(int FuranceId, List<IRN2> ListIRN2, ref string errorDesc)
        {
            int isSuccess = 0;
            FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
            // The whole list goes to the context in one call, so one result covers every row in
            // it.
            isSuccess = Db.furchaselogsheeteditListIRN2_AddNew(FuranceId, ListIRN2, ref errorDesc);
            return isSuccess;
        }

        /// <summary>
        /// Adds rows of the first child list to an existing header, in the same way as the method
        /// above.
        /// </summary>
        public int furchaselogsheeteditListIRN1_AddNew(int FuranceId, List<FuranceLogSheetIRN1> ListSalesFuranceLogSheetIRN1, ref string errorDesc)
        {
            int isSuccess = 0;
            FuranceLogSheetDbContext Db = new FuranceLogSheetDbContext();
            // The list is passed as a reference and not copied here; the context receives the
            // caller's object.
            isSuccess = Db.furchaselogsheeteditListIRN1_AddNew(FuranceId, ListSalesFuranceLogSheetIRN1, ref errorDesc);
            return isSuccess;
        }
        //FuranceLogSheet End

        //REJECTIONREASON Start
        public int CreateNewREJECTIONREASONMaster(string ReasonName, string IsActive, string Status, string FinalYear, ref string errorDesc)
        {
            // Rejection reason create: no UserID is taken, and Status comes before FinalYear, the
            // reverse of most masters in this class.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                REJECTIONREASONDbContext Db = new REJECTIONREASONDbContext();
                // The four strings are forwarded in that same order.
                isSuccess = Db.REJECTIONREASON_AddNew(ReasonName, IsActive, Status, FinalYear, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the reason chosen by RejectionReasionId, with Status still before FinalYear.
        /// </summary>
        public int EditREJECTIONREASONMaster(int RejectionReasionId, string ReasonName, string IsActive, string Status, string FinalYear, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                REJECTIONREASONDbContext Db = new REJECTIONREASONDbContext();
                // An exception while editing gives -1 and its message.
                isSuccess = Db.REJECTIONREASON_Edit(RejectionReasionId, ReasonName, IsActive, Status, FinalYear, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads rejection reasons by RejectionReasionId.
        /// </summary>
        public List<REJECTIONREASON> GetAllREJECTIONREASONMaster(int RejectionReasionId)
        {
            List<REJECTIONREASON> REJECTIONREASONObj = new List<REJECTIONREASON>();
            REJECTIONREASONDbContext Db = new REJECTIONREASONDbContext();
            REJECTIONREASONObj = Db.REJECTIONREASON_GetAll(RejectionReasionId);
            return REJECTIONREASONObj;
        }
        //REJECTIONREASON End

        //MaterailPurchaseInward Start
        public int CreateNewMaterailPurchaseInwardMaster(DateTime Date, string VendorName, string UnitName, string Item, string Qty, string Rate, string Amount, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Purchase inward create: Qty, Rate and Amount are separate strings, and Amount is not
            // derived here. Qty "10", Rate "5" and Amount "60" would all be passed unchanged.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                MaterailPurchaseInwardDbContext Db = new MaterailPurchaseInwardDbContext();
                // The entry date is a DateTime; every other value is text.
                isSuccess = Db.MaterailPurchaseInward_AddNew(Date, VendorName, UnitName, Item, Qty, Rate, Amount, Remarks, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the inward entry chosen by MaterialPurchaseInword_ID with the same values as
        /// creation.
        /// </summary>
        public int EditMaterailPurchaseInwardMaster(int MaterialPurchaseInword_ID, DateTime Date, string VendorName, string UnitName, string Item, string Qty, string Rate, string Amount, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                MaterailPurchaseInwardDbContext Db = new MaterailPurchaseInwardDbContext();
                // As in creation, Amount is not recalculated from Qty and Rate in this layer.
                isSuccess = Db.MaterailPurchaseInward_Edit(MaterialPurchaseInword_ID, Date, VendorName, UnitName, Item, Qty, Rate, Amount, Remarks, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads purchase inward entries by MaterialPurchaseInword_ID.
        /// </summary>
        public List<MaterailPurchaseInward> GetAllMaterailPurchaseInwardMaster(int MaterialPurchaseInword_ID)
        {
            List<MaterailPurchaseInward> MaterailPurchaseInwardObj = new List<MaterailPurchaseInward>();
            MaterailPurchaseInwardDbContext Db = new MaterailPurchaseInwardDbContext();
            MaterailPurchaseInwardObj = Db.MaterailPurchaseInward_GetAll(MaterialPurchaseInword_ID);
            return MaterailPurchaseInwardObj;
        }
        //MaterailPurchaseInward End

        //OtherMetalIssue Start
        public int CreateNewOtherMetalIssue(DateTime date, string NameOfProcess, string UnitName, string Item, string Qty, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Other metal issue create: the date is a DateTime, and the quantity is a string
            // passed without parsing.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                OtherMetalIssueDbContext Db = new OtherMetalIssueDbContext();
                // The process and unit names are sent as names, not ids.
                isSuccess = Db.OtherMetalIssue_AddNew(date, NameOfProcess, UnitName, Item, Qty, Remarks, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the issue chosen by MetalIssueId.
        /// </summary>
        public int EditOtherMetalIssue(int MetalIssueId, DateTime date, string NameOfProcess, string UnitName, string Item, string Qty, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                OtherMetalIssueDbContext Db = new OtherMetalIssueDbContext();
                // The order is the creation order with MetalIssueId in front.
                isSuccess = Db.OtherMetalIssue_Edit(MetalIssueId, date, NameOfProcess, UnitName, Item, Qty, Remarks, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads metal issues by MetalIssueId.
        /// </summary>
        public List<OtherMetalIssue> GetAllOtherMetalIssue(int MetalIssueId)
        {
            List<OtherMetalIssue> OtherMetalIssueObj = new List<OtherMetalIssue>();
            OtherMetalIssueDbContext Db = new OtherMetalIssueDbContext();
            OtherMetalIssueObj = Db.OtherMetalIssue_GetAll(MetalIssueId);
            return OtherMetalIssueObj;
        }
        //OtherMetalIssue End


        //RejectionEntry Start
        public int CreateNewRejectionEntry(DateTime Date, string UnitName, string ProcessName, string Remarks, string Status, string ItemName, string IsActive, string RejectQty, string Reason, string UserID, string FinalYear, int MainId, ref string errorDesc)
        {
            // Rejection entry create: Status sits between Remarks and ItemName here, and MainId is
            // an int near the end.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                RejectionEntryDbContext Db = new RejectionEntryDbContext();
                // Passed in the same order as declared, so the context's Status parameter also
                // sits before ItemName.
                isSuccess = Db.RejectionEntry_AddNew(Date, UnitName, ProcessName, Remarks, Status, ItemName, IsActive, RejectQty, Reason, UserID, FinalYear, MainId, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// The edit puts Status after FinalYear, not before ItemName as in creation. Positional
        /// callers must order the two methods' arguments differently.
        /// </summary>
        public int EdiRejectionEntry(int Rejection_Id, DateTime Date, string UnitName, string ProcessName, string Remarks, string ItemName, string IsActive, string RejectQty, string Reason, string UserID, string FinalYear, string Status, int MainId, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                RejectionEntryDbContext Db = new RejectionEntryDbContext();
                // MainId is still passed, so an edit can change the entry's MainId.
                isSuccess = Db.RejectionEntry_Edit(Rejection_Id, Date, UnitName, ProcessName, Remarks, ItemName, IsActive, RejectQty, Reason, UserID, FinalYear, Status, MainId, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads rejection entries by Rejection_Id through RejectionEntry_GetAll.
        /// </summary>
        public List<RejectionEntry> GetAllRejectionEntry(int Rejection_Id)
        {
            List<RejectionEntry> RejectionEntryObj = new List<RejectionEntry>();
            RejectionEntryDbContext Db = new RejectionEntryDbContext();
            RejectionEntryObj = Db.RejectionEntry_GetAll(Rejection_Id);
            return RejectionEntryObj;
        }

        /// <summary>
        /// Same key and result type as the read above, but it calls a different context query,
        /// RejectionEntryget_GetAll.
        /// </summary>
        public List<RejectionEntry> RejectionEntryget_GetAll(int Rejection_Id)
        {
            List<RejectionEntry> RejectionEntryObj = new List<RejectionEntry>();
            RejectionEntryDbContext Db = new RejectionEntryDbContext();
            RejectionEntryObj = Db.RejectionEntryget_GetAll(Rejection_Id);
            return RejectionEntryObj;
        }

        /// <summary>
        /// Reads rows keyed by Mainid, which is the value sent as MainId when creating entries. It
        /// returns a different row type.
        /// </summary>
        public List<RejactionentryOne> RejectionEntryMainid_GetAll(int Mainid)
        {
            List<RejactionentryOne> RejectionEntryObj = new List<RejactionentryOne>();
            RejectionEntryDbContext Db = new RejectionEntryDbContext();
            RejectionEntryObj = Db.RejectionEntryMainid_GetAll(Mainid);
            return RejectionEntryObj;
        }

        /// <summary>
        /// A fourth rejection read by Rejection_Id, through Sp_RejectionEntrysingle_GetAll.
        /// </summary>
        public List<RejectionEntry> Sp_RejectionEntrysingle_GetAll(int Rejection_Id)
        {
            List<RejectionEntry> RejectionEntry3Obj = new List<RejectionEntry>();
            RejectionEntryDbContext Db = new RejectionEntryDbContext();
            RejectionEntry3Obj = Db.Sp_RejectionEntrysingle_GetAll(Rejection_Id);
            return RejectionEntry3Obj;
        } 
        //RejectionEntry End


        //CASTINGHARDNES Start
        public int CreateNewCASTINGHARDNES(string Date, string Unit, string ProcessName, string IsActive, string UserID, string FinalYear, string Status, ref int Casting_Id, List<CASTINGHARDNESItems> ListCASTINGHARDNESItems, ref string errorDesc)
        {
            // Casting hardness create: Date is a string here, not a DateTime. Casting_Id comes
            // back by ref, and the item list goes in the same call. No try/catch and no errorDesc
            // reset.
            int isSuccess = 0;
            CASTINGHARDNESDbContext Db = new CASTINGHARDNESDbContext();
            // Any exception from the constructor or the call propagates to the caller.
            isSuccess = Db.CASTINGHARDNES_AddNew(Date, Unit, ProcessName, IsActive, UserID, FinalYear, Status, ref Casting_Id, ListCASTINGHARDNESItems, ref errorDesc);
            return isSuccess;
        }

        /// <summary>
        /// Edits the casting hardness header chosen by Casting_Id together with its item list;
        /// exceptions are not caught.
        /// </summary>
        public int EditNewCASTINGHARDNES(int Casting_Id, string Date, string Unit, string ProcessName, string IsActive, string UserID, string FinalYear, string Status, List<CASTINGHARDNESItems> ListCASTINGHARDNESItems, ref string errorDesc)
        {
            int isSuccess = 0;
            CASTINGHARDNESDbContext Db = new CASTINGHARDNESDbContext();
            // The list is the caller's object; this layer neither copies nor checks it.
            isSuccess = Db.CASTINGHARDNES_Edit(Casting_Id, Date, Unit, ProcessName, IsActive, UserID, FinalYear, Status, ListCASTINGHARDNESItems, ref errorDesc);
            return isSuccess;
        }

        /// <summary>
        /// Reads casting hardness headers by Casting_Id.
        /// </summary>
        public List<CASTINGHARDNES> GetAllCASTINGHARDNES(int Casting_Id)
        {
            List<CASTINGHARDNES> obj = new List<CASTINGHARDNES>();
            CASTINGHARDNESDbContext Db = new CASTINGHARDNESDbContext();
            obj = Db.CASTINGHARDNES_GetAll(Casting_Id);
            return obj;
        }
        //CASTINGHARDNES End

        //CASTINGHARDNESItem Start
        public List<CASTINGHARDNESItems> GetAllCASTINGHARDNESItems(int CastingHardnessItem_ID, int Casting_Id)
        {
            // Reads hardness item rows by item id and header id.
            List<CASTINGHARDNESItems> obj = new List<CASTINGHARDNESItems>();
            CASTINGHARDNESDbContext Db = new CASTINGHARDNESDbContext();
            obj = Db.CASTINGHARDNESItems_GetAll(CastingHardnessItem_ID, Casting_Id);
            return obj;
        }

        /// <summary>
        /// Adds one hardness item to the header Casting_Id. The six samples and the average are
        /// strings, and the average is not computed from the samples here.
        /// </summary>
        public int CreateNewCASTINGHARDNESItem(int Casting_Id, string Item, string ProductionDate, string TotalProductionpcs, string RequiredHardness, string AvgCheckPoint, string HeatNo, string Sample1, string Sample2, string Sample3, string Sample4, string Sample5, string Sample6, ref string errorDesc)
        {
            int isSuccess = 0;
            CASTINGHARDNESDbContext Db = new CASTINGHARDNESDbContext();
            // No Remarks value is taken on creation; the edit below is the only method here that
            // sends one.
            isSuccess = Db.CASTINGHARDNESItem_AddNew(Casting_Id, Item, ProductionDate, TotalProductionpcs, RequiredHardness, AvgCheckPoint, HeatNo, Sample1, Sample2, Sample3, Sample4, Sample5, Sample6, ref errorDesc);
            return isSuccess;
        }

        /// <summary>
        /// Edits the item chosen by CastingHardnessItem_ID and also sends Remarks. No try/catch.
        /// </summary>
        public int CASTINGHARDNESItem_edit(int CastingHardnessItem_ID, string Item, string ProductionDate, string TotalProductionpcs, string RequiredHardness, string AvgCheckPoint, string HeatNo, string Sample1, string Sample2, string Sample3, string Sample4, string Sample5, string Sample6,string Remarks, ref string errorDesc)
        {
            int isSuccess = 0;
            CASTINGHARDNESDbContext Db = new CASTINGHARDNESDbContext();
            // Sample order matters: the six samples are separate strings and go through in the
            // order Sample1 to Sample6.
            isSuccess = Db.CASTINGHARDNESItem_edit(CastingHardnessItem_ID, Item, ProductionDate, TotalProductionpcs, RequiredHardness, AvgCheckPoint, HeatNo, Sample1, Sample2, Sample3, Sample4, Sample5, Sample6,Remarks, ref errorDesc);
            return isSuccess;
        }
        //CASTINGHARDNESItem End

        //DespatchEntry Start
        public int CreateNewDespatchEntry(string UnitName, DateTime date, string itemName, string qty, string VendorName, string Remarks, DateTime CreatedDate, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Despatch create: both the despatch date and CreatedDate are DateTime values taken
            // from the caller rather than set here.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DespatchEntryDbContext Db = new DespatchEntryDbContext();
                // The quantity is a string and goes through unchanged.
                isSuccess = Db.DespatchEntry_AddNew(UnitName, date, itemName, qty, VendorName, Remarks, CreatedDate, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the despatch chosen by DespatchId. No CreatedDate is accepted, so an edit cannot
        /// change it.
        /// </summary>
        public int EditNewDespatchEntry(int DespatchId, string UnitName, DateTime date, string itemName, string qty, string VendorName, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DespatchEntryDbContext Db = new DespatchEntryDbContext();
                // The order matches creation without CreatedDate.
                isSuccess = Db.DespatchEntry_Edit(DespatchId, UnitName, date, itemName, qty, VendorName, Remarks, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads despatch entries by DespatchId.
        /// </summary>
        public List<DespatchEntry> GetAllDespatchEntry(int DespatchId)
        {
            List<DespatchEntry> DespatchEntryObj = new List<DespatchEntry>();
            DespatchEntryDbContext Db = new DespatchEntryDbContext();
            DespatchEntryObj = Db.DespatchEntry_GetAll(DespatchId);
            return DespatchEntryObj;
        }
        //DespatchEntry End


        //DisposalEntry Start
        public int CreateNewDisposalEntry(string UnitName, DateTime date, string item, string Qty, string Weight, string Remarks, DateTime CreatedDate, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            // Disposal create: Qty and Weight are both strings, and CreatedDate again comes from
            // the caller.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DisposalEntryDbContext Db = new DisposalEntryDbContext();
                // An exception while adding a disposal gives -1 and its message.
                isSuccess = Db.DisposalEntry_AddNew(UnitName, date, item, Qty, Weight, Remarks, CreatedDate, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the disposal chosen by DisposalId, without CreatedDate, like the despatch edit.
        /// </summary>
        public int EditNewDisposalEntry(int DisposalId, string UnitName, DateTime date, string item, string Qty, string Weight, string Remarks, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DisposalEntryDbContext Db = new DisposalEntryDbContext();
                // The values follow the creation order without CreatedDate.
                isSuccess = Db.DisposalEntry_Edit(DisposalId, UnitName, date, item, Qty, Weight, Remarks, IsActive, UserID, FinalYear, Status, ref errorDesc);
            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads disposal entries by DisposalId.
        /// </summary>
        public List<DisposalEntry> GetAllDisposalEntry(int DisposalId)
        {
            List<DisposalEntry> DisposalEntryObj = new List<DisposalEntry>();
            DisposalEntryDbContext Db = new DisposalEntryDbContext();
            DisposalEntryObj = Db.DisposalEntry_GetAll(DisposalId);
            return DisposalEntryObj;
        }
        //DisposalEntry End
        //Production Portal End - 13-04-2024

        //Casting Portal  Start

        //Start DailyMaltingPlanning Code

        //DailyMaltingMaster
        public int DailyMaltingMaster_AddNew(string DocNo, DateTime Date, int Unitid, int Metaltypeid, DateTime Planningdate, int Meltingopid, int Grindingopid, int Punchingopid, string Remarks, string Furnse, string Allowmetergrade, string Allowmetergradeqty, string Ingot, string Ingotqty, string Riser, string Riserqty, string Turning, string Rejection, string Anyothermetal, string Anyothermetalqty, ref int FId, ref string errorDesc)
        {
            // Melting planning header create: the unit, metal type and operator ids are ints, the
            // rest strings. FId comes back by ref as the header id.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyMaltingPlanningDbContext Db = new DailyMaltingPlanningDbContext();
                // FId sits just before errorDesc; the detail add below takes a header id as its
                // last int argument.
                isSuccess = Db.DailyMaltingMaster_AddNew(DocNo, Date, Unitid, Metaltypeid, Planningdate, Meltingopid, Grindingopid, Punchingopid, Remarks, Furnse, Allowmetergrade, Allowmetergradeqty, Ingot, Ingotqty, Riser, Riserqty, Turning, Rejection, Anyothermetal, Anyothermetalqty, ref FId, ref errorDesc);

            }
            catch (Exception ex)
            {
                // Any FId the context wrote before throwing stays in the caller's variable
                // alongside the -1.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the planning header chosen by Id with the same fields as creation.
        /// </summary>
        public int DailyMaltingMaster_Edit(int Id, string DocNo, DateTime Date, int Unitid, int Metaltypeid, DateTime Planningdate, int Meltingopid, int Grindingopid, int Punchingopid, string Remarks, string Furnse, string Allowmetergrade, string Allowmetergradeqty, string Ingot, string Ingotqty, string Riser, string Riserqty, string Turning, string Rejection, string Anyothermetal, string Anyothermetalqty, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyMaltingPlanningDbContext Db = new DailyMaltingPlanningDbContext();
                // Id leads, and then the creation order follows, without the ref FId.
                isSuccess = Db.DailyMaltingMaster_Edit(Id, DocNo, Date, Unitid, Metaltypeid, Planningdate, Meltingopid, Grindingopid, Punchingopid, Remarks, Furnse, Allowmetergrade, Allowmetergradeqty, Ingot, Ingotqty, Riser, Riserqty, Turning, Rejection, Anyothermetal, Anyothermetalqty, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads planning headers by Id.
        /// </summary>
        public List<Meltingplanng> DailyMaltingMaster_GetAll(int Id)
        {
            List<Meltingplanng> Object = new List<Meltingplanng>();
            DailyMaltingPlanningDbContext Db = new DailyMaltingPlanningDbContext();
            Object = Db.DailyMaltingMaster_GetAll(Id);
            return Object;
        }
        //DailyMaltingoneMaster
        public int DailyMaltingoneMaster_AddNew(string DrawingNo, int DieoperatorName, int Planqty, int Prodqty, int MaltingplanId, ref string errorDesc)
        {
            // Adds one planning line. DieoperatorName is an int despite its name, and the
            // quantities are ints. MaltingplanId is the header id, passed last.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyMaltingPlanningDbContext Db = new DailyMaltingPlanningDbContext();
                // Planqty and Prodqty are ints, so no check relates one to the other here.
                isSuccess = Db.DailyMaltingoneMaster_AddNew(DrawingNo, DieoperatorName, Planqty, Prodqty, MaltingplanId, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads planning lines by the header id first, then the line id, the reverse of the order
        /// most line reads in this class use.
        /// </summary>
        public List<MeltingPlanningone> DailyMaltingoneMaster_GetAll(int MaltingplanId, int Maltingplanning1)
        {
            List<MeltingPlanningone> Object = new List<MeltingPlanningone>();
            DailyMaltingPlanningDbContext Db = new DailyMaltingPlanningDbContext();
            Object = Db.DailyMaltingoneMaster_GetAll(MaltingplanId, Maltingplanning1);
            return Object;
        }

        /// <summary>
        /// Edits the planning line chosen by Maltingplanning1; the header link is not changed by
        /// this call.
        /// </summary>
        public int DailyMaltingoneMaster_Edit(int Maltingplanning1, string DrawingNo, int DieoperatorName, int Planqty, int Prodqty, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyMaltingPlanningDbContext Db = new DailyMaltingPlanningDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.DailyMaltingoneMaster_Edit(Maltingplanning1, DrawingNo, DieoperatorName, Planqty, Prodqty, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }
        //End DailyMaltingPlanning Code

        //Start DailyFoundryProduction 

        public int DailyFoundlyProduction_AddNew(DateTime Date, string DocNo, int Unitid, int MetalId, int Meltingoperatorone, int Meltingoperatortwo, int Dieoperatorone, int Dieoperatortwo, int Dieoperatorthree, string Opreading, string Clreading, string FcStarttime, string FcFinishtime, string PowerAverage, string DrossWeight, string InwardRiserWeight, string InwardTurningWeight, string InwardRejectionWeight, ref int FpId, string Dieoperatorfour, string Dieoperatorfive, string Dieoperatorsix, ref string errorDesc)
        {
            // Daily foundry production header create: three die operators are ints, but the fourth
            // to sixth are strings placed after the ref FpId.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
                // FpId returns the header id by ref. The detail add methods below all take it as
                // their first argument.
                isSuccess = Db.DailyFoundlyProduction_AddNew(Date, DocNo, Unitid, MetalId, Meltingoperatorone, Meltingoperatortwo, Dieoperatorone, Dieoperatortwo, Dieoperatorthree, Opreading, Clreading, FcStarttime, FcFinishtime, PowerAverage, DrossWeight, InwardRiserWeight, InwardTurningWeight, InwardRejectionWeight, ref FpId, Dieoperatorfour, Dieoperatorfive, Dieoperatorsix, ref errorDesc);

            }
            catch (Exception ex)
            {
                // An exception gives -1; FpId keeps any value the context had already written.
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the header chosen by FpId. Die operators four to six are still strings, listed
        /// just before errorDesc.
        /// </summary>
        public int DailyFoundlyProduction_Edit(int FpId, DateTime Date, string DocNo, int Unitid, int MetalId, int Meltingoperatorone, int Meltingoperatortwo, int Dieoperatorone, int Dieoperatortwo, int Dieoperatorthree, string Opreading, string Clreading, string FcStarttime, string FcFinishtime, string PowerAverage, string DrossWeight, string InwardRiserWeight, string InwardTurningWeight, string InwardRejectionWeight, string Dieoperatorfour, string Dieoperatorfive, string Dieoperatorsix, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
                // The order matches creation, with FpId moved to the front.
                isSuccess = Db.DailyFoundlyProduction_Edit(FpId, Date, DocNo, Unitid, MetalId, Meltingoperatorone, Meltingoperatortwo, Dieoperatorone, Dieoperatortwo, Dieoperatorthree, Opreading, Clreading, FcStarttime, FcFinishtime, PowerAverage, DrossWeight, InwardRiserWeight, InwardTurningWeight, InwardRejectionWeight, Dieoperatorfour, Dieoperatorfive, Dieoperatorsix, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads foundry production headers by FpId.
        /// </summary>
        public List<DailyFoundryproduction> DailyFoundryproduction_GetAll(int FpId)
        {
            List<DailyFoundryproduction> Object = new List<DailyFoundryproduction>();
            DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
            Object = Db.DailyFoundryproduction_GetAll(FpId);
            return Object;
        }
        //DailyFoundlyProductionOne

        public int DailyFoundlyProductionone_AddNew(int FpId, string HeatNo, string AlloyIngotWeight, string AlloyIngotPcs, string RejectionWeight, string ReasonForRejection, string RiserWeight, string TurningWeight, string PouringEndTime, string MetalTemp, string AtbrenorFive, string AsrtenNoofPc, string Magnesium, string N2DeGassingTime, string Gr530, string CoverAlFlux, string RejectionNo, int MetalgradId, string Atb, string Atbqty, ref string errorDesc)
        {
            // Adds a first-level detail row under FpId. MetalgradId is the only int besides FpId;
            // weights, times and counts are strings.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
                // None of the weight strings are checked or added up in this layer.
                isSuccess = Db.DailyFoundlyProductionone_AddNew(FpId, HeatNo, AlloyIngotWeight, AlloyIngotPcs, RejectionWeight, ReasonForRejection, RiserWeight, TurningWeight, PouringEndTime, MetalTemp, AtbrenorFive, AsrtenNoofPc, Magnesium, N2DeGassingTime, Gr530, CoverAlFlux, RejectionNo, MetalgradId, Atb, Atbqty, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the row chosen by FqId1, with the same fields as the add but without a header id.
        /// </summary>
        public int DailyFoundlyProductionone_Edit(int FqId1, string HeatNo, string AlloyIngotWeight, string AlloyIngotPcs, string RejectionWeight, string ReasonForRejection, string RiserWeight, string TurningWeight, string PouringEndTime, string MetalTemp, string AtbrenorFive, string AsrtenNoofPc, string Magnesium, string N2DeGassingTime, string Gr530, string CoverAlFlux, string RejectionNo, int MetalgradId, string Atb, string Atbqty, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.DailyFoundlyProductionone_Edit(FqId1, HeatNo, AlloyIngotWeight, AlloyIngotPcs, RejectionWeight, ReasonForRejection, RiserWeight, TurningWeight, PouringEndTime, MetalTemp, AtbrenorFive, AsrtenNoofPc, Magnesium, N2DeGassingTime, Gr530, CoverAlFlux, RejectionNo, MetalgradId, Atb, Atbqty, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads first-level rows by row id and header id.
        /// </summary>
        public List<DailyFoundryproductionone> DailyFoundryproductionone_GetAll(int FqId1, int FpId)
        {
            List<DailyFoundryproductionone> Object = new List<DailyFoundryproductionone>();
            DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
            Object = Db.DailyFoundryproductionone_GetAll(FqId1, FpId);
            return Object;
        }
        //DailyFoundlyProductionTwo

        public int DailyFoundlyProductiontwo_AddNew(int FpId, string HeatNo, string InsertCorner, int ItemNo, string NoofPcs, string WeightInKg, string RejectionPcs, string No, string Reason, ref string errorDesc)
        {
            // Adds a second-level row under FpId. ItemNo is an int, and the piece counts and
            // weight are strings.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
                // The arguments go through in the declared order.
                isSuccess = Db.DailyFoundlyProductiontwo_AddNew(FpId, HeatNo, InsertCorner, ItemNo, NoofPcs, WeightInKg, RejectionPcs, No, Reason, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the second-level row chosen by FqId2.
        /// </summary>
        public int DailyFoundlyProductiontwo_Edit(int FqId2, string HeatNo, string InsertCorner, int ItemNo, string NoofPcs, string WeightInKg, string RejectionPcs, string No, string Reason, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
                // An exception during this edit gives -1 and its message.
                isSuccess = Db.DailyFoundlyProductiontwo_Edit(FqId2, HeatNo, InsertCorner, ItemNo, NoofPcs, WeightInKg, RejectionPcs, No, Reason, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads second-level rows by row id and header id.
        /// </summary>
        public List<DailyFoundryproductiontwo> DailyFoundryproductiontwo_GetAll(int FqId2, int FpId)
        {
            List<DailyFoundryproductiontwo> Object = new List<DailyFoundryproductiontwo>();
            DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
            Object = Db.DailyFoundryproductiontwo_GetAll(FqId2, FpId);
            return Object;
        }

        //DailyFoundlyProductionThree
        public int DailyFoundlyProductionthree_AddNew(int FpId, string HeatNo, string DgasStartTime, string DgasEndTime, ref string errorDesc)
        {
            // Adds a third-level row under FpId with a heat number and two time strings.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
                // The two times are not parsed or compared here, so an end before the start is
                // passed on as given.
                isSuccess = Db.DailyFoundlyProductionthree_AddNew(FpId, HeatNo, DgasStartTime, DgasEndTime, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the third-level row chosen by Id.
        /// </summary>
        public int DailyFoundlyProductionthree_Edit(int Id, string HeatNo, string DgasStartTime, string DgasEndTime, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
                // Same three strings as the add, after the row id.
                isSuccess = Db.DailyFoundlyProductionthree_Edit(Id, HeatNo, DgasStartTime, DgasEndTime, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads third-level rows by row id and header id.
        /// </summary>
        public List<DailyFoundryproductionthree> DailyFoundryproductionthree_GetAll(int Id, int FpId)
        {
            List<DailyFoundryproductionthree> Object = new List<DailyFoundryproductionthree>();
            DailyFoundryProductionDbContext Db = new DailyFoundryProductionDbContext();
            Object = Db.DailyFoundryproductionthree_GetAll(Id, FpId);
            return Object;
        }
        //End DailyFoundryProductionDbContext - 15-03-2023



        //HeatTreatment Operator Production Code Started On 14-03-2023
        public int HeatTreatment_AddNew(string DocNo, int Metaltype, DateTime Date, string DrawingNo, string Noofpcs, string wtg, string Typeofcycle, string Tempsetting, string Sokinghour, string SokingMinutes, string Startcycle, string Finishcycle, string TotalHours, string Quenchingtypeof, string Remarks, ref string errorDesc)
        {
            // Heat treatment create returns no id by ref, unlike the other casting headers.
            // Counts, times and total hours are strings that this method does not check.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                HeatTreatmentDbContext Db = new HeatTreatmentDbContext();
                // TotalHours is not computed from the start and finish values here; the caller's
                // string is passed on.
                isSuccess = Db.HeatTreatment_AddNew(DocNo, Metaltype, Date, DrawingNo, Noofpcs, wtg, Typeofcycle, Tempsetting, Sokinghour, SokingMinutes, Startcycle, Finishcycle, TotalHours, Quenchingtypeof, Remarks, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //Heat Treatment Edit
        public int HeatTreatment_EditNew(int HeatId, string DocNo, int Metaltype, DateTime Date, string DrawingNo, string Noofpcs, string wtg, string Typeofcycle, string Tempsetting, string Sokinghour, string SokingMinutes, string Startcycle, string Finishcycle, string TotalHours, string Quenchingtypeof, string Remarks, ref string errorDesc)
        {
            // Edits the heat treatment row chosen by HeatId with the same fields as creation.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                HeatTreatmentDbContext Db = new HeatTreatmentDbContext();
                // HeatId comes first, and then the creation order follows.
                isSuccess = Db.HeatTreatment_EditNew(HeatId, DocNo, Metaltype, Date, DrawingNo, Noofpcs, wtg, Typeofcycle, Tempsetting, Sokinghour, SokingMinutes, Startcycle, Finishcycle, TotalHours, Quenchingtypeof, Remarks, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //Get Total Heat Treatment
        public List<HeatTreatment> HeatTreatment_GetAll(int HeatId)
        {
            // Reads heat treatment rows by HeatId, with no exception handling.
            List<HeatTreatment> HTObj = new List<HeatTreatment>();
            HeatTreatmentDbContext Db = new HeatTreatmentDbContext();
            HTObj = Db.HeatTreatment_GetAll(HeatId);
            return HTObj;
        }
        //HeatTreatment Operator Production Code End On 14-03-2023

        //Cncmachine Start
        public int Cncmachine_AddNew(string DocNo, string MetalType, DateTime Date, int dayShift, int NightShift, ref int Cmpid,int MachinMasterId, ref string errorDesc)
        {
            // CNC machine header create: the two shift values are ints, Cmpid comes back by ref,
            // and MachinMasterId follows it.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                CncMachineDbContext Db = new CncMachineDbContext();
                // MachinMasterId comes after the ref id, so it is easy to misplace when adding
                // parameters.
                isSuccess = Db.Cncmachine_AddNew(DocNo, MetalType, Date, dayShift, NightShift, ref Cmpid, MachinMasterId, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //CncMachine_Edit
        public int Cncmachine_Edit(int CncId, string DocNo, string MetalType, DateTime Date, int dayShift, int NightShift,int MachinMasterId, ref string errorDesc)
        {
            // Edits the CNC header chosen by CncId. MachinMasterId is passed as an ordinary int
            // before errorDesc.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                CncMachineDbContext Db = new CncMachineDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.Cncmachine_Edit(CncId, DocNo, MetalType, Date, dayShift, NightShift, MachinMasterId, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //Start Cncmachineone 
        public int Cncmachineone_AddNew(int CncId, string TimeFromTo, int DrawingNo, string OperatorName, int JobTitle, string CycleTimeMachin, string CycleTimeClamp, string TotalTime, string TargetQuantity, string TargetActual, string Remarks, string RequiredDimensions, string RequiredDimensionstwo, string RequiredDimensionsthree, string ActualDimensions, string ReadingOpening, string ReadingClosing, string TotalReading, string TimeFromEnd, string CycleTotalTime, string RequiredDimensionsfour, string RequiredDimensionsfive, string ActualDimensionstwo, string ActualDimensionsthree, string ActualDimensionsfour, string ActualDimensionsfive, ref string errorDesc)
        {
            // Adds a CNC line under CncId with 26 values. CncId, DrawingNo and JobTitle are ints;
            // the rest are strings.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                CncMachineDbContext Db = new CncMachineDbContext();
                // Required dimensions four and five come after CycleTotalTime, not next to one to
                // three, and the call keeps that order.
                isSuccess = Db.Cncmachineone_AddNew(CncId, TimeFromTo, DrawingNo, OperatorName, JobTitle, CycleTimeMachin, CycleTimeClamp, TotalTime, TargetQuantity, TargetActual, Remarks, RequiredDimensions, RequiredDimensionstwo, RequiredDimensionsthree, ActualDimensions, ReadingOpening, ReadingClosing, TotalReading, TimeFromEnd, CycleTotalTime, RequiredDimensionsfour, RequiredDimensionsfive, ActualDimensionstwo, ActualDimensionsthree, ActualDimensionsfour, ActualDimensionsfive, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the CNC line chosen by CncId1 with the same 25 values after the id.
        /// </summary>
        public int Cncmachineone_Edit(int CncId1, string TimeFromTo, int DrawingNo, string OperatorName, int JobTitle, string CycleTimeMachin, string CycleTimeClamp, string TotalTime, string TargetQuantity, string TargetActual, string Remarks, string RequiredDimensions, string RequiredDimensionstwo, string RequiredDimensionsthree, string ActualDimensions, string ReadingOpening, string ReadingClosing, string TotalReading, string TimeFromEnd, string CycleTotalTime, string RequiredDimensionsfour, string RequiredDimensionsfive, string ActualDimensionstwo, string ActualDimensionsthree, string ActualDimensionsfour, string ActualDimensionsfive, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                CncMachineDbContext Db = new CncMachineDbContext();
                // Argument order is identical to the add, so both must change together if the
                // context signature changes.
                isSuccess = Db.Cncmachineone_Edit(CncId1, TimeFromTo, DrawingNo, OperatorName, JobTitle, CycleTimeMachin, CycleTimeClamp, TotalTime, TargetQuantity, TargetActual, Remarks, RequiredDimensions, RequiredDimensionstwo, RequiredDimensionsthree, ActualDimensions, ReadingOpening, ReadingClosing, TotalReading, TimeFromEnd, CycleTotalTime, RequiredDimensionsfour, RequiredDimensionsfive, ActualDimensionstwo, ActualDimensionsthree, ActualDimensionsfour, ActualDimensionsfive, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }
        //End Cncmachineone

        //Start Cncmachinetwo

        public int Cncmachinetwo_AddNew(int CncId, string ToolType, string InsertCorner, string Insert, string Make, string Reason, ref string errorDesc)
        {
            // Adds a tool row under CncId with five strings.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                CncMachineDbContext Db = new CncMachineDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.Cncmachinetwo_AddNew(CncId, ToolType, InsertCorner, Insert, Make, Reason, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the tool row chosen by CncId2.
        /// </summary>
        public int Cncmachinetwo_Edit(int CncId2, string ToolType, string InsertCorner, string Insert, string Make, string Reason, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                CncMachineDbContext Db = new CncMachineDbContext();
                // Same five strings as the add, after the row id.
                isSuccess = Db.Cncmachinetwo_Edit(CncId2, ToolType, InsertCorner, Insert, Make, Reason, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //End Cncmachinetwo

        //Start Get cncmachine_and Tow Table

        public List<CncMachinProduction> CncMachinProduction_GetAll(int CncId)
        {
            // Reads CNC headers by CncId, with no exception handling.
            List<CncMachinProduction> Object = new List<CncMachinProduction>();
            CncMachineDbContext Db = new CncMachineDbContext();
            Object = Db.CncMachinProduction_GetAll(CncId);
            return Object;
        }

        /// <summary>
        /// Reads CNC lines by line id and header id.
        /// </summary>
        public List<CncMachinProductionOne> CncMachinProductionOne_GetAll(int CncId1, int CncId)
        {
            List<CncMachinProductionOne> Object = new List<CncMachinProductionOne>();
            CncMachineDbContext Db = new CncMachineDbContext();
            Object = Db.CncMachinProductionOne_GetAll(CncId1, CncId);
            return Object;
        }

        /// <summary>
        /// Reads tool rows by row id and header id.
        /// </summary>
        public List<CncMachinProductiontwo> CncMachinProductiontwo_GetAll(int CncId2, int CncId)
        {
            List<CncMachinProductiontwo> Object = new List<CncMachinProductiontwo>();
            CncMachineDbContext Db = new CncMachineDbContext();
            Object = Db.CncMachinProductiontwo_GetAll(CncId2, CncId);
            return Object;
        }

        //End Get cncmachine_and Tow Table

        //Hardness Start
        //hardness_AddNew
        public int Hardness_AddNew(string DocNo, int MetalType, DateTime Date, string TypeofTretmentHt, string TypeofTretmentCast, string MateriyalGrade, int DrawingNo, string LotQty, string Remarks, ref int HrId, ref string errorDesc)
        {
            // Hardness record create: MetalType and DrawingNo are ints, LotQty is a string, and
            // HrId returns the header id by ref.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                HardnessRecordDbContext Db = new HardnessRecordDbContext();
                // HrId is the id that HardnessLotQty_AddNew takes as its last value.
                isSuccess = Db.Hardness_AddNew(DocNo, MetalType, Date, TypeofTretmentHt, TypeofTretmentCast, MateriyalGrade, DrawingNo, LotQty, Remarks, ref HrId, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //Hardness Edit
        public int Hardness_EditNew(int HrId, string DocNo, int MetalType, DateTime Date, string TypeofTretmentHt, string TypeofTretmentCast, string MateriyalGrade, int DrawingNo, string LotQty, string Remarks, ref string errorDesc)
        {
            // Edits the hardness record chosen by HrId.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                HardnessRecordDbContext Db = new HardnessRecordDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.Hardness_EditNew(HrId, DocNo, MetalType, Date, TypeofTretmentHt, TypeofTretmentCast, MateriyalGrade, DrawingNo, LotQty, Remarks, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }
        //HardnessLotQty Start
        public int HardnessLotQty_AddNew(string PerLotQty, string HardnesObtain, int HrId, ref string errorDesc)
        {
            // Adds a lot row to the record HrId. The header id comes last here, not first as in
            // the foundry detail methods.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                HardnessRecordDbContext Db = new HardnessRecordDbContext();
                // Both values are strings and go through unchanged.
                isSuccess = Db.HardnessLotQty_AddNew(PerLotQty, HardnesObtain, HrId, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the lot row chosen by HlId; the record link stays as it is.
        /// </summary>
        public int HardnessLotQty_Edit(int HlId, string PerLotQty, string HardnesObtain, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                HardnessRecordDbContext Db = new HardnessRecordDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.HardnessLotQty_Edit(HlId, PerLotQty, HardnesObtain, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //HardnessRecord Get
        public List<HardnessRecord> HardnessRecord_GetAll(int HrId)
        {
            // Reads hardness records by HrId.
            List<HardnessRecord> Object = new List<HardnessRecord>();
            HardnessRecordDbContext Db = new HardnessRecordDbContext();
            Object = Db.HardnessRecord_GetAll(HrId);
            return Object;
        }

        /// <summary>
        /// Reads lot rows by row id and record id.
        /// </summary>
        public List<HardnessLotQty> HardnessLotQty_GetAll(int HlId, int HrId)
        {
            List<HardnessLotQty> Object = new List<HardnessLotQty>();
            HardnessRecordDbContext Db = new HardnessRecordDbContext();
            Object = Db.HardnessLotQty_GetAll(HlId,HrId);
            return Object;
        }

        //Anodiszing
        //AnodiszingMain
        public int Anodiszing_AddNew(int Metaltype, DateTime Date, string Aluwire, string Titaniumbolts, string Dmwater, string SulphuricAcid, string Nitricacid, string CausticSoda, string Starttimeofchillingplant, string StartEnergyreading, string CloseEnergyreading, ref int Anodiszingid, ref string errorDesc)
        {
            // Anodising header create: chemical amounts and energy readings are strings, and
            // Anodiszingid returns the header id by ref.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                AnodiszingDbContext Db = new AnodiszingDbContext();
                // The ref id comes just before errorDesc, as in the galvanising header add.
                isSuccess = Db.Anodiszing_AddNew(Metaltype, Date, Aluwire, Titaniumbolts, Dmwater, SulphuricAcid, Nitricacid, CausticSoda, Starttimeofchillingplant, StartEnergyreading, CloseEnergyreading, ref Anodiszingid, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Adds a batch row to the header Anodiszingid. Qty, OkPices and Rework are strings, and no
        /// sum is checked between them here.
        /// </summary>
        public int Anodiszingone_AddNew(int Anodiszingid, string StartTime, string FinishTime, string Temp, string Qty, string WeightPerPices, string ThicknessMicron, string OkPices, string Rework, string Remark, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                AnodiszingDbContext Db = new AnodiszingDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.Anodiszingone_AddNew(Anodiszingid, StartTime, FinishTime, Temp, Qty, WeightPerPices, ThicknessMicron, OkPices, Rework, Remark, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the batch row chosen by Anodiszingidone.
        /// </summary>
        public int Anodiszingone_Edit(int Anodiszingidone, string StartTime, string FinishTime, string Temp, string Qty, string WeightPerPices, string ThicknessMicron, string OkPices, string Rework, string Remark, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                AnodiszingDbContext Db = new AnodiszingDbContext();
                // The same nine strings as the add follow the id.
                isSuccess = Db.Anodiszingone_Edit(Anodiszingidone, StartTime, FinishTime, Temp, Qty, WeightPerPices, ThicknessMicron, OkPices, Rework, Remark, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the anodising header. Its key parameter is named Anodiszingidone, and it is passed
        /// as the header key to Anodiszing_Edit.
        /// </summary>
        public int Anodiszing_Edit(int Anodiszingidone, int Metaltype, DateTime Date, string Aluwire, string Titaniumbolts, string Dmwater, string SulphuricAcid, string Nitricacid, string CausticSoda, string Starttimeofchillingplant, string StartEnergyreading, string CloseEnergyreading, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                AnodiszingDbContext Db = new AnodiszingDbContext();
                // The fields after the key match the creation order.
                isSuccess = Db.Anodiszing_Edit(Anodiszingidone, Metaltype, Date, Aluwire, Titaniumbolts, Dmwater, SulphuricAcid, Nitricacid, CausticSoda, Starttimeofchillingplant, StartEnergyreading, CloseEnergyreading, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads anodising headers by Anodiszingid through Anodiszing_GetAlll.
        /// </summary>
        public List<Anodiszing> Anodiszing_GetAlll(int Anodiszingid)
        {
            List<Anodiszing> Object = new List<Anodiszing>();
            AnodiszingDbContext Db = new AnodiszingDbContext();
            Object = Db.Anodiszing_GetAlll(Anodiszingid);
            return Object;
        }

        /// <summary>
        /// Reads batch rows by row id and header id.
        /// </summary>
        public List<Anodiszingone> Anodiszingone_GetAll(int Anodiszingidone, int Anodiszingid)
        {
            List<Anodiszingone> Object = new List<Anodiszingone>();
            AnodiszingDbContext Db = new AnodiszingDbContext();
            Object = Db.Anodiszingone_GetAll(Anodiszingidone, Anodiszingid);
            return Object;
        }

        //Galvaniz
        public int Galvaniz_AddNew(string DocNo, int MetalType, DateTime Date, string furancestarttime, string furancemelttime, string stoptime, string tempwhenstartrts, string tempwhenmelt, string tempwhenstops, string energymtroread, string energymtrmeltread, string cread, ref int GalvanizId, ref string errorDesc)
        {
            // Galvanising header create: times, temperatures and meter readings are strings, and
            // GalvanizId comes back by ref.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GalvanizDbContext Db = new GalvanizDbContext();
                // GalvanizId is the header id that the production, breakdown and material stock
                // add methods below take.
                isSuccess = Db.Galvaniz_AddNew(DocNo, MetalType, Date, furancestarttime, furancemelttime, stoptime, tempwhenstartrts, tempwhenmelt, tempwhenstops, energymtroread, energymtrmeltread, cread, ref GalvanizId, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the galvanising header chosen by GalvanizId.
        /// </summary>
        public int Galvaniz_Edit(int GalvanizId, string DocNo, int MetalType, DateTime Date, string furancestarttime, string furancemelttime, string stoptime, string tempwhenstartrts, string tempwhenmelt, string tempwhenstops, string energymtroread, string energymtrmeltread, string cread, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GalvanizDbContext Db = new GalvanizDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.Galvaniz_Edit(GalvanizId, DocNo, MetalType, Date, furancestarttime, furancemelttime, stoptime, tempwhenstartrts, tempwhenmelt, tempwhenstops, energymtroread, energymtrmeltread, cread, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads galvanising headers by GalvanizId.
        /// </summary>
        public List<Galvaniz> Galvaniz_GetAll(int GalvanizId)
        {
            List<Galvaniz> Object = new List<Galvaniz>();
            GalvanizDbContext Db = new GalvanizDbContext();
            Object = Db.Galvaniz_GetAll(GalvanizId);
            return Object;
        }
        //Galvanizproduction
        public int Galvanizproduction_AddNew(int DrawingNo, string Qty, string mcweight, string glweight, string coatingthickness, int GalvanizId, ref string errorDesc)
        {
            // Adds a production row. DrawingNo is an int, the weights and coating thickness are
            // strings, and GalvanizId comes last.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GalvanizDbContext Db = new GalvanizDbContext();
                // The two weights are not compared or derived from each other here.
                isSuccess = Db.Galvanizproduction_AddNew(DrawingNo, Qty, mcweight, glweight, coatingthickness, GalvanizId, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the production row chosen by GalvanizproductId.
        /// </summary>
        public int Galvanizproduction_Edit(int GalvanizproductId, int DrawingNo, string Qty, string mcweight, string glweight, string coatingthickness, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GalvanizDbContext Db = new GalvanizDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.Galvanizproduction_Edit(GalvanizproductId, DrawingNo, Qty, mcweight, glweight, coatingthickness, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads production rows by row id and header id.
        /// </summary>
        public List<production> production_GetAll(int GalvanizproductId, int GalvanizId)
        {
            List<production> Object = new List<production>();
            GalvanizDbContext Db = new GalvanizDbContext();
            Object = Db.production_GetAll(GalvanizproductId, GalvanizId);
            return Object;
        }
        //Galvanizbreckdown
        public int Galvanizbreckdown_AddNew(int GalvanizId, string Starttime, string StopTime, string Reason, string partchange, ref string errorDesc)
        {
            // Adds a breakdown row. GalvanizId comes first here, unlike the production add where
            // it comes last.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GalvanizDbContext Db = new GalvanizDbContext();
                // The start and stop times are strings and are not parsed here.
                isSuccess = Db.Galvanizbreckdown_AddNew(GalvanizId, Starttime, StopTime, Reason, partchange, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the breakdown row chosen by GalvanizbreakkId.
        /// </summary>
        public int Galvanizbreckdown_Edit(int GalvanizbreakkId, string Starttime, string StopTime, string Reason, string partchange, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GalvanizDbContext Db = new GalvanizDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.Galvanizbreckdown_Edit(GalvanizbreakkId, Starttime, StopTime, Reason, partchange, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads breakdown rows by row id and header id.
        /// </summary>
        public List<breckdown> breckdown_GetAll(int GalvanizbreakkId, int GalvanizId)
        {
            List<breckdown> Object = new List<breckdown>();
            GalvanizDbContext Db = new GalvanizDbContext();
            Object = Db.breckdown_GetAll(GalvanizbreakkId, GalvanizId);
            return Object;
        }
        //materialstock
        public int materialstock_AddNew(int GalvanizId, string Itemname, string received, string issue, ref string errorDesc)
        {
            // Adds a material stock row under GalvanizId. The received and issued amounts are
            // strings, and no balance is computed here.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GalvanizDbContext Db = new GalvanizDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.materialstock_AddNew(GalvanizId, Itemname, received, issue, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Edits the stock row chosen by GalvanizMaterialId.
        /// </summary>
        public int materialstock_Edit(int GalvanizMaterialId, string Itemname, string received, string issue, ref string errorDesc)
        {
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                GalvanizDbContext Db = new GalvanizDbContext();
                // The item name, received and issued values follow the id, as in the add.
                isSuccess = Db.materialstock_Edit(GalvanizMaterialId, Itemname, received, issue, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        /// <summary>
        /// Reads material stock rows by row id and header id.
        /// </summary>
        public List<materiyalstock> materiyalstock_GetAll(int GalvanizMaterialId, int GalvanizId)
        {
            List<materiyalstock> Object = new List<materiyalstock>();
            GalvanizDbContext Db = new GalvanizDbContext();
            Object = Db.materiyalstock_GetAll(GalvanizMaterialId, GalvanizId);
            return Object;
        }

        //user master details
        public int Userreight_AddNew(int EmployId, string ItemTypeMaster, string MetalMaster, string MetalGradeMaster, string ShiftMaster, string ProductionUnitMaster, string StageProcessMaster, string RejectionReasonMaster, string ItemMaster, string CustomerMaster, string EmployeeMaster, string VendorMaster, string ChangePassword, string HeatTreatment, string DailyFoundryProduction, string MeltingPlanning, string MaterialPurchaseInward, string OrderIRNForProductionPlaning, string OtherMetalIssue, string FuranceLogSheet,
            string CastingHardness, string RejectionEntry, string DisposalEntry, string DespatchEntry, string IRNforProductionPlaning, string IRNeightCastingHardness, string IRNoneFurnaceLogSheet, string IRNtwoFurnaceLogSheet, string IRNsixPageone, string IRNsixPagetwo, string IRNnineRejectionEntry,
            string DailyProductionSummary, string materialIssue, string IrnsevenDailyItemSummary, string CastingMonth, string DespatchReport, string MonthStocktotalUnit, ref string errorDesc)
        {
            // Saves rights for EmployId as 36 strings, one per named screen or report, passed in a
            // fixed order.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                UserReightsDbContext Db = new UserReightsDbContext();
                // With 36 strings in a row, a swap between any two compiles without error, so this
                // list must match the context signature one for one.
                isSuccess = Db.Userreight_AddNew(EmployId, ItemTypeMaster, MetalMaster, MetalGradeMaster, ShiftMaster, ProductionUnitMaster, StageProcessMaster, RejectionReasonMaster, ItemMaster, CustomerMaster, EmployeeMaster, VendorMaster, ChangePassword, HeatTreatment, DailyFoundryProduction, MeltingPlanning, MaterialPurchaseInward, OrderIRNForProductionPlaning, OtherMetalIssue, FuranceLogSheet, CastingHardness, RejectionEntry, DisposalEntry, DespatchEntry, IRNforProductionPlaning, IRNeightCastingHardness, IRNoneFurnaceLogSheet, IRNtwoFurnaceLogSheet, IRNsixPageone, IRNsixPagetwo, IRNnineRejectionEntry, DailyProductionSummary, materialIssue, IrnsevenDailyItemSummary, CastingMonth, DespatchReport, MonthStocktotalUnit, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //user master details
        public int Userreight_EditNew(int Id, int EmployId, string ItemTypeMaster, string MetalMaster, string MetalGradeMaster, string ShiftMaster, string ProductionUnitMaster, string StageProcessMaster, string RejectionReasonMaster, string ItemMaster, string CustomerMaster, string EmployeeMaster, string VendorMaster, string ChangePassword, string HeatTreatment, string DailyFoundryProduction, string MeltingPlanning, string MaterialPurchaseInward, string OrderIRNForProductionPlaning, string OtherMetalIssue, string FuranceLogSheet,
            string CastingHardness, string RejectionEntry, string DisposalEntry, string DespatchEntry, string IRNforProductionPlaning, string IRNeightCastingHardness, string IRNoneFurnaceLogSheet, string IRNtwoFurnaceLogSheet, string IRNsixPageone, string IRNsixPagetwo, string IRNnineRejectionEntry,
            string DailyProductionSummary, string materialIssue, string IrnsevenDailyItemSummary, string CastingMonth, string DespatchReport, string MonthStocktotalUnit, ref string errorDesc)
        {
            // Edits a rights row chosen by Id. EmployId is sent again, so the employee link can be
            // changed by an edit.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                UserReightsDbContext Db = new UserReightsDbContext();
                // The same 36 strings follow Id and EmployId in the creation order.
                isSuccess = Db.Userreight_EditNew(Id, EmployId, ItemTypeMaster, MetalMaster, MetalGradeMaster, ShiftMaster, ProductionUnitMaster, StageProcessMaster, RejectionReasonMaster, ItemMaster, CustomerMaster, EmployeeMaster, VendorMaster, ChangePassword, HeatTreatment, DailyFoundryProduction, MeltingPlanning, MaterialPurchaseInward, OrderIRNForProductionPlaning, OtherMetalIssue, FuranceLogSheet, CastingHardness, RejectionEntry, DisposalEntry, DespatchEntry, IRNforProductionPlaning, IRNeightCastingHardness, IRNoneFurnaceLogSheet, IRNtwoFurnaceLogSheet, IRNsixPageone, IRNsixPagetwo, IRNnineRejectionEntry, DailyProductionSummary, materialIssue, IrnsevenDailyItemSummary, CastingMonth, DespatchReport, MonthStocktotalUnit, ref errorDesc);

            }
            catch (Exception ex)
            {
                // An exception gives -1 and its message.
                isSuccess = -1;
                errorDesc = ex.Message;
            }

            return isSuccess;
        }

        public List<UserRight> UserRight_GetAll(int EmployId)
        {
            // Reads rights by employee id through UserRight_GetAll.
            List<UserRight> Object = new List<UserRight>();
            UserReightsDbContext Db = new UserReightsDbContext();
            Object = Db.UserRight_GetAll(EmployId);
            return Object;
        }

        public List<UserRight> UserRight_GetAlluser(int Id)
        {
            // Reads rights by the rights row Id through a separate query, UserRight_GetAlluser.
            List<UserRight> Object = new List<UserRight>();
            UserReightsDbContext Db = new UserReightsDbContext();
            Object = Db.UserRight_GetAlluser(Id);
            return Object;
        }
        //MachinTypeMaster
        public int MachinTypeMaster_AddNew( string MachineType, ref string errorDesc)
        {
            // Machine type create: only the type name is sent. No IsActive, UserID or year values
            // are taken, unlike the older masters.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                MachinTypeMasterDbContext Db = new MachinTypeMasterDbContext();
                // An exception gives -1 and its message.
                isSuccess = Db.MachinTypeMaster_AddNew( MachineType, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //MachinTypeMaster Edit
        public int MachinTypeMaster_Edit(int Id, string MachineType, ref string errorDesc)
        {
            // Edits the machine type chosen by Id.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                MachinTypeMasterDbContext Db = new MachinTypeMasterDbContext();
                isSuccess = Db.MachinTypeMaster_Edit(Id, MachineType, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //MachinTypeMaster Get
        public List<MachinTypeMaster> MachinTypeMaster_GetAll(int Id)
        {
            // Reads machine types by Id.
            List<MachinTypeMaster> Object = new List<MachinTypeMaster>();
            MachinTypeMasterDbContext Db = new MachinTypeMasterDbContext();
            Object = Db.MachinTypeMaster_GetAll(Id);
            return Object;
        }
        //MachinMaster
        public int MachinMaster_AddNew(int MachinTypeId, string MachinName, ref string errorDesc)
        {
            // Machine create: MachinTypeId links the machine to a machine type row, and the name
            // is a string.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                MachinMasterDbContext Db = new MachinMasterDbContext();
                // The type id is passed as given; whether it exists is decided in the context.
                isSuccess = Db.MachinMaster_AddNew(MachinTypeId, MachinName, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //MachinMaster Edit
        public int MachinMaster_Edit(int Id, int MachinTypeId, string MachinName, ref string errorDesc)
        {
            // Edits the machine chosen by Id, which can also change its type id.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                MachinMasterDbContext Db = new MachinMasterDbContext();
                isSuccess = Db.MachinMaster_Edit(Id, MachinTypeId, MachinName, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //MachinMaster Get
        public List<MachinMaster> MachinMaster_GetAll(int Id)
        {
            // Reads machines by Id.
            List<MachinMaster> Object = new List<MachinMaster>();
            MachinMasterDbContext Db = new MachinMasterDbContext();
            Object = Db.MachinMaster_GetAll(Id);
            return Object;
        }
        //DrawingItemMaster
        public int DrawingItemMaster_AddNew(int ItemId, int MachinMasterId, int StageProcessId, string MachineTime, string ClampintTime, ref string errorDesc)
        {
            // Drawing item create links an item id, a machine id and a stage process id, with
            // machine and clamping times as strings.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DrawingItemMasterDbContext Db = new DrawingItemMasterDbContext();
                // The three ids are all ints, so passing them in the wrong order would still
                // compile.
                isSuccess = Db.DrawingItemMaster_AddNew(ItemId, MachinMasterId, StageProcessId, MachineTime, ClampintTime, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //DrawingItemMaster Edit
        public int DrawingItemMaster_Edit(int Id, int ItemId, int MachinMasterId, int StageProcessId, string MachineTime, string ClampintTime, ref string errorDesc)
        {
            // Edits the drawing item chosen by Id, with the same three links and two times.
            int isSuccess = 0;
            errorDesc = "";
            try
            {
                DrawingItemMasterDbContext Db = new DrawingItemMasterDbContext();
                isSuccess = Db.DrawingItemMaster_Edit(Id, ItemId, MachinMasterId, StageProcessId, MachineTime, ClampintTime, ref errorDesc);

            }
            catch (Exception ex)
            {
                isSuccess = -1;
                errorDesc = ex.Message;
            }
            return isSuccess;
        }

        //DrawingItemMaster Get
        public List<DrawingItemMaster> DrawingItemMaster_GetAll(int Id)
        {
            // Reads drawing items by Id, with no exception handling.
            List<DrawingItemMaster> Object = new List<DrawingItemMaster>();
            DrawingItemMasterDbContext Db = new DrawingItemMasterDbContext();
            Object = Db.DrawingItemMaster_GetAll(Id);
            return Object;
        }
        //End Casting Folder and code created on 29-02-2023
    }
}

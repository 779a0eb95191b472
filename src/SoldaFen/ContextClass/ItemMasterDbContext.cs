/*
 * Wraps the item master stored procedures in an Entity Framework context. Each write method turns
 * its arguments into SqlParameters and runs the add or edit procedure inside a transaction. It
 * then reads the procedure's integer return status and commits when that status is zero or more.
 * When the status is negative it rolls back and fetches error text through GetErrorDescription.
 * Callers learn of failure only through the returned int and the ref errorDesc string, not through
 * exceptions. The read method runs the list procedure and maps each row onto an ItemMaster object.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace SoldaFen.ContextClass
{
    public class ItemMasterDbContext : DbContext
    {
        /// <summary>
        /// Every instance reads the same named connection string from the application config, so
        /// all contexts built here talk to one database.
        /// </summary>
        public ItemMasterDbContext()
        {
            // Passing null turns off Entity Framework's database initializer, so opening the
            // context never tries to create or check the schema; the tables and procedures must
            // already exist.
            Database.SetInitializer<ItemMasterDbContext>(null);

            // If the named entry is missing from config, ConnectionStrings returns null and this
            // line throws a NullReferenceException, so the context cannot be built.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// Exposes ItemMaster entities under the name User; none of the methods below read or write
        /// this set.
        /// </summary>
        public DbSet<ItemMaster> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Makes Entity Framework use stored procedures instead of generated SQL for ItemMaster
            // inserts, updates and deletes done through SaveChanges.
            modelBuilder.Entity<ItemMaster>().MapToStoredProcedures();
        }

        //here we can call any stored procedure and get result

        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter pErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            // The output buffer is VarChar of length 200, so a longer description comes back cut
            // to 200 characters.
            SqlParameter pErrorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            pErrorDesc.Direction = ParameterDirection.Output;
            pErrorDesc.Value = "";
            // The out keyword in the command text is what lets the procedure write its text back
            // into pErrorDesc.
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", pErrorNo, pErrorDesc);
            // Convert.ToString turns a DBNull output into an empty string, so ErrorDesc is not
            // left null when the procedure returns no text.
            ErrorDesc = Convert.ToString(pErrorDesc.Value);
        }
      
        /// <summary>
        /// Returns the procedure's status. Zero or more means the insert was committed. A negative
        /// value from the procedure comes with its looked-up description, and -1 with an exception
        /// message means the call threw. Stock levels, weights and similar fields arrive as strings
        /// and are sent as strings, so any conversion to numbers is left to the procedure.
        /// </summary>
        public virtual Int32 ItemMaster_AddNew(string DesignName, string Type, string MetalType, string Op_Stock, string MinimumLevel, string MaxLevel, string MeasurementUnitName, string CastWeight, string FinishedWeight, string DrawingWeight, string IsActive, string UserID, string FinalYear, string Status, DateTime CreatedDate, string PatttenOnPlate, string BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight, ref string errorDesc)
        {
            // Cleared first so that a successful call always hands back an empty description.
            errorDesc = "";

            // Receives the procedure's RETURN status through the "Exec @ReturnValue = ..." form of
            // the command text.
            SqlParameter pReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            pReturnValue.Direction = ParameterDirection.Output;

            // The placeholders in the command text are positional, so their order, not these
            // parameter names, must match the procedure's parameter list. A null string leaves a
            // parameter with no value, which SqlClient does not send, so the call then ends in the
            // catch below.
            SqlParameter pDesignName = new SqlParameter("pDesignName", DesignName);
            SqlParameter pType = new SqlParameter("pType", Type);
            SqlParameter pMetalType = new SqlParameter("pMetalType", MetalType);
            SqlParameter pOp_Stock = new SqlParameter("pOp_Stock", Op_Stock);
            SqlParameter pMinimumLevel = new SqlParameter("pMinimumLevel", MinimumLevel);
            SqlParameter pMaxLevel = new SqlParameter("pMaxLevel", MaxLevel);
            SqlParameter pMeasurementUnitName = new SqlParameter("pMeasurementUnitName", MeasurementUnitName);
            SqlParameter pCastWeight = new SqlParameter("pCastWeight", CastWeight);
            SqlParameter pFinishedWeight = new SqlParameter("pFinishedWeight", FinishedWeight);
            SqlParameter pDrawingWeight = new SqlParameter("pDrawingWeight", DrawingWeight);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            SqlParameter pCreatedDate = new SqlParameter("pCreatedDate", CreatedDate);
            SqlParameter pPatttenOnPlate = new SqlParameter("pPatttenOnPlate", PatttenOnPlate);
            SqlParameter pBoxWeight = new SqlParameter("pBoxWeight", BoxWeight);
            SqlParameter pMetalGrade = new SqlParameter("pMetalGrade", MetalGrade);
            SqlParameter pRequiredHardness = new SqlParameter("pRequiredHardness", RequiredHardness);
            SqlParameter pItemForIRN2 = new SqlParameter("pItemForIRN2", ItemForIRN2);
            SqlParameter pMaterialType = new SqlParameter("pMaterialType", MaterialType);
            SqlParameter pGalvanizeWeight = new SqlParameter("pGalvanizeWeight", GalvanizeWeight);

            // The transaction spans only the procedure call; the error-text lookup runs after the
            // rollback.
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                Int32 Result = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ItemMaster_AddNew @pDesignName,@pType,@pMetalType,@pOp_Stock,@pMinimumLevel,@pMaxLevel,@pMeasurementUnitName,@pCastWeight,@pFinishedWeight,@pDrawingWeight,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pCreatedDate,@pPatttenOnPlate,@pBoxWeight,@pMetalGrade,@pRequiredHardness,@pItemForIRN2,@pMaterialType,@PGalvanizeWeight", pReturnValue, pDesignName, pType, pMetalType, pOp_Stock, pMinimumLevel, pMaxLevel, pMeasurementUnitName, pCastWeight, pFinishedWeight, pDrawingWeight, pIsActive, pUserID, pFinalYear, pStatus, pCreatedDate, pPatttenOnPlate, pBoxWeight, pMetalGrade, pRequiredHardness, pItemForIRN2, pMaterialType, pGalvanizeWeight);
                    // Example: a return of 12 is committed and returned as 12, while a return of
                    // -3 is rolled back, has the text for -3 fetched into errorDesc and is
                    // returned as -3.
                    Result = Convert.ToInt32(pReturnValue.Value);
                    if (Result < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(Result, ref errorDesc);
                    }
                    else
                    {
                        // SaveChanges runs only on success and only after Commit, so it is not
                        // part of the transaction that has just ended.
                        dbContextTransaction.Commit();
                        SaveChanges();
                    }

                }
                catch (Exception ex)
                {
                    // After Commit or Rollback the underlying SqlTransaction's Connection becomes
                    // null, so this check skips a second rollback when the exception came from
                    // GetErrorDescription or SaveChanges.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    // Every exception becomes -1, overwriting any status the procedure had already
                    // returned.
                    Result = -1;
                    // Replaces any description already fetched from the error procedure with the
                    // exception's message.
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Result;
            }
        }

        /// <summary>
        /// Follows the same flow and return rules as ItemMaster_AddNew, with Item_Id passed as the
        /// first argument of the edit procedure.
        /// </summary>
        public virtual Int32 ItemMaster_Edit(Int32 Item_Id, string DesignName, string Type, string MetalType, string Op_Stock, string MinimumLevel, string MaxLevel, string MeasurementUnitName, string CastWeight, string FinishedWeight, string DrawingWeight, string IsActive, string UserID, string FinalYear, string Status, DateTime CreatedDate, string PatttenOnPlate, string BoxWeight, string MetalGrade, string RequiredHardness, string ItemForIRN2, string MaterialType, string GalvanizeWeight, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter pReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            pReturnValue.Direction = ParameterDirection.Output;

            SqlParameter pItem_Id = new SqlParameter("pItem_Id", Item_Id);
            SqlParameter pDesignName = new SqlParameter("pDesignName", DesignName);
            SqlParameter pType = new SqlParameter("pType", Type);
            SqlParameter pMetalType = new SqlParameter("pMetalType", MetalType);
            SqlParameter pOp_Stock = new SqlParameter("pOp_Stock", Op_Stock);
            SqlParameter pMinimumLevel = new SqlParameter("pMinimumLevel", MinimumLevel);
            SqlParameter pMaxLevel = new SqlParameter("pMaxLevel", MaxLevel);
            SqlParameter pMeasurementUnitName = new SqlParameter("pMeasurementUnitName", MeasurementUnitName);
            SqlParameter pCastWeight = new SqlParameter("pCastWeight", CastWeight);
            SqlParameter pFinishedWeight = new SqlParameter("pFinishedWeight", FinishedWeight);
            SqlParameter pDrawingWeight = new SqlParameter("pDrawingWeight", DrawingWeight);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);
            SqlParameter pUserID = new SqlParameter("pUserID", UserID);
            SqlParameter pFinalYear = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter pStatus = new SqlParameter("pStatus", Status);
            SqlParameter pCreatedDate = new SqlParameter("pCreatedDate", CreatedDate);
            SqlParameter pPatttenOnPlate = new SqlParameter("pPatttenOnPlate", PatttenOnPlate);
            SqlParameter pBoxWeight = new SqlParameter("pBoxWeight", BoxWeight);
            SqlParameter pMetalGrade = new SqlParameter("pMetalGrade", MetalGrade);
            SqlParameter pRequiredHardness = new SqlParameter("pRequiredHardness", RequiredHardness);
            SqlParameter pItemForIRN2 = new SqlParameter("pItemForIRN2", ItemForIRN2);
            SqlParameter pMaterialType = new SqlParameter("pMaterialType", MaterialType);
            SqlParameter pGalvanizeWeight = new SqlParameter("pGalvanizeWeight", GalvanizeWeight);

            using (var dbContextTransaction = Database.BeginTransaction())
            {
                Int32 Result = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_ItemMaster_Edit @pItem_Id,@pDesignName,@pType,@pMetalType,@pOp_Stock,@pMinimumLevel,@pMaxLevel,@pMeasurementUnitName,@pCastWeight,@pFinishedWeight,@pDrawingWeight,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pCreatedDate,@pPatttenOnPlate,@pBoxWeight,@pMetalGrade,@pRequiredHardness,@pItemForIRN2,@pMaterialType,@pGalvanizeWeight", pReturnValue, pItem_Id, pDesignName, pType, pMetalType, pOp_Stock, pMinimumLevel, pMaxLevel, pMeasurementUnitName, pCastWeight, pFinishedWeight, pDrawingWeight, pIsActive, pUserID, pFinalYear, pStatus, pCreatedDate, pPatttenOnPlate, pBoxWeight, pMetalGrade, pRequiredHardness, pItemForIRN2, pMaterialType, pGalvanizeWeight);
                    // As with adding, a negative status leaves the procedure's changes rolled
                    // back, and zero or more keeps them.
                    Result = Convert.ToInt32(pReturnValue.Value);
                    if (Result < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(Result, ref errorDesc);
                    }
                    else
                    {
                        dbContextTransaction.Commit();
                        SaveChanges();
                    }

                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    Result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Result;
            }
        }

        /// <summary>
        /// Both arguments go straight to the list procedure, which alone decides how they filter
        /// the rows; nothing is filtered here.
        /// </summary>
        public virtual List<ItemMaster> ItemMaster_GetAll(Int32 Item_Id, string IsActive)
        {
            SqlParameter pItem_Id = new SqlParameter("pItem_Id", Item_Id);
            SqlParameter pIsActive = new SqlParameter("pIsActive", IsActive);

            // SqlQuery maps result columns to ItemMaster properties by name, and ToList runs the
            // query at once. Database errors are not caught here and reach the caller.
            return Database.SqlQuery<ItemMaster>("Sp_ItemMaster_GetAll @pItem_Id,@pIsActive", pItem_Id, pIsActive).ToList();
        }
    }
}

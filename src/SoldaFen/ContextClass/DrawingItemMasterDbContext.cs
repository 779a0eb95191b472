/*
 * Wraps SQL Server stored procedures for drawing item records behind an Entity Framework context.
 * Values go in as SqlParameter objects, and no entity sets are mapped. Add and edit each open a
 * transaction, run their procedure and read its integer return code. A code of zero or more is
 * committed and returned; a negative code is rolled back and turned into text by
 * GetErrorDescription. Any exception is reported as -1, with the exception message in the
 * errorDesc ref string. The list method runs a query procedure and maps its rows to the library
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration;
using LORVENEXClassLibrary;

namespace SoldaFen.ContextClass
{
    public class DrawingItemMasterDbContext : DbContext
    {
        public DrawingItemMasterDbContext() : base()
        {
            // Passing null turns off database initialization, so Entity Framework never creates or
            // checks the schema and uses the database as it stands.
            Database.SetInitializer<DrawingItemMasterDbContext>(null);
            // The connection string is replaced before first use. If the
            // "LORVENEXConnectionStrings" entry is missing, the indexer returns null and this line
            // throws, so the context cannot be built.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// Resolves a negative return code to text with spErrors_GetErrorDesc. The text comes back
        /// through a VarChar(200) output parameter, so it holds at most 200 characters.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            var _ErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            var _ErrorDesc = new SqlParameter
            {
                ParameterName = "pErrorDesc",
                SqlDbType = SqlDbType.VarChar,
                Size = 200,
                Direction = ParameterDirection.Output,
                Value = ""
            };
            // The "out" in the SQL text makes the procedure write back into the output parameter;
            // without it the Value keeps its initial empty string.
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out",
                _ErrorNo,
                _ErrorDesc);
            // Convert.ToString turns DBNull into an empty string, so a code with no description
            // gives "" rather than an exception.
            ErrorDesc = Convert.ToString(_ErrorDesc.Value);
        }

        public virtual int DrawingItemMaster_AddNew(int ItemId, int MachinMasterId, int StageProcessId, string MachineTime, string ClampintTime, ref string errorDesc)
        {
            errorDesc = "";
            // Receives the procedure's RETURN value through "Exec @ReturnValue = ...", which is
            // how success or failure is signalled.
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            var _pItemId = new SqlParameter("pItemId", ItemId);
            var _pMachinMasterId = new SqlParameter("pMachinMasterId", MachinMasterId);
            var _pStageProcessId = new SqlParameter("pStageProcessId", StageProcessId);
            var _pMachineTime = new SqlParameter("pMachineTime", MachineTime);
            var _pClampintTime = new SqlParameter("pClampintTime", ClampintTime);
            // Disposing at the end of the using block rolls back a transaction that was neither
            // committed nor rolled back.
            using (var trans = Database.BeginTransaction())
            {
                int ReturnValue = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DrawingItemMaster_AddNew  @pItemId,@pMachinMasterId,@pStageProcessId,@pMachineTime,@pClampintTime",
                        _ReturnValue, _pItemId, _pMachinMasterId, _pStageProcessId, _pMachineTime, _pClampintTime);
                    // For example, a return of 5 commits and returns 5, while a return of -3 rolls
                    // back, fetches the text for -3 and returns -3.
                    ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                    if (ReturnValue >= 0)
                    {
                        trans.Commit();
                        // Runs after Commit, outside the transaction. This context has no entity
                        // sets, so it saves only changes tracked through it elsewhere.
                        SaveChanges();
                    }
                    else
                    {
                        trans.Rollback();
                        // Runs after Rollback, so the lookup is not part of the discarded work; if
                        // the lookup throws, the catch replaces the code with -1.
                        GetErrorDescription(ReturnValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // SqlTransaction.Connection becomes null once the transaction is committed or
                    // rolled back. The check skips a second Rollback when the exception came after
                    // that point, for example from SaveChanges or the error lookup.
                    if (trans.UnderlyingTransaction.Connection != null) trans.Rollback();
                    ReturnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ReturnValue;
            }
        }

        /// <summary>
        /// Same flow as DrawingItemMaster_AddNew, except that Sp_DrawingItemMaster_Edit also
        /// receives the Id of the row to change.
        /// </summary>
        public virtual int DrawingItemMaster_Edit(int Id, int ItemId, int MachinMasterId, int StageProcessId, string MachineTime, string ClampintTime, ref string errorDesc)
        {
            errorDesc = "";
            var _ReturnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                SqlDbType = SqlDbType.Int,
                Direction = ParameterDirection.Output
            };
            var _pId = new SqlParameter("pId", Id);
            var _pItemId = new SqlParameter("pItemId", ItemId);
            var _pMachinMasterId = new SqlParameter("pMachinMasterId", MachinMasterId);
            var _pStageProcessId = new SqlParameter("pStageProcessId", StageProcessId);
            var _pMachineTime = new SqlParameter("pMachineTime", MachineTime);
            var _pClampintTime = new SqlParameter("pClampintTime", ClampintTime);
            using (var trans = Database.BeginTransaction())
            {
                int ReturnValue = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DrawingItemMaster_Edit @pId,@pItemId,@pMachinMasterId,@pStageProcessId,@pMachineTime,@pClampintTime",
                        _ReturnValue, _pId, _pItemId, _pMachinMasterId, _pStageProcessId, _pMachineTime, _pClampintTime);
                    ReturnValue = Convert.ToInt32(_ReturnValue.Value);
                    if (ReturnValue >= 0)
                    {
                        trans.Commit();
                        SaveChanges();
                    }
                    else
                    {
                        trans.Rollback();
                        GetErrorDescription(ReturnValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (trans.UnderlyingTransaction.Connection != null) trans.Rollback();
                    ReturnValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return ReturnValue;
            }
        }

        public virtual List<LORVENEXClassLibrary.DrawingItemMaster> DrawingItemMaster_GetAll(int Id)
        {
            var _pId = new SqlParameter("pId", Id);
            // ToList reads every row before returning, so the list stays usable after the context
            // is disposed. Columns are matched to DrawingItemMaster properties by name.
            List<LORVENEXClassLibrary.DrawingItemMaster> ListData = Database.SqlQuery<LORVENEXClassLibrary.DrawingItemMaster>("Sp_DrawingItemMaster_GetAll @pId", _pId).ToList();
            return ListData;
        }         

    }
} 

/*
 * Wraps the machine master stored procedures in an Entity Framework context. The add and edit
 * methods each run their procedure inside a transaction, read its integer return status, and
 * commit on zero or more. A negative status causes a rollback and a lookup of the matching text
 * through GetErrorDescription. Any exception becomes -1 with the exception message. The list
 * method maps procedure rows onto MachinMaster objects.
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
    public class MachinMasterDbContext : DbContext
    {
        public MachinMasterDbContext()
        {
            // Disabling the initializer stops Entity Framework from creating or checking the
            // schema when the context opens.
            Database.SetInitializer<MachinMasterDbContext>(null);

            // Throws a NullReferenceException if the named connection string is absent from
            // config.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        //here we can call any stored procedure and get result

        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter pErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            // Descriptions longer than 200 characters come back truncated.
            SqlParameter pErrorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            pErrorDesc.Direction = ParameterDirection.Output;
            pErrorDesc.Value = "";
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", pErrorNo, pErrorDesc);
            // A DBNull output becomes an empty string here rather than null.
            ErrorDesc = Convert.ToString(pErrorDesc.Value);
        }

        /// <summary>
        /// MachinTypeId and MachinName are placed by position into the add procedure call. The
        /// method returns that procedure's status, or -1 if the call threw; errorDesc stays empty
        /// on success.
        /// </summary>
        public virtual Int32 MachinMaster_AddNew(Int32 MachinTypeId, string MachinName, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter pReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            pReturnValue.Direction = ParameterDirection.Output;

            SqlParameter pMachinTypeId = new SqlParameter("pMachinTypeId", MachinTypeId);
            SqlParameter pMachinName = new SqlParameter("pMachinName", MachinName);

            // Only the procedure call runs inside the transaction; the error lookup happens after
            // the rollback.
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                Int32 Result = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_MachinMaster_AddNew @pMachinTypeId,@pMachinName", pReturnValue, pMachinTypeId, pMachinName);
                    // Example: a status of 0 is committed and returned as 0, while -2 is rolled
                    // back, has its description fetched and is returned as -2.
                    Result = Convert.ToInt32(pReturnValue.Value);
                    if (Result < 0)
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(Result, ref errorDesc);
                    }
                    else
                    {
                        dbContextTransaction.Commit();
                        // Runs only after a successful commit, outside the transaction.
                        SaveChanges();
                    }

                }
                catch (Exception ex)
                {
                    // The SqlTransaction's Connection is null once it has been committed or rolled
                    // back, which prevents a second rollback when the exception came from the
                    // lookup or from SaveChanges.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    Result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Result;
            }
        }

        /// <summary>
        /// Same flow as MachinMaster_AddNew, with Id sent as the first positional argument to the
        /// edit procedure.
        /// </summary>
        public virtual Int32 MachinMaster_Edit(Int32 Id, Int32 MachinTypeId, string MachinName, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter pReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            pReturnValue.Direction = ParameterDirection.Output;

            SqlParameter pId = new SqlParameter("pId", Id);
            SqlParameter pMachinTypeId = new SqlParameter("pMachinTypeId", MachinTypeId);
            SqlParameter pMachinName = new SqlParameter("pMachinName", MachinName);

            using (var dbContextTransaction = Database.BeginTransaction())
            {
                Int32 Result = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_MachinMaster_Edit @pId,@pMachinTypeId,@pMachinName", pReturnValue, pId, pMachinTypeId, pMachinName);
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

        public virtual List<MachinMaster> MachinMaster_GetAll(Int32 Id)
        {
            SqlParameter pId = new SqlParameter("pId", Id);

            // Rows map to MachinMaster properties by column name; ToList runs the query
            // immediately, and exceptions are not caught.
            return Database.SqlQuery<MachinMaster>("Sp_MachinMaster_GetAll @pId", pId).ToList();
        }
    }
}

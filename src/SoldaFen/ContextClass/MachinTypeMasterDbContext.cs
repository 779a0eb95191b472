/*
 * Wraps the machine type master stored procedures in an Entity Framework context. Adding and
 * editing each run one procedure inside a transaction and read its integer return status. They
 * commit when it is zero or more, or roll back and fetch error text through GetErrorDescription
 * when it is negative. Exceptions are turned into -1 plus the exception message. The list method
 * maps rows onto MachinTypeMaster objects.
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
    public class MachinTypeMasterDbContext : DbContext
    {
        public MachinTypeMasterDbContext()
        {
            // Turns off Entity Framework's initializer so the existing schema is used as is.
            Database.SetInitializer<MachinTypeMasterDbContext>(null);

            // A missing config entry makes this line throw a NullReferenceException.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter pErrorNo = new SqlParameter("pErrorNo", ErrorNo);
            // The output buffer is capped at 200 characters, so longer text is cut.
            SqlParameter pErrorDesc = new SqlParameter("pErrorDesc", SqlDbType.VarChar, 200);
            pErrorDesc.Direction = ParameterDirection.Output;
            pErrorDesc.Value = "";
            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", pErrorNo, pErrorDesc);
            // Convert.ToString yields an empty string for a DBNull output.
            ErrorDesc = Convert.ToString(pErrorDesc.Value);
        }

        /// <summary>
        /// Sends MachineType as the only argument to the add procedure. It returns that procedure's
        /// status, a negative code with its looked-up description, or -1 with an exception message.
        /// </summary>
        public virtual Int32 MachinTypeMaster_AddNew(string MachineType, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter pReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            pReturnValue.Direction = ParameterDirection.Output;

            SqlParameter pMachineType = new SqlParameter("pMachineType", MachineType);

            using (var dbContextTransaction = Database.BeginTransaction())
            {
                Int32 Result = 0;
                try
                {
                    // "Exec @ReturnValue = ..." stores the procedure's RETURN status in the output
                    // parameter read on the next line.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_MachinTypeMaster_AddNew @pMachineType", pReturnValue, pMachineType);
                    Result = Convert.ToInt32(pReturnValue.Value);
                    // Example: a status of 7 is committed and returned as 7; a status of -1 is
                    // rolled back and its description fetched.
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
                    // A null Connection means the transaction has already been committed or rolled
                    // back, so no second rollback is tried.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    Result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Result;
            }
        }

        /// <summary>
        /// Same flow as MachinTypeMaster_AddNew, with Id passed first to the edit procedure.
        /// </summary>
        public virtual Int32 MachinTypeMaster_Edit(Int32 Id, string MachineType, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter pReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
            pReturnValue.Direction = ParameterDirection.Output;

            SqlParameter pId = new SqlParameter("pId", Id);
            SqlParameter pMachineType = new SqlParameter("pMachineType", MachineType);

            using (var dbContextTransaction = Database.BeginTransaction())
            {
                Int32 Result = 0;
                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_MachinTypeMaster_Edit @pId,@pMachineType", pReturnValue, pId, pMachineType);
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

        public virtual List<MachinTypeMaster> MachinTypeMaster_GetAll(Int32 Id)
        {
            SqlParameter pId = new SqlParameter("pId", Id);

            // Maps each row to a MachinTypeMaster by column name. ToList runs the query at once,
            // and errors propagate to the caller.
            return Database.SqlQuery<MachinTypeMaster>("Sp_MachinTypeMaster_GetAll @pId", pId).ToList();
        }
    }
}
